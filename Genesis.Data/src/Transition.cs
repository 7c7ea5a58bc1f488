/*
 * A compiled transition is stored as a binary record, and a Transition is built either from a
 * terrain and a pattern or by reading that record back. Write and the reading constructor must
 * keep the same field order: the pattern, the target, the hash, map tiles, static tiles, then an
 * optional theme. Tile arrays are written with a count prefix followed by fixed-size records.
 * TransitionIdx records where each terrain's block sits in transitions.bin, and Destroy deletes
 * that file together with its index.
 */
using System;
using System.IO;

namespace Genesis
{
    /// <summary>
    /// A compiled transition of a terrain: a pattern with the hash of its cells' terrain IDs, the
    /// tiles placed for it and its static theme.
    /// </summary>
    public sealed class Transition
    {
        #region Variables

        private Terrain terrain;
        private Pattern pattern;
        private byte transitionTo;
        private HashKey hash;
        private TransitionData[] mapTiles;
        private TransitionData[] staticTiles;
        private StaticTheme theme;

        #endregion

        #region Properties

        public Terrain Terrain
        {
            get { return this.terrain; }
        }

        public Pattern Pattern
        {
            get { return this.pattern; }
        }

        public byte TransitionTo
        {
            get { return this.transitionTo; }
            set { this.transitionTo = value; }
        }

        public HashKey Hash
        {
            get { return this.hash; }
            set { this.hash = value; }
        }

        public TransitionData[] MapTiles
        {
            get { return this.mapTiles; }
            set { this.mapTiles = value; }
        }

        public TransitionData[] StaticTiles
        {
            get { return this.staticTiles; }
            set { this.staticTiles = value; }
        }

        /// <summary>
        /// The compiled static theme, null for none.
        /// </summary>
        public StaticTheme Theme
        {
            get { return this.theme; }
            set { this.theme = value; }
        }

        #endregion

        #region Constructors

        public Transition(Terrain terrain, Pattern pattern)
        {
            this.terrain = terrain;
            this.pattern = pattern;
            // Empty arrays rather than null, so Write can emit a count of zero before any tiles
            // are set.
            this.mapTiles = new TransitionData[0];
            this.staticTiles = new TransitionData[0];
        }

        /// <summary>
        /// Reads what Write wrote.
        /// </summary>
        public Transition(Terrain terrain, BinaryReader reader)
        {
            this.terrain = terrain;
            // The pattern comes back from its sequence string and its map-tile and static-tile
            // directions, each direction read from one byte.
            this.pattern = new Pattern(reader.ReadString(), (TileDirection)reader.ReadByte(), (TileDirection)reader.ReadByte());
            this.transitionTo = reader.ReadByte();
            this.hash = HashKey.Read(reader);
            this.mapTiles = ReadTiles(reader);
            this.staticTiles = ReadTiles(reader);

            // A boolean flag written by Write marks whether a theme follows; without it the theme
            // stays null.
            if (reader.ReadBoolean())
            {
                this.theme = new StaticTheme(reader);
            }
        }

        #endregion

        #region Methods

        public void Write(BinaryWriter writer)
        {
            // This order has to match the reading constructor field for field, or every later
            // field is read from the wrong offset.
            writer.Write(this.pattern.Sequence);
            writer.Write((byte)this.pattern.MapTileDirection);
            writer.Write((byte)this.pattern.StaticTileDirection);
            writer.Write(this.transitionTo);
            this.hash.Write(writer);
            WriteTiles(writer, this.mapTiles);
            WriteTiles(writer, this.staticTiles);
            writer.Write(this.theme != null);

            if (this.theme != null)
            {
                this.theme.Write(writer);
            }
        }

        private static TransitionData[] ReadTiles(BinaryReader reader)
        {
            // An Int32 count precedes the records; each record takes 6 bytes (UInt16 tile, SByte
            // Z, Int16 MaxZ, byte direction), so 3 tiles consume 4 + 18 = 22 bytes.
            TransitionData[] tiles = new TransitionData[reader.ReadInt32()];

            for (int i = 0; i < tiles.Length; i++)
            {
                tiles[i].Cell = new MapDataCell(reader.ReadUInt16(), reader.ReadSByte(), reader.ReadInt16());
                tiles[i].Direction = reader.ReadByte();
            }

            return tiles;
        }

        private static void WriteTiles(BinaryWriter writer, TransitionData[] tiles)
        {
            writer.Write(tiles.Length);

            for (int i = 0; i < tiles.Length; i++)
            {
                // Each value must be written with the type ReadTiles reads at the same spot, so
                // the 6-byte record layout holds.
                writer.Write(tiles[i].Cell.TileID);
                writer.Write(tiles[i].Cell.Z);
                writer.Write(tiles[i].Cell.MaxZ);
                writer.Write((byte)tiles[i].Direction);
            }
        }

        /// <summary>
        /// Deletes the compiled transitions.bin and transitions.idx.
        /// </summary>
        public static void Destroy()
        {
            // Both files are deleted together, since the index only gives offsets into the bin.
            Manager.DeleteFile(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.bin"));
            Manager.DeleteFile(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.idx"));
        }

        #endregion
    }

    /// <summary>
    /// One record of transitions.idx: where a terrain starts in transitions.bin and its length.
    /// </summary>
    public struct TransitionIdx
    {
        private int position;
        private int length;

        public int Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        public int Length
        {
            get { return this.length; }
            set { this.length = value; }
        }
    }
}
