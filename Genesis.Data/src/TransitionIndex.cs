/*
 * Reads an index of up to 256 records from the core transitions.idx file, each record a pair of
 * Int32 values giving position and length. It keeps transitions.bin open so that a record can be
 * located by its index. Seek moves the one shared data stream to a record and returns that stream,
 * so each read must finish before the next Seek. Close releases the data file.
 */
namespace Genesis
{
    using System;
    using System.IO;

    public class TransitionIndex
    {
        private TransitionIdx[] indexes;

        private Stream stream;

        public TransitionIdx[] Indexes
        {
            get
            {
                return this.indexes;
            }
        }

        public Stream Stream
        {
            get
            {
                return this.stream;
            }
        }

        public Stream Seek(Int32 index, out Int32 length)
        {
            if (index < 0 || index >= this.indexes.Length)
            {
                length = 0;
                return null;
            }

            TransitionIdx idx = this.indexes[index];
            if (idx.Position < 0)
            {
                length = 0;
                return null;
            }

            // Masks off the top bit of the stored length; for example, 0x80000010 gives 16.
            length = idx.Length & 0x7FFFFFFF;

            if (this.stream == null)
            {
                length = 0;
                return null;
            }
            
            this.stream.Seek(idx.Position, System.IO.SeekOrigin.Begin);

            return this.stream;
        }

        public void Close()
        {
            if (this.stream != null)
            {
                this.stream.Close();
            }
        }

        public TransitionIndex()
        {
            this.indexes = new TransitionIdx[256];

            String dataFile = Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.bin");
            String indexFile = Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.idx");

            // When either path is null, no file is opened and the stream stays null, so Seek never
            // returns a stream.
            if (indexFile != null)
            {
                if (dataFile != null)
                {
                    using (FileStream ifs = new FileStream(indexFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        BinaryReader indexReader = new BinaryReader(ifs);

                        this.stream = new FileStream(dataFile, FileMode.Open, FileAccess.Read, FileShare.Read);

                        // Each record is 8 bytes, so an 800-byte index gives 100 records. Slots
                        // past the file's records are set to -1 so that Seek treats them as
                        // missing, and records beyond 256 are not read.
                        Int32 count = (Int32)(ifs.Length / 8L);
                        for (Int32 i = 0; i < count && i < 256; i++)
                        {
                            this.indexes[i].Position = indexReader.ReadInt32();
                            this.indexes[i].Length = indexReader.ReadInt32();
                        }
                        for (Int32 i = count; i < 256; ++i)
                        {
                            this.indexes[i].Position = -1;
                            this.indexes[i].Length = -1;
                        }
                    }
                }
            }
        }
    }
}
