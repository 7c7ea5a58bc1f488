/*
 * Holds the altitude palette, where each entry ties a byte ID to a display color and a signed Z
 * height, and merges it with a parent table through the inheritance modes. Load fetches the table
 * through XmlGenesis.Load and rebuilds the shared Z-keyed lookup in Manager. Update replaces the
 * entries from a web service response and saves them. Inherit folds this table's overrides onto
 * the parent's entries. Altitude is a struct, so any method that changes an entry held in an array
 * must read a copy, change it and store it back, or change the element in place. Setting ID, Color
 * or Z on an entry in Inherit mode turns it into Override.
 */
namespace Genesis
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Genesis.Web.Services;

    [Database("Altitudes")]
    [XmlRoot("Genesis")]
    [Serializable]
    public sealed class Altitudes : XmlGenesis
    {
        /// <summary>
        /// Indexed by slot. The constructor and Inherit size it to 256 entries, but Update sizes it
        /// to the response, so the length is not always 256.
        /// </summary>
        private Altitude[] altitudes;

        [XmlArray("Altitudes")]
        [XmlArrayItem("Altitude")]
        public Altitude[] AltitudeList
        {
            get
            {
                return this.altitudes;
            }
            set
            {
                this.altitudes = value;
            }
        }

        #region Constructor
        public Altitudes()
        {
            base.Name = "Altitudes";
            base.FileType = GenesisFileType.AltitudeData;

            // Slot 0 gets Z 0 and black; slots 1..255 get a grey of their own index with Z from
            // -127 upward, e.g. slot 1 is Z -127 and slot 255 is Z 127.
            this.altitudes = new Altitude[256];

            Int32 z = -127;
            // The z counter only advances in the grey loop, so raising firstGrey widens the black
            // block and lowers every later Z. For example, with firstGrey 2, slot 255 gets Z 126.
            Int32 firstGrey = 1;

            for (Int32 k = 0; k < firstGrey; k++)
            {
                this.altitudes[k] = new Altitude((Byte)k, RGB.Set(0, 0, 0), 0);
            }

            for (Int32 j = firstGrey; j < 0x100; j++)
            {
                this.altitudes[j] = new Altitude((Byte)j, RGB.Set((Byte)j, (Byte)j, (Byte)j), (SByte)z);
                ++z;
            }
        }
        #endregion

        #region Inherit
        public override void Inherit(XmlGenesis parent)
        {
            if (parent is Altitudes)
            {
                Altitudes table = parent as Altitudes;
                // Fixed at 256 slots; a parent or child list longer than that throws, and shorter
                // lists leave default entries with ID 0.
                Altitude[] list = new Altitude[256];

                // The parent is merged only when this table's own data is in Inherit mode.
                // Otherwise the child's entries are copied unchanged and the parent table is not
                // read.
                if (base.Data.DataMode == DataModeType.Inherit)
                {
                    // Parent entries fill the list from slot 0 in their own order, so the list
                    // starts as the parent's layout before any child entry is applied.
                    for (Int32 i = 0; i < table.altitudes.Length; i++)
                    {
                        Altitude a = table.altitudes[i];
                        // Make sure to re-tag them as parent.. Something was fucked earlier and they were not tagged)
                        if (a.DataMode == DataModeType.Parent)
                        {
                            a.DataMode = DataModeType.Inherit;
                        }

                        // Altitude is a struct, so the mode change above only applies to this
                        // copy, not to the parent array.
                        list[i] = a;
                    }

                    // Rebase all the parent or inherited altitudes with the overrides.
                    for (Int32 i = 0; i < this.altitudes.Length; i++)
                    {
                        // Each child entry is matched by ID against every list slot. Override and
                        // Ignore entries replace the slot outright. Inherit entries pass their
                        // values in through Inherit. Child entries in Parent mode change nothing.
                        Altitude a = this.altitudes[i];

                        for (Int32 j = 0; j < list.Length; j++)
                        {
                            // Every slot with the same ID is updated, not only the first.
                            if (a.ID == list[j].ID)
                            {
                                if (a.DataMode == DataModeType.Override || a.DataMode == DataModeType.Ignore)
                                {
                                    list[j] = a;
                                }
                                else if (a.DataMode == DataModeType.Inherit)
                                {
                                    // list[j] is an array element, so Inherit changes the stored
                                    // slot directly and nothing needs writing back. The slot ends
                                    // in Inherit mode with the child's ID, color and Z.
                                    list[j].Inherit(a);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a parent merge the result is only the child's entries, copied into
                    // the 256-slot array.
                    for (Int32 i = 0; i < this.altitudes.Length; i++)
                    {
                        list[i] = this.altitudes[i];
                    }
                }

                // The child's array is replaced, so later calls treat the merged entries as this
                // table's own.
                this.altitudes = list;
            }
        }
        
        public override void SetInherit()
        {
            // Each entry is marked Inherit unless it is Override or Ignore, so overridden entries
            // keep their values through the next merge.
            for (Int32 i = 0; i < this.altitudes.Length; i++)
            {
                Altitude a = this.altitudes[i];
                a.SetInherit();
                // Writes the copy back because Altitude is a struct and SetInherit changes only
                // the local value.
                this.altitudes[i] = a;
            }
        }
        #endregion

        #region Load
        public static Altitudes Load(G2Database db)
        {
            // A null result leaves the existing Manager lookup as it was.
            Altitudes table = XmlGenesis.Load<Altitudes>(db, "Altitudes");

            if (table != null)
            {
                // Rebuilt on each load and keyed by Z, so entries sharing a Z leave the last one
                // in the lookup.
                Manager.altitudeTable = new Dictionary<SByte, Altitude>();
                for (Int32 i = 0; i < table.AltitudeList.Length; i++)
                {
                    Manager.altitudeTable[table.AltitudeList[i].Z] = table.AltitudeList[i];
                }
            }

            return table;
        }
        #endregion

        #region Save
        public void Save(G2Database db)
        {
            Altitudes.Save(db, this);
        }
        #endregion

        #region Update
        internal void Update(Int32 version, AltitudeColorsResponse response)
        {
            // Only a strictly newer version replaces the list, which is then saved one below that
            // version.
            if (version.CompareTo(this.Version) > 0)
            {
                AltitudeColorsResponse.Altitude[] response_alt = response.Altitudes;
                // The array takes the response's length, so the 256-slot layout used by the
                // constructor and Inherit is not applied here.
                this.altitudes = new Altitude[response_alt.Length];
                for (Int32 i = 0; i < this.altitudes.Length; i++)
                {
                    AltitudeColorsResponse.Altitude alt = response_alt[i];

                    // DataMode is set first in the initializer. Parent is not Inherit, so the ID,
                    // Color and Z setters that follow leave the entry in Parent mode.
                    this.altitudes[i] = new Altitude
                    {
                        DataMode = DataModeType.Parent,
                        ID = alt.ID,
                        Color = RGB.Set(alt.Red, alt.Green, alt.Blue),
                        Z = alt.Z,
                    };
                }

                // For example, version 5 is stored as 4. A later call with 5 again still passes
                // the strictly-newer check and replaces the list again.
                this.Version = version - 1;

                // Saves to Manager.G2CoreDB, not to a database passed in by the caller.
                Altitudes.Save(Manager.G2CoreDB, this);
            }
        }
        #endregion
    }

    /// <summary>
    /// A value type: read from arrays as copies, so changes must be stored back to take effect.
    /// </summary>
    [Serializable]
    public struct Altitude : IColor, IInheritable
    {
        private Byte id;

        private RGB color;

        private SByte z;

        private DataModeType dMode;

        [XmlAttribute]
        public Byte ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlElement]
        public RGB Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlElement]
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

        #region Constructor
        /// <summary>
        /// Constructed entries start in Parent mode, so later setter calls leave them Parent rather
        /// than promoting them to Override.
        /// </summary>
        public Altitude(Byte id, RGB color, SByte z)
        {
            this.id = id;
            this.color = color;
            this.z = z;
            this.dMode = DataModeType.Parent;
        }
        #endregion

        #region ToString()
        public override String ToString()
        {
            return String.Format("Altitude: {0} ({1})", this.id, this.z);
        }

        /// <summary>
        /// Draws a black 16x10 outline with a 15x9 swatch of this entry's color inside, then the
        /// ToString text 20 pixels in. The pen and both brushes are disposed at the end.
        /// </summary>
        public void DrawGraphicList(System.Windows.Forms.DrawItemEventArgs e)
        {
            System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(this.color.ToColor());
            System.Drawing.SolidBrush fb = new System.Drawing.SolidBrush(e.ForeColor);
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black);

            e.DrawBackground();
            e.Graphics.DrawRectangle(p, new System.Drawing.Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, 16, 10));
            e.Graphics.FillRectangle(sb, new System.Drawing.Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 15, 9));
            e.Graphics.DrawString(this.ToString(), e.Font, fb, e.Bounds.X + 20, e.Bounds.Y);
            e.DrawFocusRectangle();

            p.Dispose();
            sb.Dispose();
            fb.Dispose();
        }
        #endregion

        #region ToSql()
        /// <summary>
        /// All five values are written unquoted as numbers. Z may be negative, for example -127.
        /// </summary>
        public void ToSql(StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2Altitude] ( [ID], [Red], [Green], [Blue], [Z] ) VALUES ( ");

            writer.Write("{0}, ", this.id);
            writer.Write("{0}, ", this.color.Red);
            writer.Write("{0}, ", this.color.Green);
            writer.Write("{0}, ", this.color.Blue);
            writer.Write("{0} );", this.z);
            writer.WriteLine();
        }
        #endregion

        #region IInheritable implementation

        // An element, read after the values whose setters would make an Inherit entry Override.
        [XmlElement("Mode")]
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
        /// A parent of any other type changes nothing. Otherwise the ID, color and Z are all copied
        /// straight into the fields, so the mode stays Inherit instead of flipping to Override
        /// through the setters.
        /// </summary>
        public void Inherit(Object parent)
        {
            if (parent is Altitude)
            {
                Altitude alt = (Altitude)parent;

                this.dMode = DataModeType.Inherit;
                this.id = alt.id;
                this.color = alt.color;
                this.z = alt.z;
            }
        }

        /// <summary>
        /// Parent and Inherit both become Inherit. Override and Ignore are kept so that a merge
        /// does not overwrite them.
        /// </summary>
        public void SetInherit()
        {
            if (this.dMode != DataModeType.Override && this.dMode != DataModeType.Ignore)
            {
                this.dMode = DataModeType.Inherit;
            }
        }
        #endregion
    }
}
