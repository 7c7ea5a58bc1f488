using System;
using System.Drawing;
using System.IO;

namespace Genesis
{
    /// <summary>
    /// A named colour of a Photoshop swatch (.aco) file: altitudes are named with their Z.
    /// </summary>
    public sealed class RGBText
    {
        #region Variables

        private Color color;
        private string name;
        private short z;

        #endregion

        #region Methods

        public static RGBText Set(Color color, string name, short z)
        {
            RGBText text = new RGBText();
            text.color = color;
            text.name = name;
            text.z = z;
            return text;
        }

        /// <summary>
        /// The colour as a version 1 entry: colour space 0 (RGB), then red, green, blue scaled to
        /// 16 bits and an unused fourth value, each big-endian.
        /// </summary>
        public void SaveACO(BinaryWriter writer)
        {
            WriteUInt16(writer, 0);
            WriteUInt16(writer, (ushort)(this.color.R * 257));
            WriteUInt16(writer, (ushort)(this.color.G * 257));
            WriteUInt16(writer, (ushort)(this.color.B * 257));
            WriteUInt16(writer, 0);
        }

        /// <summary>
        /// The colour as a version 2 entry: the version 1 entry, then the name as a 32-bit count
        /// of UTF-16 characters (the terminating zero included) and the big-endian characters.
        /// </summary>
        public void SaveACOText(BinaryWriter writer, RGBType type)
        {
            string text = type == RGBType.Altitude ? String.Format("{0} {1}", this.name, this.z) : this.name;

            this.SaveACO(writer);
            WriteUInt16(writer, (ushort)((text.Length + 1) >> 16));
            WriteUInt16(writer, (ushort)(text.Length + 1));

            foreach (char c in text)
            {
                WriteUInt16(writer, c);
            }

            WriteUInt16(writer, 0);
        }

        private static void WriteUInt16(BinaryWriter writer, ushort value)
        {
            writer.Write((byte)(value >> 8));
            writer.Write((byte)value);
        }

        #endregion
    }
}
