/*
 * Reads a table of 12-byte index records, each holding a data offset, a length and an extra value,
 * opens the matching data file, then lays this file number's patch records over the table. Seek
 * turns a record number into a stream positioned at that record's offset and hands back its length
 * and extra value. It returns null for a record outside the table, one with a negative offset, or
 * one with no data file open. Each returned stream is shared, so every call moves its position.
 */
using System;
using System.IO;

using Genesis.Ultima;

namespace Genesis.Ultima
{
	public class FileIndex
	{
		private Entry3D[] m_Index;
		private Stream m_Stream;

		public Entry3D[] Index{ get{ return m_Index; } }
		public Stream Stream{ get{ return m_Stream; } }

		public Stream Seek( int index, out int length, out int extra, out bool patched )
		{
			if ( index < 0 || index >= m_Index.Length )
			{
				length = extra = 0;
				patched = false;
				return null;
			}

			Entry3D e = m_Index[index];
			int lookup = e.lookup;

			if ( lookup < 0 )
			{
				length = extra = 0;
				patched = false;
				return null;
			}

			// The high bit marks a patched record, so a stored length of 0x8000012C reads as 300
			// with patched set to true.
			length = e.length & 0x7FFFFFFF;
            extra = e.extra;

			if ( (e.length & int.MinValue) != 0 )
			{
				patched = true;
				Verdata.Stream.Seek( lookup, SeekOrigin.Begin );
				return Verdata.Stream;
			}
			else
			{
				if ( m_Stream == null )
				{
					length = extra = 0;
					patched = false;
					return null;
				}

				patched = false;
				m_Stream.Seek( lookup, SeekOrigin.Begin );
				return m_Stream;
			}
		}

		public FileIndex( string idxFile, string mulFile, int length, int file )
		{
			m_Index = new Entry3D[length];

			string idxPath = FileManager.Manager[idxFile];
			string mulPath = FileManager.Manager[mulFile];

			if ( idxPath != null && mulPath != null )
			{
				using( FileStream index = new FileStream( idxPath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
				{
					BinaryReader bin = new BinaryReader( index );

					m_Stream = new FileStream( mulPath, FileMode.Open, FileAccess.Read, FileShare.Read );

					int count = (int)(index.Length / 12);

					for ( int i = 0; i < count && i < length; ++i )
					{	
                        m_Index[i].lookup = bin.ReadInt32();
                        m_Index[i].length = bin.ReadInt32();
                        m_Index[i].extra = bin.ReadInt32();
					}

					// Records beyond the end of the index file get -1, which Seek treats as
					// missing; a 120-byte index with length 12 fills records 10 and 11 this way.
					for ( int i = count; i < length; ++i )
					{	
                        m_Index[i].lookup = -1;
                        m_Index[i].length = -1;
                        m_Index[i].extra = -1;
                    }
				}
			}

			foreach ( Entry5D patch in Verdata.Patches )
			{
				if ( patch.file != file )
					continue;

				int idx = patch.index;

				if ( idx < 0 || idx >= length )
					continue;

                m_Index[idx].lookup = patch.lookup;
                m_Index[idx].length = patch.length | int.MinValue;
                m_Index[idx].extra = patch.extra;
			}
		}
	}
}
