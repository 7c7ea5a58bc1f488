/*
 * On first use of the type, opens verdata.mul through FileManager and reads a count followed by
 * that many records of five little-endian Int32 values into Patches. The stream stays open for
 * later reads. When the file path is null, Patches is empty and Stream is Stream.Null, so callers
 * need no null checks.
 */
using System.IO;

namespace Genesis.Ultima
{
    public class Verdata
    {
        private static Entry5D[] m_Patches;
        private static Stream m_Stream;

        public static Stream Stream
        {
            get
            {
                return m_Stream;
            }
        }

        public static Entry5D[] Patches
        {
            get
            {
                return m_Patches;
            }
        }

        static Verdata()
        {
            string filePath = FileManager.Manager["verdata.mul"];

            if (filePath == null)
            {
                m_Patches = new Entry5D[0];
                m_Stream = Stream.Null;
                return;
            }

            m_Stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);

            // The reader is never disposed, since disposing it would close m_Stream, which Stream
            // keeps exposing.
            BinaryReader bin = new BinaryReader(m_Stream);

            m_Patches = new Entry5D[bin.ReadInt32()];
            for (int i = 0; i < m_Patches.Length; ++i)
            {
                m_Patches[i].file = bin.ReadInt32();
                m_Patches[i].index = bin.ReadInt32();
                m_Patches[i].lookup = bin.ReadInt32();
                m_Patches[i].length = bin.ReadInt32();
                m_Patches[i].extra = bin.ReadInt32();
            }
        }
    }
}
