using System;

namespace Genesis
{
    /// <summary>
    /// The library's static hub: the global settings the installer writes, the user's settings,
    /// the program's folders and data.
    /// </summary>
    public static partial class Manager
    {
        #region Properties

        /// <summary>
        /// The global settings file (global.cfg) that CYTEVO writes at install.
        /// </summary>
        public static Configuration GlobalSettings { get; set; }

        #endregion
    }
}
