using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace Genesis
{
    public static partial class Utility
    {
        #region Variables

        private static Random random = new Random();

        #endregion

        #region Methods

        /// <summary>
        /// The value limited to min..max; also callable as value.Clamp(min, max).
        /// </summary>
        public static int Clamp(this int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        /// <summary>
        /// A random number from 0 to count - 1.
        /// </summary>
        public static int Random(int count)
        {
            lock (random)
            {
                return random.Next(count);
            }
        }

        /// <summary>
        /// Every value of the enum, in declared order, for list data sources.
        /// </summary>
        public static List<T> GetEnumList<T>() where T : struct
        {
            return new List<T>((T[])Enum.GetValues(typeof(T)));
        }

        /// <summary>
        /// Opens the address with the system's browser: through xdg-open on Unix, where Mono does
        /// not open addresses itself.
        /// </summary>
        public static void LaunchBrowser(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }

        /// <summary>
        /// Packs a version into one number that orders as the versions do: major (6 bits), minor
        /// and build (8 bits each), stage (3 bits), revision (6 bits).
        /// </summary>
        public static int ToVersionNum(int stage, int major, int minor, int build, int revision)
        {
            return ((major & 0x3F) << 25) | ((minor & 0xFF) << 17) | ((build & 0xFF) << 9) | ((stage & 0x07) << 6) | (revision & 0x3F);
        }

        /// <summary>
        /// Unpacks a number from ToVersionNum, given as text: stage, major, minor, build, revision.
        /// </summary>
        public static byte[] FromVersionNum(string version)
        {
            int v = Convert.ToInt32(version, CultureInfo.InvariantCulture);

            return new byte[] { (byte)((v >> 6) & 0x07), (byte)((v >> 25) & 0x3F), (byte)((v >> 17) & 0xFF), (byte)((v >> 9) & 0xFF), (byte)(v & 0x3F) };
        }

        /// <summary>
        /// A duration as hours:minutes:seconds.milliseconds, e.g. 00:01:05.250.
        /// </summary>
        public static string ReturnTimeStampInfo(TimeSpan time)
        {
            return String.Format("{0:00}:{1:00}:{2:00}.{3:000}", (int)time.TotalHours, time.Minutes, time.Seconds, time.Milliseconds);
        }

        #endregion
    }
}
