/*
 * RGB keeps a colour as three bytes and converts it to and from Color and to and from a three-byte
 * binary record in red, green, blue order. HashKey holds a private copy of a byte array, such as
 * the terrain IDs that Pattern.ConvertToHash gathers. It compares by content, so two keys with the
 * same bytes find the same dictionary entry. Its binary record is an Int32 length followed by the
 * bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace Genesis
{
    /// <summary>
    /// A colour without alpha, stored as three bytes R, G, B.
    /// </summary>
    [Serializable]
    public struct RGB : IRGB
    {
        private byte red;
        private byte green;
        private byte blue;

        [XmlAttribute]
        public byte Red
        {
            get { return this.red; }
            set { this.red = value; }
        }

        [XmlAttribute]
        public byte Green
        {
            get { return this.green; }
            set { this.green = value; }
        }

        [XmlAttribute]
        public byte Blue
        {
            get { return this.blue; }
            set { this.blue = value; }
        }

        public static RGB Set(byte red, byte green, byte blue)
        {
            RGB rgb = new RGB();
            rgb.red = red;
            rgb.green = green;
            rgb.blue = blue;
            return rgb;
        }

        public static RGB Set(Color color)
        {
            return Set(color.R, color.G, color.B);
        }

        public Color ToColor()
        {
            // The three-argument FromArgb gives an opaque colour with alpha 255.
            return Color.FromArgb(this.red, this.green, this.blue);
        }

        public static RGB Read(BinaryReader reader)
        {
            // C# evaluates arguments left to right, so the bytes are read in the order Write
            // writes them.
            return Set(reader.ReadByte(), reader.ReadByte(), reader.ReadByte());
        }

        public void Write(BinaryWriter writer)
        {
            writer.Write(this.red);
            writer.Write(this.green);
            writer.Write(this.blue);
        }
    }

    /// <summary>
    /// A key made of a sequence of bytes (terrain IDs); keys with the same bytes are equal.
    /// </summary>
    public sealed class HashKey : IEquatable<HashKey>
    {
        private byte[] hash;

        public static HashKey SetHash(byte[] data)
        {
            HashKey key = new HashKey();
            // The copy keeps later changes to the caller's array from altering the key or its hash
            // code.
            key.hash = (byte[])data.Clone();
            return key;
        }

        public static HashKey Read(BinaryReader reader)
        {
            return SetHash(reader.ReadBytes(reader.ReadInt32()));
        }

        public void Write(BinaryWriter writer)
        {
            writer.Write(this.hash.Length);
            writer.Write(this.hash);
        }

        public bool Equals(HashKey other)
        {
            // Keys of different lengths are never equal, so a 9-cell pattern key never matches a
            // 21-cell one.
            if (other == null || other.hash.Length != this.hash.Length)
                return false;

            for (int i = 0; i < this.hash.Length; i++)
            {
                if (other.hash[i] != this.hash[i])
                    return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as HashKey);
        }

        public override int GetHashCode()
        {
            int code = 17;

            for (int i = 0; i < this.hash.Length; i++)
            {
                // Equal bytes give equal codes. For example, bytes {1, 2} give 17*31+1 = 528, then
                // 528*31+2 = 16370. Long keys overflow, which wraps under the default unchecked
                // arithmetic.
                code = code * 31 + this.hash[i];
            }

            return code;
        }
    }
}
