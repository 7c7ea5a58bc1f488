using System;
using System.Drawing;
using System.Drawing.Imaging;
using Genesis.Web.Services;

namespace Genesis
{
    /// <summary>
    /// The palettes and importer the program builds from the user's database, and the check for
    /// newer core data.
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

        /// <summary>
        /// True when the service holds newer core data than G2CoreDB; false when it cannot be
        /// asked. The data sets store one below the version they were updated to.
        /// </summary>
        public static bool CheckDatabaseVersion()
        {
            GenesisServiceClient client = new GenesisServiceClient();

            try
            {
                DatabaseVersionResponse versions = client.Request(new DatabaseVersionRequest()) as DatabaseVersionResponse;

                client.Close();

                return versions != null
                    && (versions.Patterns - 1 > XmlGenesis.Load<Patterns>(Manager.G2CoreDB, Manager.G2CoreDB.DefaultGenericPattern).Version
                    || versions.AltitudeTables - 1 > XmlGenesis.Load<AltitudeTable>(Manager.G2CoreDB, Manager.G2CoreDB.DefaultAltitude).Version
                    || versions.AltitudeColors - 1 > XmlGenesis.Load<Altitudes>(Manager.G2CoreDB, "Altitudes").Version);
            }
            catch
            {
                client.Abort();
            }

            return false;
        }

        #endregion
    }
}
