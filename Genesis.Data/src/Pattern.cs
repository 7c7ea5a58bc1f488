using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// A transition pattern: one letter per cell, 9 cells (3x3) or 21 (5x5 without its corners),
    /// index 4 the centre; each letter stands for the terrain of that key in a registry entry.
    /// </summary>
    [Serializable]
    public sealed class Pattern : InheritableEntry, IComparable<Pattern>
    {
        #region Variables

        /// <summary>
        /// Column and row of each cell in the 5x5 box, in the order of the transition grid.
        /// </summary>
        private static readonly Point[] cells = new Point[]
        {
            new Point(1, 1), new Point(2, 1), new Point(3, 1),
            new Point(1, 2), new Point(2, 2), new Point(3, 2),
            new Point(1, 3), new Point(2, 3), new Point(3, 3),
            new Point(1, 0), new Point(2, 0), new Point(3, 0),
            new Point(0, 1), new Point(4, 1), new Point(0, 2), new Point(4, 2),
            new Point(0, 3), new Point(4, 3), new Point(1, 4), new Point(2, 4),
            new Point(3, 4),
        };

        private string sequence;
        private TileDirection mapDirection;
        private TileDirection staticDirection;

        #endregion

        #region Properties

        [XmlAttribute("Sequence")]
        public string Sequence
        {
            get { return this.sequence; }
            set { this.sequence = value; }
        }

        [XmlIgnore]
        public TileDirection MapTileDirection
        {
            get { return this.mapDirection; }
            set { this.mapDirection = value; }
        }

        [XmlIgnore]
        public TileDirection StaticTileDirection
        {
            get { return this.staticDirection; }
            set { this.staticDirection = value; }
        }

        [XmlAttribute("MapDirection")]
        public string MapDirectionHex
        {
            get { return (string)this.mapDirection; }
            set { this.MapTileDirection = (TileDirection)value; }
        }

        [XmlAttribute("StaticDirection")]
        public string StaticDirectionHex
        {
            get { return (string)this.staticDirection; }
            set { this.StaticTileDirection = (TileDirection)value; }
        }

        /// <summary>
        /// A 3x3 pattern.
        /// </summary>
        [XmlIgnore]
        public bool IsStandard
        {
            get { return this.sequence.Length == 9; }
        }

        /// <summary>
        /// A 5x5 pattern.
        /// </summary>
        [XmlIgnore]
        public bool IsComplex
        {
            get { return this.sequence.Length == 21; }
        }


        #endregion

        #region Constructors

        public Pattern()
        {
            this.sequence = "";
        }

        public Pattern(string sequence, TileDirection mapDirection, TileDirection staticDirection)
        {
            this.sequence = sequence;
            this.mapDirection = mapDirection;
            this.staticDirection = staticDirection;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The terrain ID of each cell: letter A takes terrainIds[0], B terrainIds[1] and so on.
        /// </summary>
        public HashKey ConvertToHash(byte[] terrainIds)
        {
            byte[] data = new byte[this.sequence.Length];

            for (int i = 0; i < data.Length; i++)
            {
                data[i] = terrainIds[this.sequence[i] - 'A'];
            }

            return HashKey.SetHash(data);
        }

        /// <summary>
        /// Standard patterns before complex ones, then by map and static direction and sequence.
        /// </summary>
        public int CompareTo(Pattern other)
        {
            int result = this.sequence.Length.CompareTo(other.sequence.Length);

            if (result == 0)
            {
                result = ((byte)this.mapDirection).CompareTo((byte)other.mapDirection);
            }

            if (result == 0)
            {
                result = ((byte)this.staticDirection).CompareTo((byte)other.staticDirection);
            }

            return result != 0 ? result : String.CompareOrdinal(this.sequence, other.sequence);
        }

        /// <summary>
        /// The sequence shown in groups of three letters, e.g. "AAA BBB CCC".
        /// </summary>
        public static string GetString(string sequence)
        {
            StringBuilder text = new StringBuilder();

            for (int i = 0; i < sequence.Length; i++)
            {
                if (i > 0 && i % 3 == 0)
                {
                    text.Append(' ');
                }

                text.Append(sequence[i]);
            }

            return text.ToString();
        }

        /// <summary>
        /// The plain sequence of a text from GetString.
        /// </summary>
        public static string ToString(string text)
        {
            return text.Replace(" ", "");
        }

        public override string ToString()
        {
            return GetString(this.sequence);
        }

        /// <summary>
        /// Draws the cells in their colours, size pixels each, then the sequence and directions
        /// (and the tile counts of a transition).
        /// </summary>
        public void DrawItemList(Transition transition, DrawItemEventArgs e, int size, Color[] colors)
        {
            using (Pen pen = new Pen(Color.Black))
            using (SolidBrush text = new SolidBrush(e.ForeColor))
            {
                for (int i = 0; i < this.sequence.Length && i < cells.Length; i++)
                {
                    Rectangle cell = new Rectangle(e.Bounds.X + 2 + cells[i].X * size, e.Bounds.Y + 2 + cells[i].Y * size, size, size);

                    using (SolidBrush brush = new SolidBrush(colors[i]))
                    {
                        e.Graphics.FillRectangle(brush, cell);
                    }

                    e.Graphics.DrawRectangle(pen, cell);
                }

                string info = String.Format("{0}\nMap: {1}  Static: {2}", this, this.mapDirection.Name, this.staticDirection.Name);

                if (transition != null)
                {
                    info += String.Format("\nTiles: {0} map, {1} static", transition.MapTiles.Length, transition.StaticTiles.Length);
                }

                e.Graphics.DrawString(info, e.Font, text, e.Bounds.X + 6 + 5 * size, e.Bounds.Y);
            }
        }

        public void ToSql(string guid, StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2Pattern] ( [Guid], [Sequence], [MapDirection], [StaticDirection] ) VALUES ( ");

            writer.Write("'{0}', ", guid == null ? null : guid.Replace("'", "''"));
            writer.Write("'{0}', ", this.sequence == null ? null : this.sequence.Replace("'", "''"));
            writer.Write("'0x{0}', ", this.mapDirection.Key.ToString("X2"));
            writer.Write("'0x{0}' );", this.staticDirection.Key.ToString("X2"));
            writer.WriteLine();
        }

        #endregion

        #region IInheritable Members

        public override void Inherit(object parent)
        {
            Pattern p = parent as Pattern;

            if (p != null)
            {
                this.DataMode = DataModeType.Inherit;
                this.sequence = p.sequence;
                this.mapDirection = p.mapDirection;
                this.staticDirection = p.staticDirection;
            }
        }

        #endregion
    }
}
