/*
 * Writes a cache file listing the land and static art that exists, with names and sizes, and reads
 * it back into two dictionaries keyed by art id. Building needs StartBuild first, then
 * BuildLandCache and/or BuildStaticCache, then EndBuild, because all of them share the static
 * writer. Load replaces both dictionaries' contents with the records in the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Genesis.Ultima
{
    /// <summary>
    /// The list of land and static art the game folder holds, with names and sizes, kept in a
    /// cache file so that later starts need not scan art.mul. The file is a run of records: a
    /// byte ArtType, an Int32 art id, the name (length-prefixed string), Int16 width and height.
    /// </summary>
    public static class ArtCache
    {
        #region Variables
        private static Dictionary<int, ArtEntry> landArts = new Dictionary<int, ArtEntry>();
        private static Dictionary<int, ArtEntry> staticArts = new Dictionary<int, ArtEntry>();
        /// <summary>
        /// Set only between StartBuild and EndBuild; Write uses it, so building outside that span
        /// finds it null.
        /// </summary>
        private static BinaryWriter writer;
        #endregion

        #region Properties

        public static Dictionary<int, ArtEntry> LandArts
        {
            get { return ArtCache.landArts; }
        }

        public static Dictionary<int, ArtEntry> StaticArts
        {
            get { return ArtCache.staticArts; }
        }

        #endregion

        #region Build

        public static void StartBuild(string path)
        {
            ArtCache.writer = new BinaryWriter(File.Create(path));
        }

        public static void BuildLandCache()
        {
            for (int i = 0; i < Art.LandCount; i++)
            {
                // Land tiles are written with a fixed 44 by 44 size, not one read from the art.
                if (Art.LandArtExists(i))
                    ArtCache.Write(ArtType.Land, i, TileData.LandName(i), 44, 44);
            }
        }

        public static void BuildStaticCache()
        {
            int width, height;

            for (int i = 0; i < Art.StaticCount; i++)
            {
                // Statics for which GetStaticSize returns false are left out of the cache.
                if (Art.GetStaticSize(i, out width, out height))
                    ArtCache.Write(ArtType.Static, i, TileData.ItemName(i), width, height);
            }
        }

        public static void EndBuild()
        {
            // Closing flushes the records to disk; the file is incomplete until this runs.
            ArtCache.writer.Close();
            ArtCache.writer = null;
        }

        /// <summary>
        /// The field order here must match the reads in Load; width and height are cut to Int16.
        /// </summary>
        private static void Write(ArtType type, int index, string name, int width, int height)
        {
            ArtCache.writer.Write((byte)type);
            ArtCache.writer.Write(index);
            ArtCache.writer.Write(name);
            ArtCache.writer.Write((short)width);
            ArtCache.writer.Write((short)height);
        }

        #endregion

        #region Load

        public static void Load(string path)
        {
            // Cleared first so entries from an earlier load do not linger.
            ArtCache.landArts.Clear();
            ArtCache.staticArts.Clear();

            using (BinaryReader bin = new BinaryReader(File.OpenRead(path)))
            {
                while (bin.BaseStream.Position < bin.BaseStream.Length)
                {
                    ArtType type = (ArtType)bin.ReadByte();
                    // C# evaluates arguments left to right, so the reads follow the written order:
                    // id, then name, width and height.
                    ArtEntry entry = new ArtEntry(bin.ReadInt32(), bin.ReadString(), bin.ReadInt16(), bin.ReadInt16());

                    // Any type other than Land goes to the statics; a repeated id overwrites the
                    // earlier entry.
                    if (type == ArtType.Land)
                        ArtCache.landArts[entry.Index] = entry;
                    else
                        ArtCache.staticArts[entry.Index] = entry;
                }
            }
        }

        public static void Destroy(string path)
        {
            Manager.DeleteFile(path);
        }

        #endregion
    }

    /// <summary>
    /// An entry that Load builds from one cache record; it cannot be changed once created.
    /// </summary>
    public class ArtEntry
    {
        #region Variables
        private int index;
        private string name;
        private int width;
        private int height;
        #endregion

        #region Properties

        /// <summary>
        /// The land id, or the static id counted from 0 (not from 0x4000).
        /// </summary>
        public int Index
        {
            get { return this.index; }
        }

        public string Name
        {
            get { return this.name; }
        }

        public int Width
        {
            get { return this.width; }
        }

        public int Height
        {
            get { return this.height; }
        }

        #endregion

        internal ArtEntry(int index, string name, int width, int height)
        {
            this.index = index;
            this.name = name;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return this.name;
        }

        /// <summary>
        /// "ID" gives the id in hex before the name, e.g. "0x0E7F barrel".
        /// </summary>
        public string ToString(string format)
        {
            // The check is exact and case-sensitive, and any other format falls back to the name
            // alone; for example, index 5 named "x" gives "0x0005 x".
            if (format == "ID")
                return string.Format("0x{0:X4} {1}", this.index, this.name);

            return this.ToString();
        }
    }
}
