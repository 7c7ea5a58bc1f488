/*
 * Defines the fixed-layout records for static tiles and their index entries, and moves them
 * between files and memory. StaticCell packs a ushort tile ID, two byte offsets, a signed altitude
 * and a ushort hue into 7 bytes with no padding. That lets a whole array be filled or written by
 * one native kernel32 ReadFile or WriteFile call on the stream's raw handle, while the
 * BinaryReader and BinaryWriter members handle one cell in the same field order. StaticIdx holds
 * three ints and moves one 12-byte index entry the same way. The native calls use the handle's own
 * file position, so callers position the stream before each call.
 */
#region References
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

using InteropInt = System.Int32;
using InteropPtr = System.IntPtr;
using InteropSByte = System.SByte;
using InteropUInt16 = System.UInt16;
using InteropWChar = System.Char;

using System.Xml.Serialization;
#endregion

namespace Genesis
{
    /// <summary>
    /// Pack = 1 with Size = 7 gives 2+1+1+1+2 bytes and no padding; the field order below is the
    /// byte order in the file, so reordering or adding fields changes every read and write.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 7)]
	public struct StaticCell
	{
		#region Structure
		private InteropUInt16 tileID;
		private Byte xOffset;
		private Byte yOffset;
		private SByte altitude;
		private InteropUInt16 hue;
		#endregion
		
		#region API
		[DllImport("kernel32", SetLastError = true)]
        private static extern unsafe bool ReadFile(InteropPtr hFile, void* pBuffer, InteropInt NumberOfBytesToRead, InteropInt* pNumberOfBytesRead, InteropInt Overlapped);
		[DllImport("kernel32", SetLastError = true)]
        private static extern unsafe bool WriteFile(InteropPtr hFile, void* pBuffer, InteropInt NumberOfBytesToWrite, InteropInt* pNumberOfBytesWrite, InteropInt Overlapped);
		#endregion
		
		#region Properties
		[XmlAttribute]
		public InteropUInt16 TileID { get { return tileID; } }
		[XmlAttribute]
		public Byte XOffset { get { return xOffset; } }
		[XmlAttribute]
		public Byte YOffset { get { return yOffset; } }
		[XmlAttribute]
		public SByte Altitude { get { return altitude; } }
		[XmlAttribute]
		public InteropUInt16 Hue { get { return hue; } }
		/// <summary>
		/// Marshal.SizeOf reports the marshalled size, 7 here, which Read and Write multiply by the
		/// element count.
		/// </summary>
		public static Int32 Size
		{
			get
			{
				return Marshal.SizeOf(typeof(StaticCell));
			}
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// Hue is set to 0 because a struct constructor must assign every field before it returns.
		/// </summary>
		public StaticCell(InteropUInt16 tileID, Byte x, Byte y, SByte z)
		{
			this.hue = 0;
            this.tileID = tileID;
			this.xOffset = x;
			this.yOffset = y;
			this.altitude = z;
		}
		public StaticCell(InteropUInt16 tileID, Byte x, Byte y, SByte z, InteropUInt16 hue)
		{
            this.tileID = tileID;
			this.xOffset = x;
			this.yOffset = y;
			this.altitude = z;
			this.hue = hue;
		}

        /// <summary>
        /// Consumes exactly 7 bytes in the same order and little-endian encoding as the native
        /// layout, matching Write(BinaryWriter).
        /// </summary>
        public StaticCell(BinaryReader reader)
        {
            tileID = reader.ReadUInt16();
            xOffset = reader.ReadByte();
            yOffset = reader.ReadByte();
            altitude = reader.ReadSByte();
            hue = reader.ReadUInt16();
        }
		#endregion
		
		#region Methods
		/// <summary>
		/// Reads the staticCell elements as an array of StaticCell Types from a FileStream.
		/// </summary>
		/// <param name="stream"> is the associated UOP FileStream.</param>
		/// <param name="NumberOfStatics">is the amount of statics. Each static has a size of 7 Bytes.</param>
		/// <returns>Returns an array of static Cell. </returns>
		public static unsafe StaticCell[] Read(FileStream stream, Int32 NumberOfStatics)
		{
			StaticCell[] array = new StaticCell[NumberOfStatics];
			
			// Pinning keeps the array in place while the native call fills it; for example, 3
			// statics means a request of 3 * 7 = 21 bytes, and anything but 21 bytes read throws.
			fixed (StaticCell* staticCell = array)
			{
                InteropInt NumberOfBytesRead = 0;
				// Bytes go straight from the file into the pinned array, so the file layout must
				// equal the in-memory layout. A failed or short read throws.
				if (!ReadFile(stream.SafeFileHandle.DangerousGetHandle(), staticCell, (NumberOfStatics * StaticCell.Size), &NumberOfBytesRead, 0) || NumberOfBytesRead != NumberOfStatics * StaticCell.Size)
				{
					throw new IOException("The statics could not be read in full.");
				}
			}
			
			return array;
		}
		
		/// <summary>
		/// Writes the entire StaticCell Array to a FileStream.
		/// </summary>
		public static unsafe bool Write(FileStream stream, StaticCell[] data)
		{
			bool WriteWasSuccesful = false;
			
			fixed (StaticCell* staticCell = data)
			{
                InteropInt NumberOfBytesWrite = 0;
			    // Returns the native call's success flag, which is false when WriteFile fails.
			    WriteWasSuccesful = WriteFile(stream.SafeFileHandle.DangerousGetHandle(), staticCell, (data.Length * StaticCell.Size), &NumberOfBytesWrite, 0);
			}
			
			return WriteWasSuccesful;
		}

        /// <summary>
        /// Writes the 7 bytes field by field in the order the BinaryReader constructor reads them;
        /// the ushort overload writes 2 bytes and the sbyte overload writes 1.
        /// </summary>
        public void Write(BinaryWriter writer)
        {
            writer.Write(tileID);
            writer.Write(xOffset);
            writer.Write(yOffset);
            writer.Write(altitude);
            writer.Write(hue);
        }
		#endregion
	}
	
	/// <summary>
	/// Three ints in the default sequential layout, so Size is 12 and Read and Write move exactly
	/// those 12 bytes in field order.
	/// </summary>
	public struct StaticIdx
	{
		#region API
        [DllImport("kernel32", SetLastError = true)]
        private static extern unsafe bool ReadFile(InteropPtr hFile, void* pBuffer, InteropInt NumberOfBytesToRead, InteropInt* pNumberOfBytesRead, InteropInt Overlapped);
        [DllImport("kernel32", SetLastError = true)]
        private static extern unsafe bool WriteFile(InteropPtr hFile, void* pBuffer, InteropInt NumberOfBytesToWrite, InteropInt* pNumberOfBytesWrite, InteropInt Overlapped);
		#endregion
		
		#region Structure
		private int start;
		private int length;
		private int extra;
		#endregion

		#region Properties
		public Int32 Start { get { return start; } set { start = value; } }
		public Int32 Length { get { return length; } set { length = value; } }
		public Int32 Extra { get { return extra; } set { extra = value; } }
		public static Int32 Size
		{
			get
			{
				return Marshal.SizeOf(typeof(StaticIdx));
			}
		}
		#endregion
		
		#region Constructors
		public StaticIdx(Int32 start, Int32 length, Int32 extra)
		{
			this.start = start;
			this.length = length;
			this.extra = extra;
		}
		#endregion
		
		#region Methods
        public static unsafe StaticIdx Read(FileStream stream)
        {
            // A local that the native call fills; the fixed size of StaticIdx.Size keeps the write
            // inside the struct. A failed or short read throws.
            StaticIdx idx;
            int NumberOfBytesRead = 0;
            StaticIdx* idxPtr = &idx;
            if (!ReadFile(stream.SafeFileHandle.DangerousGetHandle(), idxPtr, StaticIdx.Size, &NumberOfBytesRead, 0) || NumberOfBytesRead != StaticIdx.Size)
            {
                throw new IOException("The index entry could not be read in full.");
            }
            return idx;
        }

        public unsafe bool Write(FileStream stream)
        {
            int NumberOfBytesWrite = 0;
            // The struct is copied into a local so the native call gets the address of a variable
            // that stays in place; the copy's bytes are what get written.
            StaticIdx idx = this;
            StaticIdx* idxPtr = &idx;
            return WriteFile(stream.SafeFileHandle.DangerousGetHandle(), idxPtr, StaticIdx.Size, &NumberOfBytesWrite, 0);
        }
		#endregion
	}
}
