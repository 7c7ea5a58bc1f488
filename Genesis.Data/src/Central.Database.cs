using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Genesis
{
    /// <summary>
    /// The palettes and importer the program builds from the user's database.
    /// </summary>
    public static partial class Central
    {
        #region Methods

        /// <summary>
        /// An 8-bit palette whose entry i is the colour of terrain i.
        /// </summary>
        public static ColorPalette GetTerrainPalette()
        {
            ColorPalette palette = NewPalette();

            foreach (TerrainMap map in Terrains.Load(Manager.G2DB).TerrainList)
            {
                palette.Entries[map.ID] = map.Color.ToColor();
            }

            return palette;
        }

        /// <summary>
        /// An 8-bit palette whose entry i is the colour of altitude i.
        /// </summary>
        public static ColorPalette GetAltitudePalette()
        {
            ColorPalette palette = NewPalette();

            foreach (Altitude altitude in Altitudes.Load(Manager.G2DB).AltitudeList)
            {
                palette.Entries[altitude.ID] = altitude.Color.ToColor();
            }

            return palette;
        }

        private static ColorPalette NewPalette()
        {
            using (Bitmap bitmap = new Bitmap(1, 1, PixelFormat.Format8bppIndexed))
            {
                return bitmap.Palette;
            }
        }

        /// <summary>
        /// A bitmap importer with the templates of the importer folder (writing the default
        /// template there when missing).
        /// </summary>
        public static BmpImporter LoadBmpImporter()
        {
            BmpImporter importer = new BmpImporter();
            importer.LoadImporters();
            return importer;
        }

        #endregion
    }
}
