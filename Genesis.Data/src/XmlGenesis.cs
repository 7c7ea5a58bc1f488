using System;
using System.IO;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// Places a data set in the database: one name is a single document stored under that name
    /// (Registry), two names a table of documents keyed by Guid (Terrains, Patterns).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DatabaseAttribute : Attribute
    {
        private string[] names;

        public string[] Names
        {
            get { return this.names; }
        }

        public DatabaseAttribute(params string[] names)
        {
            this.names = names;
        }
    }

    /// <summary>
    /// The data of a document that belongs to it as a whole, such as its own mode.
    /// </summary>
    [Serializable]
    public sealed class GenesisData
    {
        private DataModeType dMode;

        [XmlAttribute("Mode")]
        public DataModeType DataMode
        {
            get { return this.dMode; }
            set { this.dMode = value; }
        }
    }

    /// <summary>
    /// An entry of a data set with its own mode.
    /// </summary>
    [Serializable]
    public abstract class InheritableEntry : IInheritable
    {
        private DataModeType dMode;

        [XmlAttribute("Mode")]
        public DataModeType DataMode
        {
            get { return this.dMode; }
            set { this.dMode = value; }
        }

        public abstract void Inherit(object parent);

        /// <summary>
        /// Override and Ignore are kept; every other mode becomes Inherit.
        /// </summary>
        public void SetInherit()
        {
            if (this.dMode != DataModeType.Override && this.dMode != DataModeType.Ignore)
            {
                this.dMode = DataModeType.Inherit;
            }
        }
    }

    /// <summary>
    /// A data set stored as one XML document (root element Genesis) in a G2Database.
    /// </summary>
    [Serializable]
    public abstract class XmlGenesis
    {
        #region Variables

        private string name;
        private string guid;
        private int version;
        private GenesisFileType fileType;
        private GenesisData data;

        #endregion

        #region Properties

        [XmlElement("Name")]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// The raw ("N") Guid of a table document; null until it is first saved.
        /// </summary>
        [XmlElement("Guid")]
        public string Guid
        {
            get { return this.guid; }
            set { this.guid = value; }
        }

        [XmlElement("Version")]
        public int Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        [XmlElement("FileType")]
        public GenesisFileType FileType
        {
            get { return this.fileType; }
            set { this.fileType = value; }
        }

        [XmlElement("Data")]
        public GenesisData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /// <summary>
        /// The document's own mode, the same value as Data.DataMode.
        /// </summary>
        [XmlIgnore]
        public DataModeType DataMode
        {
            get { return this.data.DataMode; }
            set { this.data.DataMode = value; }
        }

        #endregion

        #region Constructors

        protected XmlGenesis()
        {
            this.data = new GenesisData();
        }

        #endregion

        #region Inheritance

        /// <summary>
        /// Merges the same document of the parent database into this one.
        /// </summary>
        public abstract void Inherit(XmlGenesis parent);

        public abstract void SetInherit();

        /// <summary>
        /// Runs once a document was loaded through XmlGenesis.Load by Guid.
        /// </summary>
        internal virtual void Loaded(G2Database db)
        {
        }

        #endregion

        #region Load/Save

        /// <summary>
        /// The single document of that name; null when neither the database nor its parent holds it.
        /// </summary>
        public static T Load<T>(G2Database db, string name) where T : XmlGenesis
        {
            return Load<T>(db, d => Path.Combine(d.Path, name + ".xml"));
        }

        /// <summary>
        /// The table document of that Guid; null when neither the database nor its parent holds it.
        /// </summary>
        public static T Load<T>(G2Database db, System.Guid guid) where T : XmlGenesis
        {
            if (guid == System.Guid.Empty)
            {
                return null;
            }

            string[] names = GetNames(typeof(T));
            T document = Load<T>(db, d => d.Find(names[0], names[1]).GetPath(guid.ToRaw()));

            if (document != null)
            {
                document.guid = guid.ToRaw();
                document.Loaded(db);
            }

            return document;
        }

        /// <summary>
        /// A document missing from a database is taken from its parent; one in Inherit mode merges
        /// the parent's document of the same key.
        /// </summary>
        private static T Load<T>(G2Database db, Func<G2Database, string> path) where T : XmlGenesis
        {
            T document = Manager.XmlDeserialize<T>(path(db));

            if (db.Parent == null)
            {
                return document;
            }

            if (document == null)
            {
                return Load<T>(db.Parent, path);
            }

            if (document.DataMode == DataModeType.Inherit)
            {
                T parent = Load<T>(db.Parent, path);

                if (parent != null)
                {
                    document.Inherit(parent);
                }
            }

            return document;
        }

        /// <summary>
        /// Writes the document; a new table document is given its Guid and index entry first.
        /// </summary>
        public static void Save<T>(G2Database db, T document) where T : XmlGenesis
        {
            string[] names = GetNames(typeof(T));
            DatabaseTable table = null;
            string path = Path.Combine(db.Path, names[0] + ".xml");

            if (names.Length == 2)
            {
                if (string.IsNullOrEmpty(document.guid))
                {
                    document.guid = System.Guid.NewGuid().ToRaw();
                }

                table = db.Find(names[0], names[1]);
                path = table.GetPath(document.guid);
            }

            Manager.EnsureDirectory(Path.GetDirectoryName(path));
            Manager.XmlSerialize<T>(path, document);

            if (table != null)
            {
                table.Add(document.guid).Name = document.name;
                table.Save();
            }
        }

        public static void Delete<T>(G2Database db, T document) where T : XmlGenesis
        {
            string[] names = GetNames(typeof(T));

            if (names.Length == 1)
            {
                Manager.DeleteFile(Path.Combine(db.Path, names[0] + ".xml"));
                return;
            }

            DatabaseTable table = db.Find(names[0], names[1]);
            Manager.DeleteFile(table.GetPath(document.guid));
            table.Remove(document.guid);
            table.Save();
        }

        public static string[] GetNames(Type type)
        {
            return ((DatabaseAttribute)Attribute.GetCustomAttribute(type, typeof(DatabaseAttribute))).Names;
        }

        #endregion
    }
}
