using System;
using System.IO;
using System.Text;

namespace Genesis.Ultima
{
    /// <summary>
    /// tiledata.mul in its layout before High Seas (32-bit flags): 512 land blocks, then item
    /// blocks to the end of the file; each block is a 4-byte header and 32 entries. A land entry
    /// is flags, texture and a 20-byte name (26 bytes); an item entry is flags, weight, quality,
    /// misc, unknown, quantity, animation, unknown, hue, stacking offset, value, height and a
    /// 20-byte name (37 bytes).
    /// </summary>
    public static class TileData
    {
        #region Variables
        private static string[] landNames;
        private static ItemData[] itemTable;
        #endregion

        #region Properties

        public static ItemData[] ItemTable
        {
            get { return TileData.itemTable; }
        }

        #endregion

        static TileData()
        {
            TileData.landNames = new string[Art.LandCount];
            TileData.itemTable = new ItemData[0];

            string path = FileManager.Manager["tiledata.mul"];

            if (path == null)
                return;

            using (BinaryReader bin = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                for (int i = 0; i < Art.LandCount; i++)
                {
                    if ((i & 0x1F) == 0)
                        bin.ReadInt32();

                    bin.ReadBytes(4 + 2);
                    TileData.landNames[i] = TileData.ReadName(bin);
                }

                TileData.itemTable = new ItemData[(bin.BaseStream.Length - bin.BaseStream.Position) / (4 + 32 * 37) * 32];

                for (int i = 0; i < TileData.itemTable.Length; i++)
                {
                    if ((i & 0x1F) == 0)
                        bin.ReadInt32();

                    TileData.itemTable[i] = new ItemData(bin);
                }
            }
        }

        #region Methods

        internal static string LandName(int index)
        {
            return TileData.landNames[index] ?? "";
        }

        internal static string ItemName(int index)
        {
            return index < TileData.itemTable.Length ? TileData.itemTable[index].Name : "";
        }

        /// <summary>
        /// A 20-byte ASCII name, ended by the first zero byte.
        /// </summary>
        internal static string ReadName(BinaryReader bin)
        {
            byte[] bytes = bin.ReadBytes(20);
            int length = Array.IndexOf(bytes, (byte)0);

            return Encoding.ASCII.GetString(bytes, 0, length < 0 ? bytes.Length : length);
        }

        #endregion
    }

    public struct ItemData
    {
        #region Variables
        /// <summary>
        /// The tile flag of walkable slopes such as stairs: only half their height counts.
        /// </summary>
        private const int Bridge = 0x400;

        private int flags;
        private int height;
        private string name;
        #endregion

        #region Properties

        public string Name
        {
            get { return this.name; }
        }

        public int CalcHeight
        {
            get { return (this.flags & ItemData.Bridge) != 0 ? this.height / 2 : this.height; }
        }

        #endregion

        internal ItemData(BinaryReader bin)
        {
            this.flags = bin.ReadInt32();
            // Weight, quality, misc, unknown, quantity, animation, unknown, hue, stacking offset
            // and value come before the height.
            bin.ReadBytes(1 + 1 + 2 + 1 + 1 + 2 + 1 + 1 + 1 + 1);
            this.height = bin.ReadByte();
            this.name = TileData.ReadName(bin);
        }
    }
}
