/*
 * Holds one terrain-to-terrain transition: the two IDs plus arrays of land and static tiles, each
 * tile a cell with height and the direction it is placed for, all read and written as XML. The
 * constructor starts both tile arrays empty, and Inherit merges a parent's tiles into them through
 * TransitionData equality. ToSql writes the map's header row. TransitionData.ToSql writes one row
 * per tile, tied to the map by the guid it is given and split into land and static by its type
 * number.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// The land and static tiles of one terrain's transition to another, by tile direction.
    /// </summary>
    [Serializable]
    [Database("Terrains", "Transitions")]
    [XmlRoot("Genesis")]
    public sealed class TransitionMap : XmlGenesis
    {
        #region Variables

        private byte id;
        private byte transitionTo;
        private TransitionData[] mapTiles;
        private TransitionData[] staticTiles;

        #endregion

        #region Properties

        [XmlElement("ID")]
        public byte ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [XmlElement("TransitionTo")]
        public byte TransitionTo
        {
            get { return this.transitionTo; }
            set { this.transitionTo = value; }
        }

        [XmlArray("MapTiles")]
        [XmlArrayItem("Tile")]
        public TransitionData[] MapTiles
        {
            get { return this.mapTiles; }
            set { this.mapTiles = value; }
        }

        [XmlArray("StaticTiles")]
        [XmlArrayItem("Tile")]
        public TransitionData[] StaticTiles
        {
            get { return this.staticTiles; }
            set { this.staticTiles = value; }
        }

        #endregion

        #region Constructors

        public TransitionMap()
        {
            this.FileType = GenesisFileType.Transition;
            // Both arrays start empty rather than null, so Inherit's Union always has a sequence
            // to work on.
            this.mapTiles = new TransitionData[0];
            this.staticTiles = new TransitionData[0];
        }

        #endregion

        #region Methods

        public void Save(G2Database db)
        {
            Save(db, this);
        }

        /// <summary>
        /// In Inherit mode the parent's tiles that this map lacks are added.
        /// </summary>
        public override void Inherit(XmlGenesis parent)
        {
            TransitionMap p = parent as TransitionMap;

            if (p != null && this.DataMode == DataModeType.Inherit)
            {
                // Union keeps this map's tiles first, then adds each parent tile not equal to one
                // already kept, and also drops repeats within this map's own array. For example,
                // own (3, 0, 256, 0x0A) plus parent's (3, 0, 256, 0x0A) and (4, 0, 256, 0x0A)
                // gives two tiles.
                this.mapTiles = this.mapTiles.Union(p.mapTiles).ToArray();
                this.staticTiles = this.staticTiles.Union(p.staticTiles).ToArray();
            }
        }

        /// <summary>
        /// The tiles carry no mode of their own.
        /// </summary>
        public override void SetInherit()
        {
        }

        public void ToSql(StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2TransitionMap] ( [Guid], [Name], [ID], [TransitionTo], [Version] ) VALUES ( ");

            writer.Write("'{0}', ", this.Guid);
            // Single quotes are doubled to keep the SQL string literal intact; a null Name formats
            // as an empty quoted string.
            writer.Write("'{0}', ", this.Name == null ? null : this.Name.Replace("'", "''"));
            // The numeric columns are written unquoted.
            writer.Write("{0}, ", this.id);
            writer.Write("{0}, ", this.transitionTo);
            writer.Write("{0} );", this.Version);
            writer.WriteLine();
        }

        #endregion
    }

    /// <summary>
    /// One tile of a transition map and the direction it is placed for.
    /// </summary>
    [Serializable]
    public struct TransitionData : IEquatable<TransitionData>
    {
        private MapDataCell cell;
        private TileDirection direction;

        [XmlElement("Cell")]
        public MapDataCell Cell
        {
            get { return this.cell; }
            set { this.cell = value; }
        }

        [XmlIgnore]
        public TileDirection Direction
        {
            get { return this.direction; }
            set { this.direction = value; }
        }

        /// <summary>
        /// The direction as text, e.g. "0x0A".
        /// </summary>
        [XmlAttribute("Direction")]
        public string D
        {
            // Both directions go through TileDirection's explicit string conversions; Direction is
            // XmlIgnore, so this attribute alone carries the direction in XML.
            get { return (string)this.direction; }
            set { this.direction = (TileDirection)value; }
        }

        /// <summary>
        /// Type 0 for a map tile, 1 for a static tile.
        /// </summary>
        public void ToSql(string guid, StreamWriter writer, int type)
        {
            writer.Write("INSERT INTO [G2TransitionData] ( [Guid], [Type], [TileID], [Z], [MaxZ], [Direction] ) VALUES ( ");

            // The guid is quoted and escaped like the map's name, so these rows line up with the
            // map's own row.
            writer.Write("'{0}', ", guid == null ? null : guid.Replace("'", "''"));
            writer.Write("{0}, ", type);
            writer.Write("{0}, ", this.cell.TileID);
            writer.Write("{0}, ", this.cell.Z);
            writer.Write("{0}, ", this.cell.MaxZ);
            // The key is written as two uppercase hex digits, so key 10 gives '0x0A', the same
            // form the D attribute uses.
            writer.Write("'0x{0}' );", this.direction.Key.ToString("X2"));
            writer.WriteLine();
        }

        public bool Equals(TransitionData other)
        {
            // MapDataCell does not override Equals, so the default struct comparison checks
            // TileID, Z and MaxZ field by field.
            return this.cell.Equals(other.cell) && this.direction == other.direction;
        }

        public override bool Equals(object obj)
        {
            return obj is TransitionData && this.Equals((TransitionData)obj);
        }

        public override int GetHashCode()
        {
            // The tile ID fills the low 16 bits and the direction key sits above them. For
            // example, TileID 0x0123 with key 0x0A gives 0x000A0123. Equal values always hash
            // alike, since both inputs are part of Equals.
            return this.cell.TileID ^ (this.direction.Key << 16);
        }
    }

    /// <summary>
    /// A tile and its height: Z, and MaxZ (256 for a fixed height) as in AltitudeMap.
    /// </summary>
    [Serializable]
    public struct MapDataCell
    {
        private ushort tileId;
        private sbyte z;
        /// <summary>
        /// MaxZ is a short so it can hold 256, which is beyond the range of Z's sbyte.
        /// </summary>
        private short maxZ;

        [XmlAttribute]
        public ushort TileID
        {
            get { return this.tileId; }
            set { this.tileId = value; }
        }

        [XmlAttribute]
        public sbyte Z
        {
            get { return this.z; }
            set { this.z = value; }
        }

        [XmlAttribute]
        public short MaxZ
        {
            get { return this.maxZ; }
            set { this.maxZ = value; }
        }

        /// <summary>
        /// A tile given no height gets Z 0 and MaxZ 256.
        /// </summary>
        public MapDataCell(ushort tileId)
            : this(tileId, 0, 256)
        {
        }

        public MapDataCell(ushort tileId, sbyte z, short maxZ)
        {
            this.tileId = tileId;
            this.z = z;
            this.maxZ = maxZ;
        }
    }
}
