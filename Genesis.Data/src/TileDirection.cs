/*
 * Loads, saves and converts tile directions, which are byte keys with display names, kept per
 * compiler in an XML file named after that compiler with a .TD.xml suffix. TileDirections.Load
 * asks the compiler for defaults when the file is missing, then deserializes the file and
 * registers each entry with Manager. TileDirection values are compared only by key. Conversions
 * from numbers and "0x.." strings look the key up in the current workspace compiler's table.
 */
using Genesis.Ultima;
using System.IO;
using System.Xml.Serialization;
using System;

namespace Genesis
{
    [Serializable]
    public class TileDirections
    {
        private TileDirection[] directions;

        [XmlArrayItem("TileDirection")]
        [XmlArray("Directions")]
        public TileDirection[] Directions
        {
            get { return directions; }
            set { directions = value; }
        }

        public TileDirections()
        {
            directions = new TileDirection[0x00];
        }

        /// <summary>
        /// Load and sync with current directions.
        /// </summary>
        public static void Load(BaseCompiler compiler)
        {
            string path = Manager.GetDirectoryPath(ManagerGroup.Compilers, compiler.Name + ".TD.xml");

            if (!File.Exists(path))
            {
                // The same path is then read below, so the defaults are expected to be in place by
                // the time deserialization runs.
                compiler.DefaultTileDirections();
            }

            TileDirections tiles = Manager.XmlDeserialize<TileDirections>(path);

            // Deserialize and load.
            if (tiles != null)
            {
                // A null result from deserialization registers nothing.
                for (int i = 0; i < tiles.directions.Length; i++)
                    Manager.RegisterTileDirection(compiler, tiles.directions[i]);
            }
        }

        /// <summary>
        /// Save current directions.
        /// </summary>
        public void Save(BaseCompiler compiler)
        {
            string path = Manager.GetDirectoryPath(ManagerGroup.Compilers,
                compiler.Name + ".TD.xml");

            Manager.XmlSerialize<TileDirections>(path, this);
        }
    }

    [Serializable]
    public struct TileDirection : IEquatable<TileDirection>
    {
        private byte key;
        private string name;

        public static TileDirection None
        {
            // This goes through the int conversion and Find, so None returns whatever the current
            // compiler has registered for key 0, or a new entry named "None" if there is none.
            get { return (TileDirection)0x00; }
        }

        /// <summary>
        /// Key of this tile direction.
        /// </summary>
        [XmlAttribute]
        public byte Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Name of this tile direction.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public TileDirection(byte key, string name)
        {
            this.key = key;
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is TileDirection)
            {
                if (((TileDirection)obj).key != key)
                    return false;
            }
            else
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Matches Equals and the operators, which compare keys only; two directions with the
            // same key and different names are equal.
            return key;
        }

        public static bool operator !=(TileDirection l, TileDirection r)
        {
            return (l.key != r.key);
        }

        public static bool operator ==(TileDirection l, TileDirection r)
        {
            return (l.key == r.key);
        }

        public static implicit operator byte(TileDirection td)
        {
            return td.key;
        }

        public static implicit operator string(TileDirection td)
        {
            // Two uppercase hex digits are always written, so key 10 becomes "0x0A", which the
            // string conversion below parses back.
            return "0x" + td.key.ToString("X2");
        }

        private static TileDirection Find(byte key)
        {
            // Every conversion into TileDirection passes through here, so it needs
            // Manager.Settings to have a current workspace with a compiler.
            if (Manager.Settings.CurrentWorkspace.Compiler.TileDirections.ContainsKey(key))
                return Manager.Settings.CurrentWorkspace.Compiler.TileDirections[key];

            return new TileDirection(0x00, "None");
        }

        public static implicit operator TileDirection(string key)
        {
            // The first two characters are dropped as the prefix and the rest is parsed as hex, so
            // "0x0A" gives 10. In the default unchecked context, larger values keep only the low
            // byte, so "0x1FF" gives 255.
            return Find((byte)Convert.ToInt32(key.Remove(0x00, 0x02), 16));
        }

        public static implicit operator TileDirection(int key)
        {
            // The cast keeps the low 8 bits, so 260 becomes key 4.
            return Find((byte)key);
        }

        public static implicit operator TileDirection(short key)
        {
            return Find((byte)key);
        }

        public static implicit operator TileDirection(uint key)
        {
            return Find((byte)key);
        }

        public static implicit operator TileDirection(ushort key)
        {
            return Find((byte)key);
        }

        public static implicit operator TileDirection(byte key)
        {
            return Find(key);
        }

        public bool Equals(TileDirection other)
        {
            if (other.key != this.key)
                return false;

            return true;
        }
    }
}
