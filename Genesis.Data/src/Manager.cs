using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// The program's folders, each under the install path that CYTEVO registers.
    /// </summary>
    public enum ManagerGroup
    {
        Root,
        Core,
        Data,
        Bitmaps,
        BmpImporter,
        Compilers,
        Photoshop
    }

    /// <summary>
    /// The library's static hub: the global settings the installer writes, the user's settings,
    /// the program's folders and data.
    /// </summary>
    public static partial class Manager
    {
        #region Variables

        private static Dictionary<Guid, BaseCompiler> compilers = new Dictionary<Guid, BaseCompiler>();
        private static List<MapInfo> allMaps = new List<MapInfo>();

        #endregion

        #region Properties

        /// <summary>
        /// The global settings file (global.cfg) that CYTEVO writes at install.
        /// </summary>
        public static Configuration GlobalSettings { get; set; }

        /// <summary>
        /// The user's settings: options and workspaces.
        /// </summary>
        public static Config Settings { get; set; }

        /// <summary>
        /// The loaded compilers by ID.
        /// </summary>
        public static Dictionary<Guid, BaseCompiler> Compilers
        {
            get { return compilers; }
        }

        /// <summary>
        /// Every known map definition: the built-in maps and the user's MapInfo.xml entries.
        /// </summary>
        public static List<MapInfo> AllMaps
        {
            get { return allMaps; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the global settings (a new, empty set when none were saved), the user's settings
        /// and the map definitions.
        /// </summary>
        public static void InitializeManager()
        {
            Configuration global;
            Configuration.Load(out global);

            GlobalSettings = global ?? new Configuration();
            Settings = Config.Load();
            allMaps = new List<MapInfo>(MapInfo.GetMaps());
        }

        /// <summary>
        /// Creates the program's own compiler and loads its tile directions from the compilers
        /// folder.
        /// </summary>
        public static void LoadCompilers(ISplash splash)
        {
            if (splash != null)
            {
                splash.SendMessage("Loading Compilers...");
            }

            compilers.Clear();

            BaseCompiler compiler = new GenesisCompiler();
            compilers[compiler.ID] = compiler;
            TileDirections.Load(compiler);

            if (splash != null)
            {
                splash.AppendMessage("Done...");
            }
        }

        public static void RegisterTileDirection(BaseCompiler compiler, TileDirection direction)
        {
            compiler.TileDirections[direction.Key] = direction;
        }

        /// <summary>
        /// The folder of a group under the registered install path, created when missing.
        /// </summary>
        public static string GetDirectoryPath(ManagerGroup group)
        {
            string path = GlobalSettings.Buckets["Genesis 2"]["v2.5"]["InstallPath"].Value;

            if (group != ManagerGroup.Root)
            {
                path = Path.Combine(path, group.ToString());
            }

            EnsureDirectory(path);
            return path;
        }

        /// <summary>
        /// A file or folder name inside the group's folder; only the group's folder is created.
        /// </summary>
        public static string GetDirectoryPath(ManagerGroup group, string name)
        {
            return Path.Combine(GetDirectoryPath(group), name);
        }

        public static void EnsureDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public static void XmlSerialize<T>(string path, T obj)
        {
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Null when the file does not exist.
        /// </summary>
        public static T XmlDeserialize<T>(string path) where T : class
        {
            if (!File.Exists(path))
            {
                return null;
            }

            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static T XmlDeserialize<T>(FileInfo file) where T : class
        {
            return XmlDeserialize<T>(file.FullName);
        }

        #endregion
    }
}
