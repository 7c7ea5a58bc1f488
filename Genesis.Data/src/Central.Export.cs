using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Genesis
{
    public static partial class Central
    {
        #region Methods

        /// <summary>
        /// Writes Terrain.bmp into the Photoshop folder: an 8-bit image whose palette is the
        /// terrain palette, showing colour i in cell i of a 16 x 16 grid.
        /// </summary>
        public static void ExportTerrainImageSwatch()
        {
            SaveImageSwatch(GetTerrainPalette(), "Terrain");
        }

        /// <summary>
        /// Writes Altitude.bmp into the Photoshop folder, laid out as the terrain swatch.
        /// </summary>
        public static void ExportAltitudeImageSwatch()
        {
            SaveImageSwatch(GetAltitudePalette(), "Altitude");
        }

        private static void SaveImageSwatch(ColorPalette palette, string name)
        {
            using (Bitmap bitmap = new Bitmap(256, 256, PixelFormat.Format8bppIndexed))
            {
                bitmap.Palette = palette;

                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, 256, 256), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                byte[] row = new byte[256];

                for (int y = 0; y < 256; y++)
                {
                    for (int x = 0; x < 256; x++)
                        row[x] = (byte)((y / 16) * 16 + x / 16);

                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }

                bitmap.UnlockBits(data);
                bitmap.Save(Manager.GetDirectoryPath(ManagerGroup.Photoshop, name + ".bmp"), ImageFormat.Bmp);
            }
        }

        #endregion
    }
}
