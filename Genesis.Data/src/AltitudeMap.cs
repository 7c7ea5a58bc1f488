/*
 * Holds one altitude rule for a terrain transition: a tile direction, whether it applies to map or
 * static tiles, a base height Z and an upper bound MaxZ, all serialized as XML attributes. Every
 * value setter turns an entry in Inherit mode into Override, so any edit to inherited data marks
 * it as a local change. Inherit instead copies a parent's values straight into the fields and
 * keeps the mode at Inherit. Equality, hashing and ordering use the four values but never the data
 * mode, and ToSql writes one INSERT row keyed by the owning table's guid.
 */
namespace Genesis
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    [Serializable]
    public sealed class AltitudeMap : IInheritable, IEquatable<AltitudeMap>, IComparable, IComparable<AltitudeMap>
    {
        private AltitudeType type;

        private TileDirection direction;

        private SByte z;

        /// <summary>
        /// Upper bound of the height range. Both constructors set it to 256, which IsRandom treats
        /// as a single fixed height at Z rather than a range.
        /// </summary>
        private Int16 maxZ;

        /// <summary>
        /// Data mode. As an enum field it starts as Parent, the first member, so the default
        /// constructor also yields Parent.
        /// </summary>
        private DataModeType dMode;

        [XmlAttribute]
        public AltitudeType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlAttribute("Z")]
        public SByte Z
        {
            get
            {
                return this.z;
            }
            set
            {
                this.z = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlAttribute("MaxZ")]
        public Int16 MaxZ
        {
            get
            {
                return this.maxZ;
            }
            set
            {
                this.maxZ = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        /// <summary>
        /// Serialized form of Direction under the XML attribute Direction. It converts through
        /// TileDirection's string casts, while Direction itself is excluded from XML.
        /// </summary>
        [XmlAttribute("Direction")]
        public String DirectionHex
        {
            get
            {
                return (String)this.direction;
            }
            set
            {
                this.direction = (TileDirection)value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        /// <summary>
        /// True whenever MaxZ differs from the default 256; for example, Z 5 with MaxZ 10 describes
        /// heights from 5 to 10.
        /// </summary>
        [XmlIgnore]
        public Boolean IsRandom
        {
            get
            {
                return (this.maxZ != 256);
            }
        }

        [XmlIgnore]
        public TileDirection Direction
        {
            get
            {
                return this.direction;
            }
            set
            {
                this.direction = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        public AltitudeMap()
        {
            this.z = 0;
            this.maxZ = 256;
        }

        public AltitudeMap(TileDirection td)
        {
            this.direction = td;
            this.z = 0;
            this.maxZ = 256;
            this.dMode = DataModeType.Parent;
        }

        /// <summary>
        /// Example: Z 5, MaxZ 10 and type Map give "5 to 10z, [direction] (Map)"; with MaxZ 256 the
        /// result is "5z, [direction] (Map)", where direction is the direction's own text.
        /// </summary>
        public override String ToString()
        {
            return String.Format("{0}{3}, [{1}] ({2})", this.z, this.direction, this.type, this.IsRandom ? " to " + this.maxZ + "z" : "z" );
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null)
			{
				return false;
			}

			if (!(obj is AltitudeMap))
			{
				return false;
			}

			AltitudeMap m = (AltitudeMap)obj;

			if (m.type != this.type)
			{
				return false;
			}

			if (m.z != this.z)
			{
				return false;
			}

			if (m.maxZ != this.maxZ)
			{
				return false;
			}

			if (m.direction != this.direction)
			{
				return false;
			}

			return true;
        }

        public Boolean Equals(AltitudeMap other)
        {
            if (other.type != this.type)
			{
				return false;
			}

			if (other.z != this.z)
			{
				return false;
			}

			if (other.maxZ != this.maxZ)
			{
				return false;
			}

			if (other.direction != this.direction)
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// XORs the low byte of each value together, so MaxZ 256 contributes 0, and maps that
        /// Equals treats as equal always hash alike.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return (Byte)this.type ^ (Byte)this.direction ^ (Byte)z ^ (Byte)maxZ;
        }

        public Int32 CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is AltitudeMap))
            {
                return 1;
            }

            AltitudeMap am = (AltitudeMap)obj;
            // The four fields are packed into one little-endian Int32 with MaxZ in the highest
            // byte, so MaxZ orders first and direction last. Z has its sign bit flipped so that
            // negative heights order below positive ones.
            Byte[] me = new Byte[4] { (Byte)this.direction, (Byte)this.type, (Byte)(this.z ^ 0x80), (Byte)this.maxZ };
            Byte[] them = new Byte[4] { (Byte)am.direction, (Byte)am.type, (Byte)(am.z ^ 0x80), (Byte)am.maxZ };

            // Worked example: Z -1 packs as byte 0x7F and Z 0 as 0x80, so -1 orders below 0. MaxZ
            // 256 truncates to byte 0, so a fixed-height map packs a zero top byte.
            Int32 itme = BitConverter.ToInt32(me, 0);
            Int32 ithem = BitConverter.ToInt32(them, 0);

            return this.GetResult(itme, ithem);
        }

        public Int32 CompareTo(AltitudeMap am)
        {
            // Packs and compares the same way as CompareTo(Object), so both overloads order maps
            // identically.
            Byte[] me = new Byte[4] { (Byte)this.direction, (Byte)this.type, (Byte)(this.z ^ 0x80), (Byte)this.maxZ };
            Byte[] them = new Byte[4] { (Byte)am.direction, (Byte)am.type, (Byte)(am.z ^ 0x80), (Byte)am.maxZ };

            Int32 itme = BitConverter.ToInt32(me, 0);
            Int32 ithem = BitConverter.ToInt32(them, 0);

            return this.GetResult(itme, ithem);
        }

        /// <summary>
        /// Equal values compare as 0; otherwise -1 on either side always sorts first.
        /// </summary>
        private Int32 GetResult(Int32 me, Int32 them)
        {
            if (me == them)
            {
                return 0;
            }

            if (me == -1 || them == -1)
            {
                return -1;
            }

            if (me < them)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Writes one INSERT line for G2AltitudeMap. Single quotes in the guid are doubled, the
        /// type goes in as its integer value, and the direction goes in as its Key in two hex
        /// digits; for example, Key 10 is written as '0x0A'.
        /// </summary>
        public void ToSql(String guid, StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2AltitudeMap] ( [Guid], [Type], [Z], [MaxZ], [Direction] ) VALUES( ");

            writer.Write("'{0}', ", guid == null ? null : guid.Replace("'", "''"));
            writer.Write("{0}, ", (Int32)this.type);
            writer.Write("{0}, ", this.z);
            writer.Write("{0}, ", this.maxZ);
            writer.Write("'0x{0}' );", this.direction.Key.ToString("X2"));
            writer.WriteLine();
        }

        #region IInheritable implementation

        [XmlAttribute("Mode")]
        public DataModeType DataMode
        {
            get
            {
                return this.dMode;
            }
			set
			{
				this.dMode = value;
			}
        }

        /// <summary>
        /// Moves entries still in Parent mode to Inherit. Override and Ignore entries keep their
        /// mode, so local edits and exclusions survive.
        /// </summary>
        public void SetInherit()
        {
            if (this.dMode != DataModeType.Override && this.dMode != DataModeType.Ignore)
            {
                this.dMode = DataModeType.Inherit;
            }
        }

        /// <summary>
        /// Copies all four values from an AltitudeMap parent directly into the fields, bypassing
        /// the setters so the mode ends as Inherit instead of flipping to Override. A parent of any
        /// other type is ignored.
        /// </summary>
        public void Inherit(Object parent)
        {
            if (parent is AltitudeMap)
            {
                AltitudeMap m = parent as AltitudeMap;

                this.dMode = DataModeType.Inherit;

                this.z = m.z;
                this.maxZ = m.maxZ;
                this.type = m.type;
                this.direction = m.direction;
            }
        }
        #endregion
    }

	#region AltitudeType

	/// <summary>
	/// Selects whether an altitude applies to map tiles or to static tiles; TerrainMap.Compile
	/// looks these up separately.
	/// </summary>
	public enum AltitudeType
	{
		Map,
		Static
	}
	#endregion
}
