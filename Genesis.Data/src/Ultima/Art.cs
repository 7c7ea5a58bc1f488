using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Genesis.Ultima
{
    /// <summary>
    /// Land and static art from artidx.mul/art.mul (verdata file 4). Entries 0..0x3FFF are land
    /// tiles, statics follow from 0x4000. Bitmaps are 32 bpp ARGB, since libgdiplus cannot draw
    /// into 16 bpp ones, and are cached: callers copy them before changing them.
    /// </summary>
    public static class Art
    {
        #region Variables
        internal const int LandCount = 0x4000;
        internal const int StaticCount = 0xC000;

        private static FileIndex fileIndex;
        private static Bitmap[] cache;
        #endregion

        static Art()
        {
            Art.fileIndex = new FileIndex("artidx.mul", "art.mul", Art.LandCount + Art.StaticCount, 4);
            Art.cache = new Bitmap[Art.LandCount + Art.StaticCount];
        }

        #region Land

        public static bool LandArtExists(int index)
        {
            int length, extra;
            bool patched;

            return Art.fileIndex.Seek(index & 0x3FFF, out length, out extra, out patched) != null && length > 0;
        }

        /// <summary>
        /// A 44x44 diamond stored as 44 rows of 2, 4 .. 44 .. 4, 2 pixels; the corners stay
        /// transparent. Null when the tile is absent.
        /// </summary>
        public static Bitmap GetLand(int index)
        {
            index &= 0x3FFF;

            if (Art.cache[index] != null)
                return Art.cache[index];

            int length, extra;
            bool patched;
            Stream stream = Art.fileIndex.Seek(index, out length, out extra, out patched);

            if (stream == null || length <= 0)
                return null;

            BinaryReader bin = new BinaryReader(stream);
            int[] pixels = new int[44 * 44];

            for (int y = 0; y < 44; y++)
            {
                int run = y < 22 ? 2 + y * 2 : 88 - y * 2;

                for (int x = 22 - run / 2, end = x + run; x < end; x++)
                    pixels[y * 44 + x] = Art.ToArgb(bin.ReadUInt16() | 0x8000);
            }

            return Art.cache[index] = Art.ToBitmap(44, 44, pixels);
        }

        #endregion

        #region Static

        /// <summary>
        /// Null when the static is absent. Each line is a list of runs (gap, length, pixels) ended
        /// by (0, 0); the gaps stay transparent.
        /// </summary>
        public static Bitmap GetStatic(int index)
        {
            if (index < 0 || index >= Art.StaticCount)
                return null;

            if (Art.cache[Art.LandCount + index] != null)
                return Art.cache[Art.LandCount + index];

            int width, height;
            BinaryReader bin = Art.SeekStatic(index, out width, out height);

            if (bin == null)
                return null;

            int[] lines = new int[height];

            for (int y = 0; y < height; y++)
                lines[y] = bin.ReadUInt16();

            long start = bin.BaseStream.Position;
            int[] pixels = new int[width * height];

            for (int y = 0; y < height; y++)
            {
                // Line offsets count 16-bit words from the end of the offset table.
                bin.BaseStream.Seek(start + lines[y] * 2, SeekOrigin.Begin);

                int x = 0;
                int gap, run;

                while ((gap = bin.ReadUInt16()) + (run = bin.ReadUInt16()) != 0)
                {
                    x += gap;

                    for (int end = x + run; x < end; x++)
                        pixels[y * width + x] = Art.ToArgb(bin.ReadUInt16() ^ 0x8000);
                }
            }

            return Art.cache[Art.LandCount + index] = Art.ToBitmap(width, height, pixels);
        }

        /// <summary>
        /// The size in the static's header, read without decoding its pixels; false when absent.
        /// </summary>
        internal static bool GetStaticSize(int index, out int width, out int height)
        {
            return Art.SeekStatic(index, out width, out height) != null;
        }

        /// <summary>
        /// A reader placed after the static's header (flag, width, height), or null when the entry
        /// is absent or empty.
        /// </summary>
        private static BinaryReader SeekStatic(int index, out int width, out int height)
        {
            int length, extra;
            bool patched;
            Stream stream = Art.fileIndex.Seek(Art.LandCount + index, out length, out extra, out patched);

            width = height = 0;

            if (stream == null || length <= 0)
                return null;

            BinaryReader bin = new BinaryReader(stream);

            bin.ReadInt32();
            width = bin.ReadUInt16();
            height = bin.ReadUInt16();

            return width > 0 && height > 0 ? bin : null;
        }

        #endregion

        #region Pixels

        /// <summary>
        /// ARGB1555 to 32 bpp ARGB: each 5-bit channel is widened to 8 bits, and a clear alpha
        /// bit gives a transparent pixel.
        /// </summary>
        internal static int ToArgb(int color)
        {
            if ((color & 0x8000) == 0)
                return 0;

            int r = (color >> 10) & 0x1F;
            int g = (color >> 5) & 0x1F;
            int b = color & 0x1F;

            return unchecked((int)0xFF000000) | (Art.Widen(r) << 16) | (Art.Widen(g) << 8) | Art.Widen(b);
        }

        private static int Widen(int channel)
        {
            return (channel << 3) | (channel >> 2);
        }

        private static Bitmap ToBitmap(int width, int height, int[] pixels)
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bmp.UnlockBits(data);

            return bmp;
        }

        #endregion
    }
}
