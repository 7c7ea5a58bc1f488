/*
 * Describes one terrain: its id, name, color, tile id, random amount and the transition files it
 * uses. It follows the same inheritance scheme as AltitudeMap, where editing an inherited value
 * turns it into an override. Compile joins this data with the registry entries for the terrain id.
 * For each entry it loads the target's transition map, patterns and altitude table, and builds a
 * Terrain whose transitions carry hashed patterns and tiles with heights. The remaining members
 * look up transition files, draw the terrain as a colored list item and write an SQL row.
 */
namespace Genesis
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable]
    public sealed class TerrainMap : IInheritable, IColor
    {
        private byte id;

        private ushort tileid;

        private int rndAmount;

        private RGB color;

        private String name;

        private TerrainFileData[] fileData;

        private DataModeType dMode;

        /// <summary>
        /// Registry shared by all TerrainMap instances. Compile loads it from Manager.G2DB the
        /// first time it is needed and reuses it afterwards.
        /// </summary>
        private static Registry reg;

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

        [XmlAttribute]
        public UInt16 TileID
        {
            get
            {
                return this.tileid;
            }
            set
            {
                this.tileid = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlAttribute]
        public Int32 Rnd
        {
            get
            {
                return this.rndAmount;
            }
            set
            {
                this.rndAmount = value.Clamp(1, 10);
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlElement("Name", IsNullable = false)]
        public String Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlElement("Color", IsNullable = false)]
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

        [XmlArray("Transitions")]
        [XmlArrayItem("Transition")]
        public TerrainFileData[] FileData
        {
            get
            {
                return this.fileData;
            }
            set
            {
                this.fileData = value;
                if (this.dMode == DataModeType.Inherit)
                {
                    this.dMode = DataModeType.Override;
                }
            }
        }

        [XmlIgnore]
        public Boolean IsEmpty
        {
            get
            {
                // True only while the name still equals the placeholder that the constructor
                // assigns.
                return this.name.Equals("(-Empty-)");
            }
        }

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
        /// Copies id, color, name, random amount and tile id from a TerrainMap parent straight into
        /// the fields, leaving the mode at Inherit. Transitions are merged one entry at a time:
        /// each own transition in Inherit mode takes its values from the first parent transition
        /// with the same target. Other own transitions keep their values, and parent transitions
        /// that have no counterpart here are not added.
        /// </summary>
        public void Inherit(Object parent)
        {
            if (parent is TerrainMap)
            {
                TerrainMap p = parent as TerrainMap;

                this.dMode = DataModeType.Inherit;

                this.id = p.id;
                this.color = p.color;

                for (Int32 i = 0; i < this.fileData.Length; i++)
                {
                    for (Int32 j = 0; j < p.fileData.Length; j++)
                    {
                        if (this.fileData[i].TransitionTo == p.fileData[j].TransitionTo && this.fileData[i].DataMode == DataModeType.Inherit)
                        {
                            this.fileData[i].Inherit(p.fileData[j]);
                            break;
                        }
                    }
                }

                this.name = p.name;
                this.rndAmount = p.rndAmount;
                this.tileid = p.tileid;
            }
        }

        /// <summary>
        /// Besides tagging this terrain, passes the call on to every transition entry so each one
        /// is tagged by the same rule.
        /// </summary>
        public void SetInherit()
        {
            if (this.dMode != DataModeType.Override && this.dMode != DataModeType.Ignore)
            {
                this.dMode = DataModeType.Inherit;
            }

            for (Int32 i = 0; i < this.fileData.Length; i++)
            {
                this.fileData[i].SetInherit();
            }
        }

        /// <summary>
        /// Starts with the placeholder name that IsEmpty tests for, no transition files and Parent
        /// mode.
        /// </summary>
        public TerrainMap()
        {
            this.name = "(-Empty-)";
            this.fileData = new TerrainFileData[]  { };
            this.tileid = 0;
            this.dMode = DataModeType.Parent;
        }

        public override String ToString()
        {
            // The id appears twice, in decimal and as two hex digits; for example, name Grass with
            // id 26 gives "Grass 26 (1A)".
            return String.Format("{0} {1} ({1:X2})", this.name, this.id);
        }

        /// <summary>
        /// Draws an owner-drawn list item. It outlines a black 16x10 box, fills the inside with the
        /// terrain color, then draws the ToString text 20 pixels to the right. The brushes and pen
        /// are disposed at the end.
        /// </summary>
        public void DrawGraphicList(DrawItemEventArgs e)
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

        /// <summary>
        /// Returns null when there are no transition files. It also returns null when any matched
        /// tile lacks an altitude entry for its direction and type, after a message box names the
        /// missing direction and altitude file.
        /// </summary>
        public Terrain Compile(ThreadProgressBar progress)
        {
            if (this.fileData.Length == 0)
            {
                return null;
            }

            if (TerrainMap.reg == null)
            {
                TerrainMap.reg = Registry.Load(Manager.G2DB);
            }

            Int32 n = 0;

            Terrain terrain = new Terrain(this.id, this.name, this.color);
            // Each registry entry for this terrain id yields transitions toward one target
            // terrain. Progress is reported before each entry is handled, so the last report is
            // count - 1 of count.
            List<RegisterEntry> entries = Registry.GetEntriesByTerrain(TerrainMap.reg, this.id);
            Int32 count = entries.Count;
            List<Transition> transitions = new List<Transition>();

            for (Int32 i = 0; i < entries.Count; i++)
            {
                progress.ReportProgress(n, count);
                n++;

                RegisterEntry entry = entries[i];
                if (entry.DataMode == DataModeType.Ignore)
                {
                    continue;
                }

                // The target is the second pattern's ID when the entry has more than one pattern,
                // otherwise the first; for example, patterns [3, 7] target terrain 7.
                Byte to = 0xFF;
                if (entry.TransitionPatterns.Count <= 1)
                {
                    to = entry.TransitionPatterns[0].ID;
                }
                else
                {
                    to = entry.TransitionPatterns[1].ID;
                }

                TerrainFileData tfd = this.FindFileData(to);
                // Skips any entry whose target has no transition file outside Ignore mode.
                if (tfd == null)
                {
                    continue;
                }

                TransitionMap map = tfd.LoadTransition();
                Patterns patterns = tfd.LoadPattern();
                AltitudeTable alt = tfd.LoadAltitude();

                // The IDs of all the entry's patterns, in order, form the input for each pattern's
                // hash.
                List<Byte> terrainIds = new List<Byte>();
                for (Int32 k = 0; k < entry.TransitionPatterns.Count; k++)
                {
                    terrainIds.Add(entry.TransitionPatterns[k].ID);
                }

                if (patterns.PatternList.Length > 0)
                {
                    for (Int32 j = 0; j < patterns.PatternList.Length; j++)
                    {
                        if (patterns.PatternList[j].DataMode == DataModeType.Ignore)
                        {
                            continue;
                        }

                        Transition trn = new Transition(terrain, patterns.PatternList[j]);
                        trn.TransitionTo = to;

                        trn.Hash = trn.Pattern.ConvertToHash(terrainIds.ToArray());

                        // A map tile is kept when its direction equals the pattern's map tile
                        // direction. Each kept tile takes its heights from the Map altitude with
                        // the same direction, and an altitude in Ignore mode drops the tile.
                        List<TransitionData> mapTiles = new List<TransitionData>();
                        for (Int32 k = 0; k < map.MapTiles.Length; k++)
                        {
                            TransitionData mapData = map.MapTiles[k];
                            if (mapData.Direction == trn.Pattern.MapTileDirection && trn.TransitionTo == to)
                            {
                                AltitudeMap am = alt.AltitudeList.Where(a => mapData.Direction == (TileDirection)a.DirectionHex && a.Type == AltitudeType.Map).FirstOrDefault();
                                if (am == null)
                                {
                                    MessageBox.Show("You have an altitude direction missing for this Map Tile Direction Type: " + mapData.Direction.Name + " for file: " + tfd.Altitude);
                                    return null;
                                }

                                if (am.DataMode != DataModeType.Ignore)
                                {
                                    mapData.Cell = new MapDataCell(mapData.Cell.TileID, am.Z, am.MaxZ);
                                    mapTiles.Add(mapData);
                                }
                            }
                        }
                        trn.MapTiles = mapTiles.ToArray();

                        // Static tiles follow the same rule, using the pattern's static tile
                        // direction and the Static altitudes.
                        List<TransitionData> staticTiles = new List<TransitionData>();
                        for (Int32 k = 0; k < map.StaticTiles.Length; k++)
                        {
                            TransitionData staticData = map.StaticTiles[k];
                            if (staticData.Direction == trn.Pattern.StaticTileDirection && trn.TransitionTo == to)
                            {
                                AltitudeMap am = alt.AltitudeList.Where(a => staticData.Direction == (TileDirection)a.DirectionHex && a.Type == AltitudeType.Static).FirstOrDefault();
                                if (am == null)
                                {
                                    MessageBox.Show("You have an altitude direction missing for this Static Tile Direction Type: " + staticData.Direction.Name + " for file: " + tfd.Altitude);
                                    return null;
                                }

                                if (am.DataMode != DataModeType.Ignore)
                                {
                                    staticData.Cell = new MapDataCell(staticData.Cell.TileID, am.Z, am.MaxZ);
                                    staticTiles.Add(staticData);
                                }
                            }
                        }
                        trn.StaticTiles = staticTiles.ToArray();
                        trn.Theme = tfd.LoadTheme();

                        transitions.Add(trn);
                    }
                }

                // The transitions list spans all entries, so after the loop Terrain.Transitions
                // holds every transition built for this terrain.
                terrain.Transitions = transitions.ToArray();
            }

            return terrain;
        }

        /// <summary>
        /// Returns the first transition file for the given target that is not in Ignore mode, or
        /// null if there is none.
        /// </summary>
        public TerrainFileData FindFileData(Byte to)
        {
            return this.fileData.Where(fd => fd.TransitionTo == to && fd.DataMode != DataModeType.Ignore).FirstOrDefault();
        }

        /// <summary>
        /// Returns the loaded transition map for the target. When there is no file, or loading
        /// gives null, it returns a new map with that ID and an empty name; this new map is not
        /// stored in this terrain.
        /// </summary>
        public TransitionMap FindOrAdd(Byte id)
        {
            TerrainFileData tfd = this.FindFileData(id);
            TransitionMap map = null;

            if (tfd != null)
            {
                map = tfd.LoadTransition();
            }

            if (map == null)
            {
                map = new TransitionMap();
                map.ID = id;
                map.Name = "";
            }

            return map;
        }

        /// <summary>
        /// Writes one INSERT line for G2TerrainMap, with single quotes in the name doubled and the
        /// color split into red, green and blue columns.
        /// </summary>
        public void ToSql(StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2TerrainMap] ( [ID], [Name], [TileID], [Random], [Red], [Green], [Blue] ) VALUES ( ");

            writer.Write("'{0}', ", this.id);
            writer.Write("'{0}', ", this.name == null ? null : this.name.Replace("'", "''"));
            writer.Write("{0}, ", this.tileid);
            writer.Write("{0}, ", this.rndAmount);
            writer.Write("{0}, ", this.color.Red);
            writer.Write("{0}, ", this.color.Green);
            writer.Write("{0} );", this.color.Blue);
            writer.WriteLine();
        }
    }
}
