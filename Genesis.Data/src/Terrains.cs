/*
 * Holds the terrain list and its per-transition file references. Terrains keeps an array of
 * TerrainMap slots together with a dictionary of the same objects keyed by ID; the TerrainList
 * setter rebuilds that dictionary on every assignment, so both views stay in step. Load and Save
 * move the whole list through a G2Database under the name "Terrains", and Inherit merges slots
 * from a parent list by ID. TerrainFileData stores one transition's target and four Guid strings,
 * loads the documents they name, compares entries by value and writes itself as a SQL INSERT
 * statement.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// The terrain list: 256 slots whose index is the terrain ID, unused ones named "(-Empty-)".
    /// </summary>
    [Serializable]
    [Database("Terrains")]
    [XmlRoot("Genesis")]
    public sealed class Terrains : XmlGenesis
    {
        #region Variables

        /// <summary>
        /// The slots in list order; index and ID agree in the default list, but a loaded list is
        /// kept in whatever order it arrives.
        /// </summary>
        private TerrainMap[] terrains;
        /// <summary>
        /// Only ever replaced as a whole by the TerrainList setter, never edited in place, so it
        /// can't drift from the array.
        /// </summary>
        private Dictionary<byte, TerrainMap> terrainDic;

        #endregion

        #region Properties

        [XmlArray("Terrains")]
        [XmlArrayItem("Terrain")]
        public TerrainMap[] TerrainList
        {
            get
            {
                return this.terrains;
            }
            set
            {
                this.terrains = value;
                // The value must be non-null with no null entries, or the loop throws before the
                // dictionary is complete.
                this.terrainDic = new Dictionary<byte, TerrainMap>();

                for (int i = 0; i < value.Length; i++)
                {
                    // A duplicate ID keeps both objects in the array, but the dictionary holds
                    // only the later one.
                    this.terrainDic[value[i].ID] = value[i];
                }
            }
        }

        /// <summary>
        /// The same TerrainMap objects as TerrainList, by ID.
        /// </summary>
        [XmlIgnore]
        public Dictionary<byte, TerrainMap> TerrainDic
        {
            get { return this.terrainDic; }
        }

        #endregion

        #region Constructors

        public Terrains()
        {
            this.Name = "Terrains";
            this.FileType = GenesisFileType.TerrainData;

            // A new list has one slot per byte value, so IDs 0 to 255 all fit the byte cast below.
            TerrainMap[] list = new TerrainMap[256];

            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new TerrainMap() { ID = (byte)i };
            }

            // Assigned through the property rather than the field so the dictionary gets built.
            this.TerrainList = list;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The stored terrain list, or a new one of empty slots.
        /// </summary>
        public static Terrains Load(G2Database db)
        {
            // A null result from the database falls back to a fresh list of 256 default slots.
            return Load<Terrains>(db, "Terrains") ?? new Terrains();
        }

        public void Save(G2Database db)
        {
            Save(db, this);
        }

        /// <summary>
        /// In Inherit mode each slot in Inherit mode takes the parent's terrain, a Parent slot is
        /// replaced by it (re-tagged Inherit), and Override or Ignore slots stay.
        /// </summary>
        public override void Inherit(XmlGenesis parent)
        {
            Terrains p = parent as Terrains;

            // Nothing changes unless the parent is also a Terrains and this list is itself in
            // Inherit mode.
            if (p == null || this.DataMode != DataModeType.Inherit)
            {
                return;
            }

            // A shallow copy: the slots are still the same TerrainMap objects, so an Inherit call
            // below changes this list's own maps, and only the slot replacements need the copy.
            TerrainMap[] list = (TerrainMap[])this.terrains.Clone();

            for (int i = 0; i < list.Length; i++)
            {
                TerrainMap map;

                // Slots whose ID the parent lacks stay as they are.
                if (!p.terrainDic.TryGetValue(list[i].ID, out map))
                {
                    continue;
                }

                if (list[i].DataMode == DataModeType.Inherit)
                {
                    list[i].Inherit(map);
                }
                else if (list[i].DataMode == DataModeType.Parent)
                {
                    // The parent's own object is stored in this slot and shared with the parent,
                    // so re-tagging it also changes the parent's entry.
                    if (map.DataMode == DataModeType.Parent)
                    {
                        map.DataMode = DataModeType.Inherit;
                    }

                    list[i] = map;
                }
            }

            // Reassigned through the setter so the dictionary points at any replaced objects.
            this.TerrainList = list;
        }

        /// <summary>
        /// Passes the call to every slot; this list's own DataMode is not changed here.
        /// </summary>
        public override void SetInherit()
        {
            for (int i = 0; i < this.terrains.Length; i++)
            {
                this.terrains[i].SetInherit();
            }
        }

        #endregion
    }

    /// <summary>
    /// One transition of a terrain: the raw Guids of its TransitionMap (Base), Patterns,
    /// AltitudeTable and StaticTheme (null or empty for none).
    /// </summary>
    [Serializable]
    public sealed class TerrainFileData : InheritableEntry, IEquatable<TerrainFileData>
    {
        #region Variables

        private byte transitionTo;
        private string baseMap;
        private string pattern;
        private string altitude;
        private string theme;

        #endregion

        #region Properties

        [XmlAttribute]
        public byte TransitionTo
        {
            get { return this.transitionTo; }
            set { this.transitionTo = value; }
        }

        [XmlAttribute]
        public string Base
        {
            get { return this.baseMap; }
            set { this.baseMap = value; }
        }

        [XmlAttribute]
        public string Pattern
        {
            get { return this.pattern; }
            set { this.pattern = value; }
        }

        [XmlAttribute]
        public string Altitude
        {
            get { return this.altitude; }
            set { this.altitude = value; }
        }

        [XmlAttribute]
        public string Theme
        {
            get { return this.theme; }
            set { this.theme = value; }
        }


        #endregion

        #region Methods

        public TransitionMap LoadTransition()
        {
            return XmlGenesis.Load<TransitionMap>(Manager.G2DB, this.baseMap.ToGuid());
        }

        public Patterns LoadPattern()
        {
            return XmlGenesis.Load<Patterns>(Manager.G2DB, this.pattern.ToGuid());
        }

        public AltitudeTable LoadAltitude()
        {
            return XmlGenesis.Load<AltitudeTable>(Manager.G2DB, this.altitude.ToGuid());
        }

        public StaticTheme LoadTheme()
        {
            // Only the theme is checked for null or empty; that case returns null without reaching
            // the database.
            return String.IsNullOrEmpty(this.theme) ? null : XmlGenesis.Load<StaticTheme>(Manager.G2DB, this.theme.ToGuid());
        }

        public override void Inherit(object parent)
        {
            TerrainFileData p = parent as TerrainFileData;

            if (p != null)
            {
                // The target and all four Guid strings are copied, and the mode becomes Inherit; a
                // parent of another type changes nothing.
                this.DataMode = DataModeType.Inherit;
                this.transitionTo = p.transitionTo;
                this.baseMap = p.baseMap;
                this.pattern = p.pattern;
                this.altitude = p.altitude;
                this.theme = p.theme;
            }
        }

        public void ToSql(int terrainId, StreamWriter writer)
        {
            // Writes one statement per call, ending with a line break.
            writer.Write("INSERT INTO [G2TerrainFileData] ( [TerrainID], [TransitionTo], [Base], [Pattern], [Altitude], [Theme] ) VALUES ( ");

            writer.Write("{0}, ", terrainId);
            writer.Write("{0}, ", this.transitionTo);
            // A quote inside a value is doubled so it stays inside the SQL literal, for example
            // a'b becomes 'a''b'; a null value formats as the empty literal ''.
            writer.Write("'{0}', ", this.baseMap == null ? null : this.baseMap.Replace("'", "''"));
            writer.Write("'{0}', ", this.pattern == null ? null : this.pattern.Replace("'", "''"));
            writer.Write("'{0}', ", this.altitude == null ? null : this.altitude.Replace("'", "''"));
            writer.Write("'{0}' );", this.theme == null ? null : this.theme.Replace("'", "''"));
            writer.WriteLine();
        }

        /// <summary>
        /// Compares the target and the four documents; the mode is not compared.
        /// </summary>
        public bool Equals(TerrainFileData other)
        {
            // Strings compare by value; because DataMode is left out, an inherited entry and an
            // overriding one with the same values are equal.
            return other != null && other.transitionTo == this.transitionTo && other.baseMap == this.baseMap
                && other.pattern == this.pattern && other.altitude == this.altitude && other.theme == this.theme;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TerrainFileData);
        }

        public override int GetHashCode()
        {
            // Only the target and Base feed the hash, which stays consistent with Equals because
            // equal entries agree on both.
            return this.transitionTo ^ (this.baseMap == null ? 0 : this.baseMap.GetHashCode());
        }

        /// <summary>
        /// The name of the base transition, as lists show the entry.
        /// </summary>
        public override string ToString()
        {
            // Looks up the Base Guid in the Terrains/Transitions Guid list and falls back to the
            // raw Guid string when no entry is found.
            GuidEntry entry = Manager.G2DB.Find("Terrains", "Transitions")[this.baseMap.ToGuid()];
            return entry == null ? this.baseMap : entry.Name;
        }

        #endregion
    }
}
