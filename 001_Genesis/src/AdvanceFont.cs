using System;
using System.Drawing;
using System.Drawing.Text;
using Genesis.Properties;

namespace Genesis
{
    /// <summary>
    /// Owns the private font collection and the font built from it; Dispose releases both.
    /// </summary>
    public sealed class AdvanceFont : IDisposable
    {
        private Font font;
        private PrivateFontCollection _PFC = new PrivateFontCollection();

        // Creates (adds) and sets our font... 
        public AdvanceFont(float size, FontStyle style)
        {
            byte[] FontData = Resources.BAUHS93;

            unsafe
            {
                // The array is pinned only while AddMemoryFont runs.
                fixed (byte* FontPtr = FontData)
                {
                    _PFC.AddMemoryFont(
                      (IntPtr)FontPtr, FontData.Length
                    );
                }
            }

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
        }

        public Font Font { get { return this.font; } }
    }
}
