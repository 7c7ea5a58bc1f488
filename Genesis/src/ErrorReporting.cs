using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Genesis
{
    /// <summary>
    /// Writes a crash log into the Logs folder under the install path and shows the crash form.
    /// </summary>
    public static class ErrorReporting
    {
        #region Variables

        private static string folder;

        #endregion

        #region Methods

        /// <summary>
        /// Exceptions of the windows' event handlers are reported like those Core's handler gets
        /// from other threads, and the program then ends.
        /// </summary>
        public static void Configure()
        {
            folder = Manager.GetDirectoryPath(ManagerGroup.Root, "Logs");
            Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            InvokeCrashed(new CrashedEventArgs(e.Exception));
            Application.Exit();
        }

        public static void InvokeCrashed(CrashedEventArgs e)
        {
            Manager.EnsureDirectory(folder);

            string path = Path.Combine(folder, String.Format("Crash {0:yyyy-MM-dd HH-mm-ss-fff}.log", DateTime.Now));

            using (StreamWriter writer = new StreamWriter(path))
            {
                writer.WriteLine("Genesis {0}, {1:u}", Core.Version.FullVersionInfo, DateTime.Now);
                writer.WriteLine("{0} (Build {1})", OSInfo.Platform, Environment.OSVersion.Version.Build);
                writer.WriteLine();
                writer.WriteLine(e.Exception);
            }

            new CrashForm(path, e.Exception).ShowDialog();
        }

        #endregion
    }

    public class CrashedEventArgs : EventArgs
    {
        private Exception exception;

        public Exception Exception
        {
            get { return this.exception; }
        }

        public CrashedEventArgs(Exception exception)
        {
            this.exception = exception;
        }
    }
}
