/*
 * Static themes list static sets, each entry with its own chance, density and group, and refer to
 * each set by the Guid text in Ref. When a theme is loaded from a database, Loaded resolves each
 * Ref to its enabled StaticSet unless NoCompile is set. Write then flattens the theme and the
 * pieces of each resolved set into a binary record, which the internal constructor reads back.
 * Themes, sets and group lists merge with a parent by DataMode in Inherit, and each type emits SQL
 * INSERT statements with single quotes doubled inside quoted text. A set finds its StaticSetGroup
 * through GroupID in Manager.StaticGroups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// The static sets placed on a terrain, each with its own chance and density.
    /// </summary>
    [Serializable]
    [Database("Statics", "Themes")]
    [XmlRoot("Genesis")]
    public sealed class StaticTheme : XmlGenesis
    {
        #region Variables

        /// <summary>
        /// Shared by every theme and read only in Loaded.
        /// </summary>
        private static bool noCompile;

        private GenesisType type;
        private byte terrainGrid;
        private List<StaticSetMap> staticMap;

        #endregion

        #region Properties

        /// <summary>
        /// While set, loading a theme does not load its sets.
        /// </summary>
        public static bool NoCompile
        {
            get { return noCompile; }
            set { noCompile = value; }
        }

        [XmlElement("Type")]
        public GenesisType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// The ID of the terrain the theme is shown on.
        /// </summary>
        [XmlElement("TerrainGrid")]
        public byte TerrainGrid
        {
            get { return this.terrainGrid; }
            set { this.terrainGrid = value; }
        }

        [XmlArray("Sets")]
        [XmlArrayItem("Set")]
        public List<StaticSetMap> StaticMap
        {
            get { return this.staticMap; }
            set { this.staticMap = value; }
        }

        #endregion

        #region Constructors

        public StaticTheme()
        {
            this.FileType = GenesisFileType.StaticTheme;
            this.staticMap = new List<StaticSetMap>();
        }

        /// <summary>
        /// Reads a compiled theme as Write wrote it.
        /// </summary>
        internal StaticTheme(BinaryReader reader)
            : this()
        {
            // Fields are read in exactly the order Write writes them. That order is name, terrain
            // byte and entry count. Each entry follows as a float chance, Int32 density, Int32
            // group and Int32 piece count, and each piece as two UInt16 values and three SByte
            // values. A change on one side must be made on the other.
            this.Name = reader.ReadString();
            this.terrainGrid = reader.ReadByte();

            // The loop counts the stored count down, so a count of 0 reads no entries; the piece
            // loop works the same way.
            for (int i = reader.ReadInt32(); i > 0; i--)
            {
                StaticSetMap map = new StaticSetMap() { Chance = reader.ReadSingle(), Density = reader.ReadInt32(), GroupID = reader.ReadInt32() };
                // The compiled set is a new StaticSet holding only the pieces; its name, Guid and
                // Enabled keep their defaults, and the entry's Ref stays unset.
                map.set = new StaticSet();

                for (int j = reader.ReadInt32(); j > 0; j--)
                {
                    map.set.Pieces.Add(new StaticPiece() { TileID = reader.ReadUInt16(), Hue = reader.ReadUInt16(), XOffset = reader.ReadSByte(), YOffset = reader.ReadSByte(), Z = reader.ReadSByte() });
                }

                this.staticMap.Add(map);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Unless NoCompile is set, each entry gets its set from the same database when the set is
        /// enabled.
        /// </summary>
        internal override void Loaded(G2Database db)
        {
            // With NoCompile set, each entry keeps whatever set it already had.
            if (noCompile)
            {
                return;
            }

            foreach (StaticSetMap map in this.staticMap)
            {
                StaticSet set = Load<StaticSet>(db, map.Ref.ToGuid());
                // A missing or disabled set leaves the entry without a set, which Write turns into
                // an entry with zero pieces.
                map.set = set != null && set.Enabled ? set : null;
            }
        }

        /// <summary>
        /// Writes the compiled theme: its name, terrain and each entry with its set's pieces.
        /// </summary>
        internal void Write(BinaryWriter writer)
        {
            // A null name becomes an empty string because BinaryWriter cannot write a null string.
            writer.Write(this.Name ?? "");
            writer.Write(this.terrainGrid);
            writer.Write(this.staticMap.Count);

            foreach (StaticSetMap map in this.staticMap)
            {
                // The same field order as the reading constructor.
                writer.Write(map.Chance);
                writer.Write(map.Density);
                writer.Write(map.GroupID);

                // Entries without a set are still written, with a piece count of 0, so the reader
                // meets as many entries as the count promised.
                List<StaticPiece> pieces = map.set == null ? new List<StaticPiece>() : map.set.Pieces;
                writer.Write(pieces.Count);

                foreach (StaticPiece piece in pieces)
                {
                    writer.Write(piece.TileID);
                    writer.Write(piece.Hue);
                    writer.Write(piece.XOffset);
                    writer.Write(piece.YOffset);
                    writer.Write(piece.Z);
                }
            }
        }

        public void Save(G2Database db)
        {
            Save(db, this);
        }

        /// <summary>
        /// In Inherit mode the parent's entries are taken (Parent re-tagged Inherit); own entries
        /// of the same set replace them when Override or Ignore and are merged when Inherit;
        /// unmatched own entries stay when Override or Parent.
        /// </summary>
        public override void Inherit(XmlGenesis parent)
        {
            StaticTheme p = parent as StaticTheme;

            // Only a theme in Inherit mode merges; any other mode keeps its own entries untouched.
            if (p == null || this.DataMode != DataModeType.Inherit)
            {
                return;
            }

            List<StaticSetMap> list = new List<StaticSetMap>();

            // The parent's entry objects go into the list as they are, so the re-tagging and any
            // later Inherit on them change the parent's entries too.
            foreach (StaticSetMap map in p.staticMap)
            {
                if (map.DataMode == DataModeType.Parent)
                {
                    map.DataMode = DataModeType.Inherit;
                }

                list.Add(map);
            }

            foreach (StaticSetMap map in this.staticMap)
            {
                // Entries match by their Ref text. Take parent entries [X (Parent), Y] and own
                // entries [X (Override), Z (Parent), W (Inherit)]. The own X replaces the parent's
                // X and Z is appended. W matches nothing and is neither Override nor Parent, so it
                // is dropped, giving [X, Y, Z].
                int j = list.FindIndex(m => m.Ref == map.Ref);

                if (j < 0)
                {
                    // Ignore and Inherit entries that match nothing in the parent are dropped.
                    if (map.DataMode == DataModeType.Override || map.DataMode == DataModeType.Parent)
                    {
                        list.Add(map);
                    }
                }
                else if (map.DataMode == DataModeType.Override || map.DataMode == DataModeType.Ignore)
                {
                    list[j] = map;
                }
                else if (map.DataMode == DataModeType.Inherit)
                {
                    // list[j] is the parent's entry: it copies every value of this theme's entry
                    // and takes Inherit mode, so the own values win while the parent's object is
                    // kept.
                    list[j].Inherit(map);
                }
            }

            this.staticMap = list;
        }

        public override void SetInherit()
        {
            foreach (StaticSetMap map in this.staticMap)
            {
                map.SetInherit();
            }
        }

        public void ToSql(StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2StaticTheme] ( [Guid], [Name], [Type], [TerrainGrid], [Version] ) VALUES ( ");

            // The Guid is written without escaping, and type, terrain and Version unquoted; only
            // the name has its single quotes doubled, and a null name writes as an empty quoted
            // string.
            writer.Write("'{0}', ", this.Guid);
            writer.Write("'{0}', ", this.Name == null ? null : this.Name.Replace("'", "''"));
            writer.Write("{0}, ", (int)this.type);
            writer.Write("{0}, ", this.terrainGrid);
            writer.Write("{0} );", this.Version);
            writer.WriteLine();
        }

        #endregion
    }

    /// <summary>
    /// A static set in a theme: the set's raw Guid (Ref) with the chance and density used here.
    /// </summary>
    [Serializable]
    public sealed class StaticSetMap : InheritableEntry
    {
        #region Variables

        /// <summary>
        /// The set's Guid as text; ToString, Loaded and the theme's Inherit match all go through
        /// it.
        /// </summary>
        private string reference;
        private float chance;
        private int density;
        /// <summary>
        /// -1 means no group, as in StaticSet.
        /// </summary>
        private int groupId = -1;

        /// <summary>
        /// The set itself once the theme is compiled.
        /// </summary>
        internal StaticSet set;

        #endregion

        #region Properties

        [XmlAttribute]
        public string Ref
        {
            get { return this.reference; }
            set { this.reference = value; }
        }

        /// <summary>
        /// A fraction, 0.05 for 5%.
        /// </summary>
        [XmlAttribute]
        public float Chance
        {
            get { return this.chance; }
            set { this.chance = value; }
        }

        /// <summary>
        /// The chance in whole percent.
        /// </summary>
        [XmlIgnore]
        public int ChanceFixed
        {
            // Math.Round rounds halves to even: Chance 0.05 reads 5, and 0.125 gives 12.5 and
            // reads 12. Setting 7 stores 0.07.
            get { return (int)Math.Round(this.chance * 100f); }
            set { this.Chance = value / 100f; }
        }

        [XmlAttribute]
        public int Density
        {
            get { return this.density; }
            set { this.density = value; }
        }

        [XmlAttribute]
        public int GroupID
        {
            get { return this.groupId; }
            set { this.groupId = value; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// The set's name from the user database's index, its chance and density.
        /// </summary>
        public override string ToString()
        {
            // The name comes from the index of the Statics/Sets table, and a Ref with no entry
            // there is shown raw. For example, a set named Rocks at Chance 0.05 and Density 3
            // shows as Rocks (5%, 3).
            GuidEntry entry = Manager.G2DB.Find("Statics", "Sets")[this.reference.ToGuid()];

            return String.Format("{0} ({1}%, {2})", entry == null ? this.reference : entry.Name, this.ChanceFixed, this.density);
        }

        public override void Inherit(object parent)
        {
            StaticSetMap p = parent as StaticSetMap;

            if (p != null)
            {
                // Every field is copied, Ref included, so this entry becomes a copy of the other
                // in Inherit mode.
                this.DataMode = DataModeType.Inherit;
                this.reference = p.reference;
                this.chance = p.chance;
                this.density = p.density;
                this.groupId = p.groupId;
            }
        }

        public void ToSql(string guid, StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2StaticSetMap] ( [Guid], [Ref], [Chance], [Density], [GroupID] ) VALUES ( ");

            writer.Write("'{0}', ", guid == null ? null : guid.Replace("'", "''"));
            writer.Write("'{0}', ", this.reference == null ? null : this.reference.Replace("'", "''"));
            // The invariant culture keeps the decimal point a period whatever the user's locale,
            // so 0.05 is written as 0.05 and not 0,05.
            writer.Write(String.Format(CultureInfo.InvariantCulture, "{0}, ", this.chance));
            writer.Write("{0}, ", this.density);
            writer.Write("{0} );", this.groupId);
            writer.WriteLine();
        }

        #endregion
    }

    /// <summary>
    /// A group of statics placed together, its pieces offset from the centre cell.
    /// </summary>
    [Serializable]
    [Database("Statics", "Sets")]
    [XmlRoot("Genesis")]
    public sealed class StaticSet : XmlGenesis
    {
        #region Variables

        private bool enabled;
        private float chance;
        private int density;
        /// <summary>
        /// -1 means no group; Group resolves the ID on demand.
        /// </summary>
        private int groupId = -1;
        private StaticSetGroup group;
        private List<StaticPiece> pieces;
        /// <summary>
        /// Node and Tag are left out of the XML and hidden from property grids.
        /// </summary>
        private TreeNode node;
        private object tag;

        #endregion

        #region Properties

        [XmlElement("Enabled")]
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// A fraction, 0.05 for 5%.
        /// </summary>
        [XmlElement("Chance")]
        public float Chance
        {
            get { return this.chance; }
            set { this.chance = value; }
        }

        [XmlElement("Density")]
        public int Density
        {
            get { return this.density; }
            set { this.density = value; }
        }

        /// <summary>
        /// The group's ID, -1 for none.
        /// </summary>
        [XmlElement("GroupID")]
        public int GroupID
        {
            get { return this.groupId; }
            // Changing the ID drops the cached group, so Group looks it up again.
            set { this.groupId = value; this.group = null; }
        }

        /// <summary>
        /// The group of GroupID among Manager.StaticGroups, or the one MoveGroup gave; null for none.
        /// </summary>
        [XmlIgnore]
        public StaticSetGroup Group
        {
            get
            {
                if (this.group == null && this.groupId != -1)
                {
                    // An ID missing from Manager.StaticGroups leaves group null, so the lookup is
                    // tried again on each read.
                    Manager.StaticGroups.TryGetValue(this.groupId, out this.group);
                }

                return this.group;
            }
        }

        [XmlArray("Pieces")]
        [XmlArrayItem("Piece")]
        public List<StaticPiece> Pieces
        {
            get { return this.pieces; }
            set { this.pieces = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public TreeNode Node
        {
            get { return this.node; }
            set { this.node = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public object Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        #endregion

        #region Constructors

        public StaticSet()
        {
            this.FileType = GenesisFileType.StaticSet;
            this.pieces = new List<StaticPiece>();
        }

        public StaticSet(string name, int density)
            : this()
        {
            this.Name = name;
            this.density = density;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Puts the set in a group, or in none for null.
        /// </summary>
        public void MoveGroup(StaticSetGroup group)
        {
            this.group = group;
            // The object and the ID are set together so Group and GroupID agree; null stores -1.
            this.groupId = group == null ? -1 : group.ID;
        }

        /// <summary>
        /// A tree node tagged with the set, with a child node tagged with each piece.
        /// </summary>
        public TreeNode GetNode()
        {
            // Each child's text follows StaticPiece.ToString: tile 1234 at offsets 1 and -2 with Z
            // 5 shows as 0x04D2 (1, -2, 5).
            TreeNode root = new TreeNode(this.ToString());
            root.Tag = this;

            foreach (StaticPiece piece in this.pieces)
            {
                TreeNode child = new TreeNode(piece.ToString());
                child.Tag = piece;
                root.Nodes.Add(child);
            }

            return root;
        }

        /// <summary>
        /// Saves the set and keeps its group ID in its index entry's Extra.
        /// </summary>
        public void Save(G2Database db)
        {
            Save(db, this);

            DatabaseTable table = db.Find("Statics", "Sets");
            // The group ID is stored as invariant text, for example -1 for a set in no group.
            table.Add(this.Guid).Extra = this.groupId.ToString(CultureInfo.InvariantCulture);
            table.Save();
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// In Inherit mode the parent's pieces that this set lacks are added.
        /// </summary>
        public override void Inherit(XmlGenesis parent)
        {
            StaticSet p = parent as StaticSet;

            if (p != null && this.DataMode == DataModeType.Inherit)
            {
                // Union compares pieces with StaticPiece.Equals, so a parent piece equal to an own
                // piece in all five fields is not added twice. Own pieces keep their order at the
                // front, and duplicates among them are collapsed as well.
                this.pieces = this.pieces.Union(p.pieces).ToList();
            }
        }

        /// <summary>
        /// The pieces carry no mode of their own.
        /// </summary>
        public override void SetInherit()
        {
        }

        public void ToSql(StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2StaticSet] ( [Guid], [Name], [Enabled], [Chance], [Density], [GroupID], [Version] ) VALUES ( ");

            writer.Write("'{0}', ", this.Guid);
            writer.Write("'{0}', ", this.Name == null ? null : this.Name.Replace("'", "''"));
            writer.Write("{0}, ", this.enabled ? 1 : 0);
            // Chance uses the invariant culture as in StaticSetMap.ToSql, and Enabled is written
            // as 1 or 0.
            writer.Write(String.Format(CultureInfo.InvariantCulture, "{0}, ", this.chance));
            writer.Write("{0}, ", this.density);
            writer.Write("{0}, ", this.groupId);
            writer.Write("{0} );", this.Version);
            writer.WriteLine();
        }

        #endregion
    }

    /// <summary>
    /// One static of a set: its art, hue (1-based, 0 for none) and offset from the centre cell.
    /// </summary>
    [Serializable]
    public sealed class StaticPiece : IEquatable<StaticPiece>
    {
        #region Variables

        private ushort tileId;
        private ushort hue;
        private sbyte xOffset;
        private sbyte yOffset;
        private sbyte z;

        #endregion

        #region Properties

        [XmlAttribute]
        public ushort TileID
        {
            get { return this.tileId; }
            set { this.tileId = value; }
        }

        [XmlAttribute]
        public ushort Hue
        {
            get { return this.hue; }
            set { this.hue = value; }
        }

        [XmlAttribute]
        public sbyte XOffset
        {
            get { return this.xOffset; }
            set { this.xOffset = value; }
        }

        [XmlAttribute]
        public sbyte YOffset
        {
            get { return this.yOffset; }
            set { this.yOffset = value; }
        }

        [XmlAttribute]
        public sbyte Z
        {
            get { return this.z; }
            set { this.z = value; }
        }

        #endregion

        #region Methods

        public StaticPiece Clone()
        {
            // Every field is a value type, so the clone shares nothing with the original.
            return (StaticPiece)this.MemberwiseClone();
        }

        public override string ToString()
        {
            return String.Format("0x{0:X4} ({1}, {2}, {3})", this.tileId, this.xOffset, this.yOffset, this.z);
        }

        public bool Equals(StaticPiece other)
        {
            // All five fields must match, hue included; Union in StaticSet.Inherit relies on this.
            return other != null && other.tileId == this.tileId && other.hue == this.hue
                && other.xOffset == this.xOffset && other.yOffset == this.yOffset && other.z == this.z;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as StaticPiece);
        }

        public override int GetHashCode()
        {
            // The offsets and Z are cast to byte, so negative values contribute only their low 8
            // bits. For example, tile 0x0ABC with hue 0, offsets 0 and Z -1 gives 0x0ABC ^ 0xFF =
            // 0x0A43. The shifted parts overlap, so unequal pieces can share a code, and Equals
            // settles it.
            return this.tileId ^ (this.hue << 16) ^ ((byte)this.xOffset << 8) ^ ((byte)this.yOffset << 4) ^ (byte)this.z;
        }

        public void ToSql(string guid, StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2StaticSetPieces] ( [Guid], [TileID], [Hue], [XOffset], [YOffset], [Z] ) VALUES ( ");

            writer.Write("'{0}', ", guid == null ? null : guid.Replace("'", "''"));
            writer.Write("{0}, ", this.tileId);
            writer.Write("{0}, ", this.hue);
            writer.Write("{0}, ", this.xOffset);
            writer.Write("{0}, ", this.yOffset);
            writer.Write("{0} );", this.z);
            writer.WriteLine();
        }

        #endregion
    }

    /// <summary>
    /// A named group of static sets.
    /// </summary>
    [Serializable]
    public sealed class StaticSetGroup
    {
        private int id;
        private string name;

        [XmlAttribute]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlAttribute]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public StaticSetGroup()
        {
        }

        public StaticSetGroup(int id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public override string ToString()
        {
            return this.name;
        }

        public void ToSql(StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2StaticSetGroup] ( [ID], [Name] ) VALUES ( ");

            writer.Write("{0}, ", this.id);
            // A null name writes as an empty quoted string; any other single quotes are doubled.
            writer.Write("'{0}' );", this.name == null ? null : this.name.Replace("'", "''"));
            writer.WriteLine();
        }
    }

    /// <summary>
    /// The static set groups.
    /// </summary>
    [Serializable]
    [Database("StaticSetGroups")]
    [XmlRoot("Genesis")]
    public sealed class StaticSetGroups : XmlGenesis
    {
        private List<StaticSetGroup> groups;

        [XmlArray("Groups")]
        [XmlArrayItem("Group")]
        public List<StaticSetGroup> Groups
        {
            get { return this.groups; }
            set { this.groups = value; }
        }

        public StaticSetGroups()
        {
            this.Name = "StaticSetGroups";
            this.FileType = GenesisFileType.StaticSetGroup;
            this.groups = new List<StaticSetGroup>();
        }

        /// <summary>
        /// The stored groups, or none.
        /// </summary>
        public static StaticSetGroups Load(G2Database db)
        {
            // When Load finds nothing stored under that name, a new empty group list is returned
            // instead, so callers never get null.
            return Load<StaticSetGroups>(db, "StaticSetGroups") ?? new StaticSetGroups();
        }

        public void Save(G2Database db)
        {
            Save(db, this);
        }

        /// <summary>
        /// In Inherit mode the parent's groups of IDs this one lacks are added.
        /// </summary>
        public override void Inherit(XmlGenesis parent)
        {
            StaticSetGroups p = parent as StaticSetGroups;

            if (p != null && this.DataMode == DataModeType.Inherit)
            {
                // Groups match by ID and own groups win: own IDs {1, 3} with parent IDs {1, 2} add
                // only the parent's group 2, giving {1, 3, 2}. The added groups are the parent's
                // objects, not copies.
                this.groups.AddRange(p.groups.Where(g => !this.groups.Exists(o => o.ID == g.ID)));
            }
        }

        /// <summary>
        /// The groups carry no mode of their own.
        /// </summary>
        public override void SetInherit()
        {
        }
    }
}
