#region References
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

using InteropInt = System.Int32;
using InteropPtr = System.IntPtr;
using InteropUInt16 = System.UInt16;
using InteropSByte = System.SByte;
using InteropBool = System.Boolean;
#endregion

namespace Genesis
{
    #region Map Structures
    /// <summary>
    /// Defines a map object containing the file index, map index, width, height, and screen name.
    /// </summary>
    [Serializable]
    public sealed class MapInfo : ICloneable, IComparable, IComparable<MapInfo>, IEquatable<MapInfo>
    {
        #region Constants
        /// <summary>
        /// Bounds that FormatSize forces on every size assigned through the constructors, MapSize
        /// and XmlDeserialize.
        /// </summary>
        public const int MinWidthValue = 16;
        public const int MinHeightValue = 16;
        public const int MaxWidthValue = 10000;
        public const int MaxHeightValue = 10000;
        #endregion

        #region Generic Maps
        /// <summary>
        /// The built-in maps. The third argument is the dungeon offset: 5119 for the large maps and
        /// 0 for the rest.
        /// </summary>
        public static readonly MapInfo MLTrammel_Felucca = new MapInfo (0, 0, "ML Trammel and Felucca", new Size(7168, 4096), 5119, MapType.Trammel_Felucca);
        public static readonly MapInfo Trammel_Felucca = new MapInfo (1, 0, "Trammel and Felucca", new Size(6144, 4096), 5119, MapType.Trammel_Felucca);
        public static readonly MapInfo MLFelucca = new MapInfo(2, 0, "ML Felucca", new Size(7168, 4096), 5119, MapType.Felucca);
        public static readonly MapInfo MLTrammel = new MapInfo(3, 1, "ML Trammel", new Size(7168, 4096), 5119, MapType.Trammel);
        /// <summary>
        /// Default map file index for Ilshenar.
        /// </summary>
        public static readonly MapInfo Ilshenar = new MapInfo(4, 2, "Ilshenar", new Size(2304, 1600), 0, MapType.Ilshenar);
        /// <summary>
        /// Default map file index for Malas.
        /// </summary>
        public static readonly MapInfo Malas = new MapInfo(5, 3, "Malas", new Size(2560, 2048), 0, MapType.Malas);
        /// <summary>
        /// Default map file index for Tokuno.
        /// </summary>
        public static readonly MapInfo Tokuno = new MapInfo(6, 4, "Tokuno", new Size(1448, 1448), 0, MapType.Tokuno);


        #endregion

        #region Variables
        /// <summary>
        /// The identity used by GetHashCode. Every constructor makes a new one; only Clone and
        /// XmlDeserialize carry one over.
        /// </summary>
        private Guid uniqueID;
        private short fileIndex;
        private short mapID;
        private MapType type;
        private Size size;
        private string mapName;
        private int dungeonOffsetX;
        #endregion

        #region Properties
        [XmlElement]
        public Guid Guid
        {
            get { return uniqueID; }
            set { uniqueID = value; }
        }
        /// <summary>
        /// Gets or sets the file index which is used to load this map from the file system.
        /// </summary>
        [XmlElement]
        public short ID
        {
            get { return fileIndex; }
            set { fileIndex = value; }
        }
        /// <summary>
        /// Gets or sets the map ID which helps to identify which map is this.
        /// </summary>
        [XmlElement]
        public short MapID
        {
            get { return mapID; }
            set { mapID = value; }
        }
        /// <summary>
        /// The setter clamps, so reading it back can give a value other than the one assigned.
        /// </summary>
        [XmlElement]
        public Size MapSize
        {
            get { return size; }
            set { size = FormatSize(value); }
        }
        [XmlIgnore]
        public int Width { get { return size.Width; } }
        [XmlIgnore]
        public int Height { get { return size.Height; } }

        /// <summary>
        /// Returns the map block size based on original dimensions.
        /// </summary>
        [XmlIgnore]
        public Size MapBlockSize
        {
            get
            {
                // Each block is 8x8 tiles. Example: 7168x4096 gives 896x512 blocks. Dimensions
                // that are not multiples of 8 are truncated.
                return new Size(this.size.Width / 8, this.size.Height / 8);
            }
        }
        [XmlIgnore]
        public int BlockWidth { get { return MapBlockSize.Width; } }
        [XmlIgnore]
        public int BlockHeight { get { return MapBlockSize.Height; } }
        /// <summary>
        /// Gets or sets the visible name of the map, this name will be shown in the map selection box and the map window title.
        /// </summary>
        [XmlElement]
        public string MapName
        {
            get { return mapName; }
            set { mapName = value; }
        }

        /// <summary>
        /// Get or sets the dungeon offset, this can be the X or Y offset depending on the map layout.
        /// </summary>
        [XmlElement]
        public int DungeonOffsetX
        {
            get { return dungeonOffsetX; }
            set { dungeonOffsetX = value; }
        }
        [XmlIgnore]
        public MapType MapType
        {
            get { return type; }
        }

        /// <summary>
        /// The MapType as a raw int so it can be serialized; any int is accepted without a range
        /// check.
        /// </summary>
        [XmlElement]
        public int Flag
        {
            get { return (int)type; }
            set
            {
                type = (MapType)value;
            }
        }
        /// <summary>
        /// Attempts to detect if this is a Mondain Extension map by checking its dimensions.
        /// </summary>
        [XmlIgnore]
        public bool IsMondainMap
        {
            get
            {
                // Only 7168x4096 counts, so a user map of that exact size is treated the same way.
                return this.size.Width == 7168 && this.size.Height == 4096;
            }
        }
        #endregion

        #region Constructors
        public MapInfo(short fileIndex, short mapid, string mapName, Size size, MapType map)
        {
            this.uniqueID = Guid.NewGuid();
            this.fileIndex = fileIndex;
            this.mapID = mapid;
            this.size = FormatSize(size);
            this.mapName = mapName;
            this.dungeonOffsetX = 0;
            this.type = map;
        }

        public MapInfo(short fileIndex, short mapid, string mapName, Size size, int dungeonOffsetX, MapType map)
        {
            this.uniqueID = Guid.NewGuid();
            this.fileIndex = fileIndex;
            this.mapID = mapid;
            this.size = FormatSize(size);
            this.mapName = mapName;
            this.dungeonOffsetX = dungeonOffsetX;
            this.type = map;
        }

        /// <summary>
        /// The file index and the map id are both set from mapid.
        /// </summary>
        public MapInfo(short mapid, string mapName, Size size, MapType map)
        {
            this.uniqueID = Guid.NewGuid();
            this.fileIndex = mapid;
            this.mapID = mapid;
            this.size = FormatSize(size);
            this.mapName = mapName;
            this.dungeonOffsetX = 0;
            this.type = map;
        }
        public MapInfo(short mapid, string mapName, Size size, int dungeonOffsetX, MapType map)
        {
            this.uniqueID = Guid.NewGuid();
            this.fileIndex = mapid;
            this.mapID = mapid;
            this.size = FormatSize(size);
            this.mapName = mapName;
            this.dungeonOffsetX = dungeonOffsetX;
            this.type = map;
        }

        /// <summary>
        /// The sentinel -1 ids and MapType.None mark an unset map. The size is left at 0x0 without
        /// clamping, unlike in the other constructors.
        /// </summary>
        public MapInfo()
        {
            this.uniqueID = Guid.NewGuid();
            this.fileIndex = -1;
            this.mapID = -1;
            this.mapName = "";
            this.size = new Size(0, 0);
            this.type = MapType.None;
            this.dungeonOffsetX = 0;
        }
        #endregion

        #region Clone
        /// <summary>
        /// Returns a copy of this MapInfo object.
        /// </summary>
        /// <returns>a copy of this MapInfo object.</returns>
        public object Clone()
        {
            // The Guid is kept, so the clone Equals the original and has the same hash code.
            return new MapInfo()
            {
                uniqueID = this.uniqueID,
                dungeonOffsetX = this.dungeonOffsetX,
                fileIndex = this.fileIndex,
                mapID = this.mapID,
                mapName = this.mapName,
                size = this.size,
                type = this.type
            };
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a correctly formatted size or clamps the min and max of the value.
        /// </summary>
        /// <param name="size">size to format</param>
        /// <returns>Correct size</returns>
        public static Size FormatSize(Size size)
        {
            // The checks test the original width and height, so each axis is clamped at most once.
            // Example: 20000x5 becomes 10000x16.
            int w = size.Width;
            int h = size.Height;

            if (w >= MaxWidthValue)
            {
                size.Width = MaxWidthValue;
            }

            if (h >= MaxHeightValue)
            {
                size.Height = MaxHeightValue;
            }

            if (w < MinWidthValue)
            {
                size.Width = MinWidthValue;
            }

            if (h < MinHeightValue)
            {
                size.Height = MinHeightValue;
            }

            return size;
        }

        /// <summary>
        /// Returns the map name with its block and pixel dimensions.
        /// </summary>
        /// <returns>map name and dimensions</returns>
        public override string ToString()
        {
            // Example: "Malas (320x256) [2560x2048]", blocks first and then tiles.
            return String.Format("{0} ({1}x{2}) [{3}x{4}]", mapName, size.Width / 8, size.Height / 8, size.Width, size.Height);
        }

        /// <summary>
        /// Writes the map with its type, as its Flag number, so XmlDeserialize reads it back.
        /// </summary>
        public void XmlSerialize(XmlTextWriter xml)
        {
            xml.WriteStartElement("MapInfo");
            xml.WriteAttributeString("Guid", this.uniqueID.ToRaw());
            xml.WriteAttributeString("FileID", this.fileIndex.ToString());
            xml.WriteAttributeString("MapID", this.mapID.ToString());
            xml.WriteAttributeString("Width", size.Width.ToString());
            xml.WriteAttributeString("Height", size.Height.ToString());
            if (mapName != null)
                xml.WriteAttributeString("Name", this.mapName);
            xml.WriteAttributeString("Dungeon", this.dungeonOffsetX.ToString());
            xml.WriteAttributeString("Type", this.Flag.ToString());
            xml.WriteEndElement();
        }

        public void XmlDeserialize(XmlElement xml)
        {
            // Every attribute except Name and Type must be present and valid; otherwise XmlConvert
            // throws. A map written without its type keeps MapType.None.
            this.uniqueID = XmlConvert.ToGuid(xml.GetAttribute("Guid"));
            this.fileIndex = XmlConvert.ToInt16(xml.GetAttribute("FileID"));
            this.mapID = XmlConvert.ToInt16(xml.GetAttribute("MapID"));
            int width = XmlConvert.ToInt32(xml.GetAttribute("Width"));
            int height = XmlConvert.ToInt32(xml.GetAttribute("Height"));
            size = FormatSize(new Size(width, height));
            this.mapName = xml.GetAttribute("Name");
            this.dungeonOffsetX = XmlConvert.ToInt32(xml.GetAttribute("Dungeon"));
            if (xml.HasAttribute("Type"))
                this.Flag = XmlConvert.ToInt32(xml.GetAttribute("Type"));
        }

        /// <summary>
        /// Returns an array of all named map definitions.
        /// </summary>
        /// <returns>a filled array of named MapInfo objects</returns>
        public static MapInfo[] GetMaps()
        {
            // Keyed by file index. A user definition with the same ID replaces the built-in entry
            // in that slot, and a later duplicate replaces an earlier one.
            Dictionary<int, MapInfo> maps = new Dictionary<int, MapInfo>();

            try
            {
                maps[0] = MLTrammel_Felucca;
                maps[1] = Trammel_Felucca;
                maps[2] = MLFelucca;
                maps[3] = MLTrammel;

                maps[4] = Ilshenar;
                maps[5] = Malas;
                maps[6] = Tokuno;

                // load user map definitions.
                string mapInfo = Path.Combine(Manager.GetDirectoryPath(ManagerGroup.Data), "MapInfo.xml");
                if (File.Exists(mapInfo))
                {
                    XmlDocument xml = new XmlDocument();
                    // With no resolver set, external entities and DTDs are not fetched while
                    // loading.
                    xml.XmlResolver = null;
                    xml.Load(mapInfo);
                    XmlNodeList list = xml.GetElementsByTagName("MapInfo");

                    foreach (XmlElement item in list)
                    {
                        MapInfo map = new MapInfo();
                        map.XmlDeserialize(item);
                        maps[map.ID] = map;
                    }
                }

                return new List<MapInfo>(maps.Values).ToArray();
            }
            catch
            {
                // A failure, such as one bad user entry, keeps the built-in maps and the user
                // entries read before it.
                return new List<MapInfo>(maps.Values).ToArray();
            }
        }

        public int GetOffsetBottom(int y)
        {
            return GetOffsetBottom(y, 1);
        }

        public int GetOffsetBottom(int y, int amount)
        {
            // Wraps past the bottom edge. Example: with Height 4096, y = 4095 and amount 1 gives
            // 0.
            if ((y + amount) >= this.Height)
                return (y - (this.Height - amount));
            return y + amount;
        }

        public int GetOffsetLeft(int x)
        {
            return GetOffsetLeft(x, 1);
        }

        public int GetOffsetLeft(int x, int amount)
        {
            // Wraps past the left edge. Example: with Width 7168, x = 0 and amount 1 gives 7167.
            if ((x - amount) < 0)
                return this.Width + (x - amount);
            return x - amount;
        }

        public int GetOffsetRight(int x)
        {
            return GetOffsetRight(x, 1);
        }

        public int GetOffsetRight(int x, int amount)
        {
            // Wraps past the right edge, mirroring GetOffsetBottom for x.
            if ((x + amount) >= this.Width)
                return (x - (this.Width - amount));
            return x + amount;
        }

        public int GetOffsetTop(int y)
        {
            return GetOffsetTop(y, 1);
        }

        public int GetOffsetTop(int y, int amount)
        {
            // Wraps past the top edge. Example: with Height 4096, y = 0 and amount 2 gives 4094.
            if ((y - amount) < 0)
                return this.Height + (y - amount);
            return y - amount;
        }

        private int GetResult(int me, int them)
        {
            if ((me == -1) || (them == -1))
                return -1;
            if (me < them)
                return -1;
            return 1;
        }
        #endregion

        /// <summary>
        /// Serves as a hash function for this object.
        /// </summary>
        /// <returns>A hash code for the current System.Object.</returns>
        public override int GetHashCode()
        {
            // Hashes only the Guid. Equals also compares every other field, so equal objects still
            // have equal hashes.
            return uniqueID.GetHashCode();
        }

        #region Equals
        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The System.Object to compare with the current System.Object.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj is MapInfo == false)
                return false;
            MapInfo other = (MapInfo)obj;
            if (other.uniqueID != uniqueID)
                return false;
            if (other.mapName != mapName)
                return false;
            if (other.mapID != mapID)
                return false;
            if (other.dungeonOffsetX != dungeonOffsetX)
                return false;
            if (other.fileIndex != fileIndex)
                return false;
            if (other.Width != Width)
                return false;
            if (other.Height != Height)
                return false;
            if (other.type != type)
                return false;
            return true;
        }
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(MapInfo other)
        {
            // Unlike the object overload, this one has no null check; a null argument throws.
            if (other.uniqueID != uniqueID)
                return false;
            if (other.mapName != mapName)
                return false;
            if (other.mapID != mapID)
                return false;
            if (other.dungeonOffsetX != dungeonOffsetX)
                return false;
            if (other.fileIndex != fileIndex)
                return false;
            if (other.Width != Width)
                return false;
            if (other.Height != Height)
                return false;
            if (other.type != type)
                return false;
            return true;
        }
        #endregion

        public int CompareTo(MapInfo m)
        {
            // Orders by name only, so maps with the same name compare as 0. A null mapName on this
            // instance throws.
            return this.mapName.CompareTo(m.mapName);
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;
            if (obj as MapInfo == null)
                return 1;
            MapInfo map = obj as MapInfo;
            return this.mapName.CompareTo(map.mapName);
        }
    }
    #endregion
}
