using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using Genesis.Properties;

namespace Genesis
{
    /// <summary>
    /// Owns the private font collection, the font data it reads and the font built from it;
    /// Dispose releases them.
    /// </summary>
    public sealed class AdvanceFont : IDisposable
    {
        private Font font;
        private PrivateFontCollection _PFC = new PrivateFontCollection();
        private GCHandle fontData;

        // Creates (adds) and sets our font... 
        public AdvanceFont(float size, FontStyle style)
        {
            byte[] data = Resources.BAUHS93;

            // The collection reads the font from this memory for as long as it is used, so the
            // array stays pinned until Dispose.
            this.fontData = GCHandle.Alloc(data, GCHandleType.Pinned);
            _PFC.AddMemoryFont(
              this.fontData.AddrOfPinnedObject(), data.Length
            );

            // Uses the first family the resource yields; indexing throws if it yields none.
            this.font = new Font(_PFC.Families[0], size, style);
        }

        public void Dispose()
        {
            if (_PFC != null)
            {
                _PFC.Dispose();
                _PFC = null;
            }

            if (this.font != null)
            {
                this.font.Dispose();
                this.font = null;
            }

            if (this.fontData.IsAllocated)
                this.fontData.Free();
        }

        public Font Font { get { return this.font; } }
    }
}
