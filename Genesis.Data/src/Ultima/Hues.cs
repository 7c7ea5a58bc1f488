using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Genesis.Ultima
{
    /// <summary>
    /// The hues of hues.mul: blocks of a 4-byte header and 8 hues, each hue 32 ARGB1555 colours,
    /// a table start and end colour and a 20-byte name (88 bytes).
    /// </summary>
    public class Hues
    {
        #region Variables
        private static Hues current;
        private Hue[] list;
        #endregion

        #region Properties

        /// <summary>
        /// The hues ApplyHue.ApplyHueTo reads: the last ones loaded with makeCurrent.
        /// </summary>
        internal static Hues Current
        {
            get { return Hues.current; }
        }

        /// <summary>
        /// Zero-based; null past the end of the file or when there is no file.
        /// </summary>
        public Hue this[int index]
        {
            get { return index >= 0 && index < this.list.Length ? this.list[index] : null; }
        }

        #endregion

        /// <summary>
        /// path may be null (no hues.mul): the list is then empty. makeCurrent makes these the hues
        /// ApplyHue.ApplyHueTo applies.
        /// </summary>
        public Hues(string path, bool makeCurrent)
        {
            this.list = new Hue[0];

            if (path != null)
            {
                using (BinaryReader bin = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)))
                {
                    int blocks = (int)(bin.BaseStream.Length / (4 + 8 * 88));

                    this.list = new Hue[blocks * 8];

                    for (int i = 0; i < this.list.Length; i++)
                    {
                        if ((i & 7) == 0)
                            bin.ReadInt32();

                        this.list[i] = new Hue(i, bin);
                    }
                }
            }

            if (makeCurrent)
                Hues.current = this;
        }
    }

    public class Hue
    {
        #region Variables
        private int index;
        private int[] colors;
        #endregion

        #region Properties

        public int Index
        {
            get { return this.index; }
        }

        /// <summary>
        /// The 32 shades, darkest first, as 32 bpp ARGB.
        /// </summary>
        internal int[] Colors
        {
            get { return this.colors; }
        }

        #endregion

        /// <summary>
        /// A stand-in for a hue missing from the file: 32 black shades.
        /// </summary>
        public Hue(int index)
        {
            this.index = index;
            this.colors = new int[32];

            for (int i = 0; i < 32; i++)
                this.colors[i] = Art.ToArgb(0x8000);
        }

        internal Hue(int index, BinaryReader bin)
            : this(index)
        {
            for (int i = 0; i < 32; i++)
                this.colors[i] = Art.ToArgb(bin.ReadUInt16() | 0x8000);

            // Table start and end colours, then the name.
            bin.ReadBytes(2 + 2 + 20);
        }

        /// <summary>
        /// Paints the 32 shades side by side across rect, darkest on the left.
        /// </summary>
        public void GetSpectrum(Graphics g, Rectangle rect)
        {
            for (int i = 0; i < 32; i++)
            {
                int left = rect.X + rect.Width * i / 32;
                int right = rect.X + rect.Width * (i + 1) / 32;

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(this.colors[i])))
                {
                    g.FillRectangle(brush, left, rect.Y, right - left, rect.Height);
                }
            }
        }
    }

    /// <summary>
    /// Recolours a bitmap with 32 shades: each opaque pixel takes the shade its red channel
    /// (0..31) picks, as the client hues art.
    /// </summary>
    public class ApplyHue
    {
        #region Variables
        private int[] colors;
        #endregion

        /// <summary>
        /// Shades from black up to color, for highlight colours that are no hue of the file.
        /// </summary>
        public ApplyHue(Color color)
        {
            this.colors = new int[32];

            for (int i = 0; i < 32; i++)
                this.colors[i] = Color.FromArgb(color.R * i / 31, color.G * i / 31, color.B * i / 31).ToArgb();
        }

        private ApplyHue(Hue hue)
        {
            this.colors = hue.Colors;
        }

        /// <summary>
        /// onlyHueGrayPixels leaves coloured pixels (red, green and blue not all equal) as they are.
        /// </summary>
        public void ApplyTo(Bitmap bmp, bool onlyHueGrayPixels)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int[] pixels = new int[bmp.Width * bmp.Height];

            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);

            for (int i = 0; i < pixels.Length; i++)
            {
                int c = pixels[i];

                if (((c >> 24) & 0xFF) == 0)
                    continue;

                int r = (c >> 19) & 0x1F;
                int g = (c >> 11) & 0x1F;
                int b = (c >> 3) & 0x1F;

                if (!onlyHueGrayPixels || (r == g && g == b))
                    pixels[i] = this.colors[r];
            }

            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bmp.UnlockBits(data);
        }

        /// <summary>
        /// Applies the hue at zeroBasedHue of the current Hues; leaves the bitmap as it is when
        /// no hues are loaded or the hue is absent.
        /// </summary>
        public static void ApplyHueTo(int zeroBasedHue, Bitmap bmp, bool onlyHueGrayPixels)
        {
            Hue hue = Hues.Current == null ? null : Hues.Current[zeroBasedHue];

            if (hue != null)
                new ApplyHue(hue).ApplyTo(bmp, onlyHueGrayPixels);
        }
    }
}
