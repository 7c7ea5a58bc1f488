using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// The user's settings (options and workspaces), saved as Settings.xml under the roaming
    /// application data folder beside global.cfg.
    /// </summary>
    [Serializable]
    [XmlRoot("Settings")]
    public class Config
    {
        #region Variables

        private SettingCollection options;
        private List<Workspace> workspaces;
        private Workspace currentWorkspace;

        #endregion

        #region Properties

        [XmlElement("Options")]
        public SettingCollection Options
        {
            get { return this.options; }
            set { this.options = value; }
        }

        [XmlArray("Workspaces")]
        [XmlArrayItem("Workspace")]
        public List<Workspace> Workspaces
        {
            get { return this.workspaces; }
            set { this.workspaces = value; }
        }

        /// <summary>
        /// The workspace chosen for this run; not saved.
        /// </summary>
        [XmlIgnore]
        public Workspace CurrentWorkspace
        {
            get { return this.currentWorkspace; }
            set { this.currentWorkspace = value; }
        }

        private static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    Path.Combine("Elrilix Studios", Path.Combine("Genesis 2", "Settings.xml")));
            }
        }

        #endregion

        #region Constructors

        public Config()
        {
            this.options = new SettingCollection();
            this.workspaces = new List<Workspace>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The saved settings, or new ones on a fresh install.
        /// </summary>
        public static Config Load()
        {
            Config config = Manager.XmlDeserialize<Config>(FilePath) ?? new Config();

            // The forum ID is matched with a Regex at start, which does not take null.
            if (config.Options["ForumUniqueID"].Value == null)
            {
                config.Options["ForumUniqueID"].Value = "";
            }

            return config;
        }

        public void Save()
        {
            Manager.EnsureDirectory(Path.GetDirectoryName(FilePath));
            Manager.XmlSerialize<Config>(FilePath, this);
        }

        /// <summary>
        /// Deletes the saved settings; the next start begins as a fresh install.
        /// </summary>
        public static void Destroy()
        {
            Manager.DeleteFile(FilePath);
        }

        /// <summary>
        /// The workspace of that project name, null when there is none.
        /// </summary>
        public Workspace FindProject(string name)
        {
            return this.workspaces.Find(w => w.Project == name);
        }

        public void RemoveWorkspace(Workspace workspace)
        {
            this.workspaces.Remove(workspace);
        }

        /// <summary>
        /// Whether the flag is set in the "Flags" option.
        /// </summary>
        public bool GetFlag(ConfigFlag flag)
        {
            return ((ConfigFlag)this.options["Flags"].ToInt() & flag) == flag;
        }

        /// <summary>
        /// Gives every button of the form the standard look.
        /// </summary>
        public static void UseDefaultStyle(Form form)
        {
            UseDefaultStyle(form.Controls);
        }

        private static void UseDefaultStyle(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                ButtonBase button = control as ButtonBase;

                if (button != null)
                {
                    button.FlatStyle = FlatStyle.Standard;
                    button.UseVisualStyleBackColor = true;
                }

                UseDefaultStyle(control.Controls);
            }
        }

        #endregion
    }

    /// <summary>
    /// Named settings; reading a missing name adds it with no value.
    /// </summary>
    [Serializable]
    public class SettingCollection
    {
        private List<SettingBase> settings = new List<SettingBase>();

        [XmlElement("Setting")]
        public List<SettingBase> Settings
        {
            get { return this.settings; }
            set { this.settings = value; }
        }

        [XmlIgnore]
        public SettingBase this[string key]
        {
            get
            {
                SettingBase setting = this.settings.Find(s => s.Key == key);

                if (setting == null)
                {
                    setting = new SettingBase(key);
                    this.settings.Add(setting);
                }

                return setting;
            }
        }
    }

    /// <summary>
    /// One named setting, its value kept as invariant text (null when unset, which converts to 0).
    /// </summary>
    [Serializable]
    public class SettingBase
    {
        private string key;
        private string value;

        [XmlAttribute]
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        [XmlAttribute]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public SettingBase()
        {
        }

        public SettingBase(string key)
        {
            this.key = key;
        }

        public void SetValue<T>(T value)
        {
            this.value = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public byte ToByte()
        {
            return Convert.ToByte(this.value, CultureInfo.InvariantCulture);
        }

        public sbyte ToSByte()
        {
            // Convert.ToSByte(string, provider), unlike ToByte and ToInt32, does not take null as 0.
            return this.value == null ? (sbyte)0 : Convert.ToSByte(this.value, CultureInfo.InvariantCulture);
        }

        public int ToInt()
        {
            return Convert.ToInt32(this.value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A project: its maps and options, and the compiler it uses. Its name is also its folder
    /// name under Bitmaps.
    /// </summary>
    [Serializable]
    public class Workspace
    {
        #region Variables

        private string project;
        private List<MapInfo> maps;
        private SettingCollection options;

        #endregion

        #region Properties

        [XmlAttribute]
        public string Project
        {
            get { return this.project; }
            set { this.project = value; }
        }

        [XmlArray("Maps")]
        [XmlArrayItem("MapInfo")]
        public List<MapInfo> Maps
        {
            get { return this.maps; }
            set { this.maps = value; }
        }

        [XmlElement("Options")]
        public SettingCollection Options
        {
            get { return this.options; }
            set { this.options = value; }
        }

        /// <summary>
        /// The loaded compiler whose ID is stored in Options["Compiler"]; null when it is not
        /// loaded or not set.
        /// </summary>
        [XmlIgnore]
        public BaseCompiler Compiler
        {
            get
            {
                Guid id;
                BaseCompiler compiler;

                if (Guid.TryParse(this.options["Compiler"].Value, out id) && Manager.Compilers.TryGetValue(id, out compiler))
                {
                    return compiler;
                }

                return null;
            }
        }

        #endregion

        #region Constructors

        public Workspace()
        {
            this.maps = new List<MapInfo>();
            this.options = new SettingCollection();
        }

        #endregion

        #region Methods

        public void AddMap(MapInfo map)
        {
            this.maps.Add(map);
        }

        public override string ToString()
        {
            return this.project;
        }

        #endregion
    }
}
