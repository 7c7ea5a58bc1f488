using System;
using System.IO;
using System.Windows.Forms;

namespace Genesis.Ultima
{
    /// <summary>
    /// Finds the game client's files in the game folder, the global settings' top-level GamePath
    /// that CYTEVO and the General options page set.
    /// </summary>
    public class FileManager
    {
        #region Variables
        private static readonly FileManager manager = new FileManager();
        #endregion

        #region Properties

        public static FileManager Manager
        {
            get { return FileManager.manager; }
        }

        /// <summary>
        /// The full path of the named file in the game folder, whatever case its name has on disk,
        /// or null when the folder or the file is absent.
        /// </summary>
        public string this[string file]
        {
            get
            {
                string folder = FileManager.GamePath;

                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    return null;

                foreach (string path in Directory.GetFiles(folder))
                {
                    if (string.Equals(Path.GetFileName(path), file, StringComparison.OrdinalIgnoreCase))
                        return path;
                }

                return null;
            }
        }

        /// <summary>
        /// Loads the global settings the way the library does when nothing has loaded them yet;
        /// stays null when there is no global.cfg.
        /// </summary>
        private static Configuration GlobalSettings
        {
            get
            {
                if (global::Genesis.Manager.GlobalSettings == null)
                {
                    Configuration settings;
                    Configuration.Load(out settings);
                    global::Genesis.Manager.GlobalSettings = settings;
                }

                return global::Genesis.Manager.GlobalSettings;
            }
        }

        private static string GamePath
        {
            get
            {
                Configuration settings = FileManager.GlobalSettings;

                return settings == null ? null : settings.Buckets["GamePath"].Value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// When the game folder is unset or gone, asks for it and saves the choice in the global
        /// settings; a cancelled picker leaves the settings as they were.
        /// </summary>
        public static void CheckPath()
        {
            string current = FileManager.GamePath;

            if (!string.IsNullOrEmpty(current) && Directory.Exists(current))
                return;

            string path = FileManager.BrowsePath(current);

            if (path == current)
                return;

            if (FileManager.GlobalSettings == null)
                global::Genesis.Manager.GlobalSettings = new Configuration();

            FileManager.GlobalSettings.Buckets["GamePath"].Value = path;
            FileManager.GlobalSettings.Save();
        }

        /// <summary>
        /// A folder picker starting at current; returns the chosen folder, or current when
        /// cancelled.
        /// </summary>
        public static string BrowsePath(string current)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = current;

                if (dialog.ShowDialog() == DialogResult.OK)
                    return dialog.SelectedPath;

                return current;
            }
        }

        #endregion
    }
}
