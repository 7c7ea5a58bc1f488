using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// A folder of data set documents: single documents as Name.xml, table documents as
    /// Category/Table/guid.xml with the table's index in Category/Table/index.xml. A database with
    /// a parent (the user's over the core) also shows the parent's documents.
    /// </summary>
    public sealed class G2Database
    {
        #region Variables

        private static readonly Guid singlePattern = new Guid("7d3b6f0e-52c1-4c57-9a43-0a6c2f1e5b01");
        private static readonly Guid genericPattern = new Guid("7d3b6f0e-52c1-4c57-9a43-0a6c2f1e5b02");
        private static readonly Guid altitude = new Guid("7d3b6f0e-52c1-4c57-9a43-0a6c2f1e5b03");

        private string path;
        private G2Database parent;
        private Dictionary<string, Dictionary<string, DatabaseTable>> categories = new Dictionary<string, Dictionary<string, DatabaseTable>>();

        #endregion

        #region Properties

        public string Path
        {
            get { return this.path; }
        }

        public G2Database Parent
        {
            get { return this.parent; }
        }

        /// <summary>
        /// The tables of a category by name.
        /// </summary>
        public Dictionary<string, DatabaseTable> this[string category]
        {
            get { return this.categories[category]; }
        }

        /// <summary>
        /// The Patterns document for registry entries of one terrain.
        /// </summary>
        public Guid DefaultSinglePattern
        {
            get { return singlePattern; }
        }

        /// <summary>
        /// The Patterns document for registry entries of two or more terrains.
        /// </summary>
        public Guid DefaultGenericPattern
        {
            get { return genericPattern; }
        }

        /// <summary>
        /// The AltitudeTable document used when a terrain's file data names none.
        /// </summary>
        public Guid DefaultAltitude
        {
            get { return altitude; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Opens the table of every data set with a two-name Database attribute.
        /// </summary>
        public G2Database(string path, G2Database parent)
        {
            this.path = path;
            this.parent = parent;

            foreach (Type type in typeof(XmlGenesis).Assembly.GetTypes())
            {
                if (!type.IsDefined(typeof(DatabaseAttribute), false) || XmlGenesis.GetNames(type).Length != 2)
                {
                    continue;
                }

                string[] names = XmlGenesis.GetNames(type);

                if (!this.categories.ContainsKey(names[0]))
                {
                    this.categories[names[0]] = new Dictionary<string, DatabaseTable>();
                }

                this.categories[names[0]][names[1]] = new DatabaseTable(System.IO.Path.Combine(path, System.IO.Path.Combine(names[0], names[1])),
                    parent == null ? null : parent.Find(names[0], names[1]));
            }
        }

        #endregion

        #region Methods

        public DatabaseTable Find(string category, string table)
        {
            return this.categories[category][table];
        }

        #endregion
    }

    /// <summary>
    /// The documents of one table, listed by their index entries.
    /// </summary>
    public sealed class DatabaseTable
    {
        #region Variables

        private string path;
        private DatabaseTable parent;
        private List<GuidEntry> entries;

        #endregion

        #region Properties

        /// <summary>
        /// This table's entries, then those of the parent's table that this one does not hold.
        /// </summary>
        public List<GuidEntry> Entries
        {
            get
            {
                List<GuidEntry> list = new List<GuidEntry>(this.entries);

                if (this.parent != null)
                {
                    list.AddRange(this.parent.Entries.FindAll(e => this.Find(e.Guid) == null));
                }

                return list;
            }
        }

        /// <summary>
        /// The entry of a document, null when neither this table nor its parent lists it.
        /// </summary>
        public GuidEntry this[Guid guid]
        {
            get
            {
                GuidEntry entry = this.Find(guid.ToRaw());

                if (entry == null && this.parent != null)
                {
                    entry = this.parent[guid];
                }

                return entry;
            }
        }

        private string IndexPath
        {
            get { return System.IO.Path.Combine(this.path, "index.xml"); }
        }

        #endregion

        #region Constructors

        internal DatabaseTable(string path, DatabaseTable parent)
        {
            this.path = path;
            this.parent = parent;
            this.entries = Manager.XmlDeserialize<List<GuidEntry>>(this.IndexPath) ?? new List<GuidEntry>();
        }

        #endregion

        #region Methods

        internal string GetPath(string guid)
        {
            return System.IO.Path.Combine(this.path, guid + ".xml");
        }

        private GuidEntry Find(string guid)
        {
            return this.entries.Find(e => e.Guid == guid);
        }

        /// <summary>
        /// This table's entry of the document, added when missing.
        /// </summary>
        internal GuidEntry Add(string guid)
        {
            GuidEntry entry = this.Find(guid);

            if (entry == null)
            {
                entry = new GuidEntry() { Guid = guid };
                this.entries.Add(entry);
            }

            return entry;
        }

        internal void Remove(string guid)
        {
            this.entries.RemoveAll(e => e.Guid == guid);
        }

        internal void Save()
        {
            Manager.EnsureDirectory(this.path);
            Manager.XmlSerialize<List<GuidEntry>>(this.IndexPath, this.entries);
        }

        #endregion
    }

    /// <summary>
    /// An index entry: the document's raw Guid, its name and a table's own extra value (a static
    /// set's group id).
    /// </summary>
    [Serializable]
    public sealed class GuidEntry
    {
        private string guid;
        private string name;
        private string extra;

        [XmlAttribute]
        public string Guid
        {
            get { return this.guid; }
            set { this.guid = value; }
        }

        [XmlAttribute]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [XmlAttribute]
        public string Extra
        {
            get { return this.extra; }
            set { this.extra = value; }
        }

        public override string ToString()
        {
            return this.name;
        }
    }
}
