/*
 * Holds one compiled terrain, made of its byte ID, name, color and the transitions built for it,
 * and reads or writes that record in a binary stream. The BinaryReader constructor mirrors Write
 * field by field and hands each Transition its owning terrain along with the reader, so changing
 * the order in one place breaks the other.
 */
namespace Genesis
{
    using System;
    using System.IO;
    
    /// <summary>
    /// Compiled terrain output; the binary layout is an Int32 marker, id, name, color, transition
    /// count, then each transition.
    /// </summary>
    public sealed class Terrain
    {
        private Byte id;

        private String name;

        private RGB color;

        private Transition[] transitions;

        public Byte ID
        {
            get
            {
                return this.id;
            }
        }

        public RGB RGB
        {
            get
            {
                return this.color;
            }
        }

        public String Name
        {
            get
            {
                return this.name;
            }
        }

        public Transition[] Transitions
        {
            get
            {
                return this.transitions;
            }
            set
            {
                this.transitions = value;
            }
        }

        /// <summary>
        /// Hashes a one-byte array holding only the ID. For example, ID 0x0A hashes the bytes
        /// {0x0A}.
        /// </summary>
        public HashKey SingleHashKey
        {
            get
            {
                return HashKey.SetHash(new Byte[1] { this.id });
            }
        }

        /// <summary>
        /// Formats the ID as two uppercase hex digits, for example 10 gives "0A". ToString uses it.
        /// </summary>
        public String HexID()
        {
            return String.Format("{0:X2}", this.id);
        }

        public override String ToString()
        {
            return String.Format("Terrain: {0} {1}", this.name, this.HexID());
        }

        public Terrain(Byte id, String name, RGB color)
        {
            this.id = id;
            this.name = name;
            this.color = color;
            // Starts with an empty array so Write can read Length before any transitions are
            // assigned.
            this.transitions = new Transition[0];
        }

        public Terrain(BinaryReader reader)
        {
            // A negative marker means no terrain follows, leaving every field unset and
            // transitions null.
            Int32 check = reader.ReadInt32();

            if (check >= 0)
            {
                this.id = reader.ReadByte();
                this.name = reader.ReadString();
                this.color = Genesis.RGB.Read(reader);

                Int32 count = reader.ReadInt32();
                // The count comes straight from the stream, and a negative value makes this
                // allocation throw.
                this.transitions = new Transition[count];

                for (Int32 i = 0; i < count; i++)
                {
                    this.transitions[i] = new Transition(this, reader);
                }
            }
        }

        public void Write(BinaryWriter writer)
        {
            // Always writes 0 as the marker, so the reader takes the full-record branch.
            writer.Write(0);
            writer.Write(this.id);
            writer.Write(this.name);

            // The color's byte layout is set by RGB.Write and must match RGB.Read in the reading
            // constructor.
            this.color.Write(writer);

            writer.Write(this.transitions.Length);
            for (Int32 i = 0; i < this.transitions.Length; i++)
            {
                this.transitions[i].Write(writer);
            }
        }
    }
}
