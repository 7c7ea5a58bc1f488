// Stand-in for the game client's install, which is not on this machine: writes a small game
// folder (artidx.mul, art.mul, verdata.mul, hues.mul, tiledata.mul) in the client's own file
// formats, holding the few land tiles, statics, hues and names listed below.
//
//   mono GameFiles.exe <folder>
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace GameFiles
{
    /// <summary>
    /// A land tile or static of the stand-in folder: its id, tiledata name, art size and the one
    /// colour its pixels have (ARGB1555 without the alpha bit).
    /// </summary>
    public class Tile
    {
        public readonly int Id;
        public readonly string Name;
        public readonly int Width;
        public readonly int Height;
        public readonly int Color555;

        public Tile(int id, string name, int width, int height, int r, int g, int b)
        {
            this.Id = id;
            this.Name = name;
            this.Width = width;
            this.Height = height;
            this.Color555 = (r << 10) | (g << 5) | b;
        }

        public Color Color
        {
            get { return GameFolder.ToColor(this.Color555); }
        }
    }

    public static class GameFolder
    {
        #region Contents

        public static readonly Tile[] Lands =
        {
            new Tile(0x0002, "void", 44, 44, 4, 4, 4),
            new Tile(0x0003, "grass", 44, 44, 6, 20, 4),
            new Tile(0x0071, "dirt", 44, 44, 18, 12, 6),
            new Tile(0x00A8, "water", 44, 44, 2, 8, 24),
            new Tile(0x0220, "rock", 44, 44, 16, 16, 16),
        };

        /// <summary>
        /// The land tile whose art.mul entry is black and whose real art comes from verdata.mul.
        /// </summary>
        private const int PatchedLand = 0x00A8;

        /// <summary>
        /// Each line is two runs with a transparent gap at x = Width / 2 - 1 and Width / 2.
        /// </summary>
        public static readonly Tile[] Statics =
        {
            new Tile(0x0001, "stone wall", 44, 64, 16, 16, 16),
            new Tile(0x0753, "stairs", 44, 30, 20, 14, 8),
            new Tile(0x0CCA, "tree", 30, 80, 4, 16, 4),
            new Tile(0x0E7F, "barrel", 20, 24, 18, 10, 4),
        };

        /// <summary>
        /// The brightest shade of each hue (5 bits a channel); shade i is i / 31 of it.
        /// </summary>
        private static readonly int[][] hues =
        {
            new int[] { 31, 0, 0 },
            new int[] { 31, 16, 0 },
            new int[] { 31, 31, 0 },
            new int[] { 0, 31, 0 },
            new int[] { 0, 31, 31 },
            new int[] { 0, 0, 31 },
            new int[] { 24, 0, 31 },
            new int[] { 31, 31, 31 },
        };

        public static int HueCount
        {
            get { return GameFolder.hues.Length; }
        }

        public static Color HueColor(int hue, int shade)
        {
            return GameFolder.ToColor(GameFolder.Shade(hue, shade));
        }

        #endregion

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: GameFiles <folder>");
                return 1;
            }

            GameFolder.Write(args[0]);
            Console.WriteLine(Path.GetFullPath(args[0]));
            return 0;
        }

        public static void Write(string folder)
        {
            Directory.CreateDirectory(folder);
            GameFolder.WriteArt(folder);
            GameFolder.WriteHues(folder);
            GameFolder.WriteTileData(folder);
        }

        #region Art

        /// <summary>
        /// artidx.mul: 12 bytes an entry (lookup, length, extra), -1 for absent entries; land
        /// tiles are entries 0..0x3FFF, statics follow. verdata.mul: a count, 20-byte patches
        /// (file, index, lookup, length, extra), then their data; art is file 4.
        /// </summary>
        private static void WriteArt(string folder)
        {
            int count = 0x4000 + GameFolder.Statics[GameFolder.Statics.Length - 1].Id + 1;
            int[] lookup = new int[count];
            int[] length = new int[count];

            for (int i = 0; i < count; i++)
                lookup[i] = length[i] = -1;

            using (BinaryWriter art = new BinaryWriter(File.Create(Path.Combine(folder, "art.mul"))))
            {
                foreach (Tile land in GameFolder.Lands)
                {
                    lookup[land.Id] = (int)art.BaseStream.Position;
                    GameFolder.WriteLand(art, land.Id == GameFolder.PatchedLand ? 0 : land.Color555);
                    length[land.Id] = (int)art.BaseStream.Position - lookup[land.Id];
                }

                foreach (Tile item in GameFolder.Statics)
                {
                    lookup[0x4000 + item.Id] = (int)art.BaseStream.Position;
                    GameFolder.WriteStatic(art, item);
                    length[0x4000 + item.Id] = (int)art.BaseStream.Position - lookup[0x4000 + item.Id];
                }
            }

            using (BinaryWriter idx = new BinaryWriter(File.Create(Path.Combine(folder, "artidx.mul"))))
            {
                for (int i = 0; i < count; i++)
                {
                    idx.Write(lookup[i]);
                    idx.Write(length[i]);
                    idx.Write(-1);
                }
            }

            using (BinaryWriter verdata = new BinaryWriter(File.Create(Path.Combine(folder, "verdata.mul"))))
            {
                Tile land = Array.Find(GameFolder.Lands, t => t.Id == GameFolder.PatchedLand);

                verdata.Write(1);
                verdata.Write(4);
                verdata.Write(land.Id);
                verdata.Write(4 + 20);
                verdata.Write(1012 * 2);
                verdata.Write(0);
                GameFolder.WriteLand(verdata, land.Color555);
            }
        }

        /// <summary>
        /// 44 rows of 2, 4 .. 44, 44 .. 4, 2 pixels: the diamond of a land tile.
        /// </summary>
        private static void WriteLand(BinaryWriter w, int color)
        {
            for (int i = 0; i < 1012; i++)
                w.Write((ushort)color);
        }

        /// <summary>
        /// A header, width, height, one offset per line (in 16-bit words from the end of the
        /// offsets), then per line runs of (gap, length, pixels) ended by (0, 0).
        /// </summary>
        private static void WriteStatic(BinaryWriter w, Tile item)
        {
            int left = item.Width / 2 - 1;
            int right = item.Width - item.Width / 2 - 1;

            w.Write(0);
            w.Write((ushort)item.Width);
            w.Write((ushort)item.Height);

            for (int y = 0; y < item.Height; y++)
                w.Write((ushort)(y * (item.Width + 4)));

            for (int y = 0; y < item.Height; y++)
            {
                GameFolder.WriteRun(w, 0, left, item.Color555);
                GameFolder.WriteRun(w, 2, right, item.Color555);
                GameFolder.WriteRun(w, 0, 0, 0);
            }
        }

        private static void WriteRun(BinaryWriter w, int gap, int run, int color)
        {
            w.Write((ushort)gap);
            w.Write((ushort)run);

            for (int i = 0; i < run; i++)
                w.Write((ushort)color);
        }

        #endregion

        #region Hues and tiledata

        /// <summary>
        /// Blocks of a header and 8 hues; a hue is 32 colours, table start and end, a 20-byte name.
        /// </summary>
        private static void WriteHues(string folder)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(folder, "hues.mul"))))
            {
                for (int hue = 0; hue < GameFolder.HueCount; hue++)
                {
                    if ((hue & 7) == 0)
                        w.Write(0);

                    for (int shade = 0; shade < 32; shade++)
                        w.Write((ushort)GameFolder.Shade(hue, shade));

                    w.Write((ushort)GameFolder.Shade(hue, 0));
                    w.Write((ushort)GameFolder.Shade(hue, 31));
                    GameFolder.WriteName(w, "hue " + hue);
                }
            }
        }

        /// <summary>
        /// The layout before High Seas: 512 land blocks and 512 item blocks, each a header and 32
        /// entries; land: flags, texture, name (26 bytes); item: flags, weight, quality, misc,
        /// unknown, quantity, animation, unknown, hue, stacking offset, value, height, name (37).
        /// </summary>
        private static void WriteTileData(string folder)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(folder, "tiledata.mul"))))
            {
                for (int i = 0; i < 0x4000; i++)
                {
                    if ((i & 0x1F) == 0)
                        w.Write(0);

                    Tile land = Array.Find(GameFolder.Lands, t => t.Id == i);

                    w.Write(0);
                    w.Write((short)0);
                    GameFolder.WriteName(w, land == null ? "" : land.Name);
                }

                for (int i = 0; i < 0x4000; i++)
                {
                    if ((i & 0x1F) == 0)
                        w.Write(0);

                    Tile item = Array.Find(GameFolder.Statics, t => t.Id == i);

                    // Only the height (a quarter of the art's) and the name are filled in.
                    w.Write(0);
                    w.Write(new byte[12]);
                    w.Write((byte)(item == null ? 0 : item.Height / 4));
                    GameFolder.WriteName(w, item == null ? "" : item.Name);
                }
            }
        }

        private static void WriteName(BinaryWriter w, string name)
        {
            byte[] bytes = new byte[20];

            Encoding.ASCII.GetBytes(name, 0, name.Length, bytes, 0);
            w.Write(bytes);
        }

        #endregion

        #region Colours

        private static int Shade(int hue, int shade)
        {
            int[] c = GameFolder.hues[hue];

            return ((c[0] * shade / 31) << 10) | ((c[1] * shade / 31) << 5) | (c[2] * shade / 31);
        }

        /// <summary>
        /// An opaque colour with each 5-bit channel widened to 8 bits, as the client shows it.
        /// </summary>
        internal static Color ToColor(int color555)
        {
            Func<int, int> widen = v => (v << 3) | (v >> 2);

            return Color.FromArgb(widen((color555 >> 10) & 0x1F), widen((color555 >> 5) & 0x1F), widen(color555 & 0x1F));
        }

        #endregion
    }
}
