/*
 * Loads XML import definitions that map RGB colors to terrain and altitude IDs, and uses them to
 * turn one or two bitmaps into a pair of 8-bit indexed map images. BmpImporter.Import checks the
 * chosen definition's expected files against the given paths and decodes them. It then runs three
 * steps in order. LoadImages copies each bitmap's raw pixels and palette into the shared
 * BmpImporterEventArgs.Data dictionary; ConvertImage matches every pixel's color to a ColorEntry
 * and writes terrain and altitude ID arrays back into Data; MakeG2Map writes those arrays out as
 * Terrain.bmp and Altitude.bmp and registers the map. The importer's width and height fields carry
 * the image size from one step to the next, and progress is reported per step and against an
 * overall total taken from Length.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;

namespace Genesis
{
    /// <summary>
    /// One color-to-ID rule of an import definition: a pixel whose red, green and blue equal this
    /// entry's values gets ID in the terrain array when TargetType is 0, or in the altitude array
    /// when it is 1.
    /// </summary>
    [Serializable]
    public class ColorEntry : IEquatable<ColorEntry>
    {
        private String             name;
        private Byte               genesisID   = 0;
        private Byte               red         = 0;
        private Byte               green       = 0;
        private Byte               blue        = 0;
        /// <summary>
        /// Six hexadecimal digits in RRGGBB order; FromPackedValue copies them over red, green and
        /// blue only when the string has exactly that length, otherwise the R, G and B attributes
        /// stand.
        /// </summary>
        private String             packedvalue = null;
        /// <summary>
        /// ConvertImage writes IDs only for target types 0 and 1, so an entry with any other value
        /// never affects the output.
        /// </summary>
        private Int32              targetType;

        [XmlAttribute("ID")]
        public Byte ID
        {
            get
            {
                return genesisID;
            }
            set
            {
                this.genesisID = value;
            }
        }

        [XmlAttribute("R")]
        public Byte Red
        {
            get
            {
                return red;
            }
            set
            {
                this.red = value;
            }
        }

        [XmlAttribute("G")]
        public Byte Green
        {
            get
            {
                return green;
            }
            set
            {
                this.green = value;
            }
        }

        [XmlAttribute("B")]
        public Byte Blue
        {
            get
            {
                return blue;
            }
            set
            {
                this.blue = value;
            }
        }

        [XmlAttribute("PackedValue")]
        public String PackedValue
        {
            get
            {
                return packedvalue;
            }
            set
            {
                this.packedvalue = value;
            }
        }

        [XmlAttribute("TargetType")]
        public Int32 TargetType
        {
            get
            {
                return targetType;
            }
            set
            {
                this.targetType = value;
            }
        }

        [XmlAttribute("Name")]
        public String Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public ColorEntry()
        {
            //do nothing
        }

        /// <summary>
        /// Splits the string into three two-digit hex pairs, for example "FF8000" gives red 255,
        /// green 128 and blue 0. A null string or one of another length leaves the colors
        /// unchanged, and a pair that is not valid hexadecimal makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        public void FromPackedValue()
        {
            if (packedvalue != null && packedvalue.Length == 6)
            {
                red = Convert.ToByte(String.Format("{0}{1}", packedvalue[0], packedvalue[1]), 16);
                green = Convert.ToByte(String.Format("{0}{1}", packedvalue[2], packedvalue[3]), 16);
                blue = Convert.ToByte(String.Format("{0}{1}", packedvalue[4], packedvalue[5]), 16);
            }
        }

        /// <summary>
        /// Every entry returns the same hash, which stays consistent with Equals even though every
        /// field Equals compares can be changed through its setter.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return 0;
        }

        public override String ToString()
        {
            return String.Format("ID:{0} COLOR:({1},{2},{3}) TT:{4}", genesisID, red, green, blue, targetType);
        }

        /// <summary>
        /// Entries are equal when ID, all three channels, PackedValue (compared as string values)
        /// and TargetType match; Name is not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is ColorEntry)) return false;

            ColorEntry check = (ColorEntry)obj;

            if (check.genesisID != this.genesisID) return false;
            if (check.red != this.red) return false;
            if (check.blue != this.blue) return false;
            if (check.green != this.green) return false;
            if (check.packedvalue != this.packedvalue) return false;
            if (check.targetType != this.targetType) return false;

            return true;
        }

        public Boolean Equals(ColorEntry other)
        {
            if (other.genesisID != this.genesisID) return false;
            if (other.red != this.red) return false;
            if (other.blue != this.blue) return false;
            if (other.green != this.green) return false;
            if (other.packedvalue != this.packedvalue) return false;
            if (other.targetType != this.targetType) return false;

            return true;
        }
    }

    /// <summary>
    /// One input bitmap a definition expects, matched by position against the paths given to
    /// Import. FileName is either an exact file name or, when it starts with "*", any file with a
    /// .bmp extension; the decoded image must have exactly PixelFormat.
    /// </summary>
    [Serializable]
    public class BmpFile
    {
        private String           fileName;
        private PixelFormat      format;
        /// <summary>
        /// Suffix of the Data keys LoadImages writes and the target type ConvertImage filters by
        /// when there are two files, so two expected files with the same Type overwrite each
        /// other's pixel data.
        /// </summary>
        private Int32            type;

        [XmlAttribute("FileName")]
        public String FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                this.fileName = value;
            }
        }

        [XmlAttribute("Format")]
        public PixelFormat PixelFormat
        {
            get
            {
                return format;
            }
            set
            {
                this.format = value;
            }
        }

        [XmlAttribute("Type")]
        public Int32 Type
        {
            get
            {
                return type;
            }
            set
            {
                this.type = value;
            }
        }

        public BmpFile() { }
    }

    /// <summary>
    /// An import definition read from XML: ID is the key Import is called with, Message is logged
    /// when an import starts, and ExpectedFiles and Entries drive file validation and color
    /// matching.
    /// </summary>
    [Serializable]
    [XmlRoot("BmpImport")]
    public class BmpImport
    {
        private Int32                   uniqueID;
        private String                  importName;
        private String                  message;
        private List<BmpFile>           expectedFiles;
        private List<ColorEntry>        entries;

        [XmlElement("ImportID")]
        public Int32 ID
        {
            get
            {
                return uniqueID;
            }
            set
            {
                this.uniqueID = value;
            }
        }

        [XmlElement("Name")]
        public String Name
        {
            get
            {
                return importName;
            }
            set
            {
                this.importName = value;
            }
        }

        [XmlElement("Message")]
        public String Message
        {
            get
            {
                return message;
            }
            set
            {
                this.message = value;
            }
        }

        [XmlArray("ExpectedFiles")]
        [XmlArrayItem("File")]
        public List<BmpFile> ExpectedFiles
        {
            get
            {
                return expectedFiles;
            }
            set
            {
                this.expectedFiles = value;
            }
        }

        [XmlArray("ColorEntries")]
        [XmlArrayItem("Entry")]
        public List<ColorEntry> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                this.entries = value;
            }
        }

        /// <summary>
        /// Both lists start empty so BmpTemplate can add to them directly.
        /// </summary>
        public BmpImport()
        {
            this.expectedFiles = new List<BmpFile>();
            this.entries = new List<ColorEntry>();
        }

        public override String ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Pairs a decoded bitmap with the name of its file, which LoadImages logs.
    /// </summary>
    public class BitmapFile
    {
        public Bitmap Bitmap { get; set; }
        public String Name { get; set; }

        public BitmapFile()
        {
            //do nothing
        }
    }

    /// <summary>
    /// Carries one import's state through every step: the chosen definition, the decoded images,
    /// the target map and workspace, the per-step progress bar, and a Data dictionary through which
    /// each step hands arrays to the next.
    /// </summary>
    public class BmpImporterEventArgs : EventArgs
    {
        private BmpImport bi;
        private BitmapFile[] bmps;
        private BmpImporter imp;
        private MapInfo map;
        private Workspace workspace;
        /// <summary>
        /// Assigned by Import after construction rather than passed to the constructor.
        /// </summary>
        internal ThreadProgressBar overall;
        /// <summary>
        /// Overall tick count, advanced both by the steps through IncrementOverallProgress and by
        /// Import after each step finishes.
        /// </summary>
        internal int overallValue = 0;
        private ThreadProgressBar bar;
        /// <summary>
        /// Keys from LoadImages end in the expected file's Type, such as "BBP[0]"; ConvertImage
        /// adds "TerrainIDs" and "AltitudeIDs", and MakeG2Map clears the dictionary when it is
        /// done.
        /// </summary>
        private Dictionary<String, Object> data;

        public Dictionary<String, Object> Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        public Workspace Workspace
        {
            get
            {
                return workspace;
            }
        }

        public BitmapFile[] Images
        {
            get
            {
                return bmps;
            }
        }

        public BmpImport Importer
        {
            get
            {
                return bi;
            }
        }

        public MapInfo Map
        {
            get
            {
                return map;
            }
        }

        public BmpImporterEventArgs( BmpImport bi, BitmapFile[] bmps, BmpImporter imp, MapInfo map, ThreadProgressBar bar, Workspace workspace ) : base()
        {
            this.data = new Dictionary<String, Object>();
            this.map = map;
            this.bi = bi;
            this.bmps = bmps;
            this.imp = imp;
            this.bar = bar;
            this.workspace = workspace;
        }

        public void ReportCompleted()
        {
            bar.ReportProgress(100);
        }

        public void ReportProgress(int value)
        {
            bar.ReportProgress(value);
        }

        /// <summary>
        /// Reports against the importer's Length, so the overall total is whatever Length returns
        /// at the time of each call.
        /// </summary>
        public void IncrementOverallProgress()
        {
            overallValue++;
            overall.ReportProgress(overallValue, imp.Length);
        }

        public void Cancel()
        {
            bar.Cancel();
        }

        public void ReportProgress(int value, int length)
        {
            bar.ReportProgress(value, length);
        }

        public void Retry()
        {
            bar.Retry();
        }

        public void Start()
        {
            bar.Start();
        }

        public void Join()
        {
            bar.Join();
        }
    }

    public delegate void BmpImporterEventHandler(BmpImporterEventArgs e);

    /// <summary>
    /// Holds the loaded definitions by ID and runs imports; width, height and length are instance
    /// state that each step reads as the previous step left it.
    /// </summary>
    public sealed class BmpImporter
    {
        private ILogger logger;
        private Dictionary<Int32, BmpImport> importers;
        /// <summary>
        /// Handlers run in subscription order by Import. Handlers added through ImportStep before
        /// an import run ahead of the three built-in steps, because Initialize appends those, and
        /// all of them are dropped when Import finishes.
        /// </summary>
        private event BmpImporterEventHandler importSteps;
        /// <summary>
        /// Set from the last image LoadImages opens; ConvertImage and MakeG2Map use this one size
        /// for every image and array.
        /// </summary>
        private Int32 width;
        private Int32 height;
        /// <summary>
        /// Set by Import to the number of step handlers it invokes; Length builds on it.
        /// </summary>
        private Int32 length;

        public Dictionary<Int32, BmpImport> Importers
        {
            get
            {
                return importers;
            }
        }

        public ILogger Logger
        {
            get
            {
                return logger;
            }
            set
            {
                this.logger = value;
            }
        }

        /// <summary>
        /// Synchronized add and remove lock this instance while the handler list changes.
        /// </summary>
        public event BmpImporterEventHandler ImportStep
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { importSteps += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { importSteps -= value; }
        }

        /// <summary>
        /// Total for the overall progress bar: the step count plus width * 4. With two expected
        /// files ConvertImage walks the columns twice and MakeG2Map twice more, which gives the
        /// width * 4. For example, the three built-in steps and a 256-pixel-wide image give 3 +
        /// 1024 = 1027.
        /// </summary>
        public Int32 Length
        {
            get
            {
                return length + (width * 4);
            }
        }

        public BmpImporter()
        {
            this.importers = new Dictionary<int, BmpImport>();
        }

        /// <summary>
        /// Rebuilds the definition table from every .xml file under the BmpImporter directory and
        /// its subdirectories, in the order Directory.GetFiles returns them; a later file with the
        /// same ID replaces an earlier one.
        /// </summary>
        internal void LoadImporters()
        {
            this.importers.Clear();
            String path = Manager.GetDirectoryPath(ManagerGroup.BmpImporter);
            String[] files = Directory.GetFiles(path, "*.xml", SearchOption.AllDirectories);

            foreach (String f in files)
            {
                FileInfo file = new FileInfo(f);

                if (file.Exists)
                {
                    BmpImport entry = Manager.XmlDeserialize<BmpImport>(file);

                    // Decodes each hex color once here, so ConvertImage compares plain bytes for
                    // every pixel.
                    for (int i = 0; i < entry.Entries.Count; i++)
                    {
                        entry.Entries[i].FromPackedValue();
                    }

                    importers[entry.ID] = entry;
                }
            }

            // The template's name does not end in .xml, so it is never loaded as a definition. It
            // is written only when missing, with ID 0 and colors left at 0, so edits to an
            // existing template are kept.
            String templatePath = Path.Combine(path, "Default.xml.template");

            if (!File.Exists(templatePath))
            {
                BmpImport defaultImporter = new BmpImport();
                defaultImporter.ID = 0;
                defaultImporter.Name = "Default Template";
                BmpTemplate(defaultImporter);
                Manager.XmlSerialize(templatePath, defaultImporter);
            }
        }

        /// <summary>
        /// Subscribes the three steps in the order they must run. Import clears importSteps
        /// afterwards so that repeated imports do not stack duplicate handlers.
        /// </summary>
        private void Initialize()
        {
            importSteps += new BmpImporterEventHandler(LoadImages);
            importSteps += new BmpImporterEventHandler(ConvertImage);
            importSteps += new BmpImporterEventHandler(MakeG2Map);
        }

        /// <summary>
        /// Last step: writes the terrain and altitude ID arrays into 8-bit indexed bitmaps in a
        /// folder named after the map, then clears Data and registers the map with the workspace,
        /// the saved settings and the client, in that order.
        /// </summary>
        private unsafe void MakeG2Map(BmpImporterEventArgs e)
        {
            MapInfo map = e.Map;
            String mappath = Manager.GetDirectoryPath(ManagerGroup.Bitmaps, Manager.Settings.CurrentWorkspace.Project);
            mappath = Path.Combine(mappath, map.MapName);
            Manager.EnsureDirectory(mappath);
            this.Logger.WriteLine("Preparing Terrain Image...");

            // Each ID becomes the pixel's palette index, so GetTerrainPalette decides the color
            // shown for each terrain ID.
            Bitmap bmp = new Bitmap(this.width, this.height, PixelFormat.Format8bppIndexed);
            bmp.Palette = Central.GetTerrainPalette();
            Rectangle rect = new Rectangle(0, 0, this.width, this.height);
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            Byte defaultDungeonTerrain = Manager.Settings.Options["DefDungeonTerrain"].ToByte();
            Byte defaultTerrain = Manager.Settings.Options["DefTerrain"].ToByte();
            this.Logger.Write("Making Terrain Image...");
            Byte[] ids = (Byte[])(e.Data["TerrainIDs"]);

            Byte* dst = (Byte*)data.Scan0;
            Int32 stride = data.Stride;
            Int32 i, j, k;

            for (i = 0; i < this.width; i++)
            {
                e.ReportProgress(i, this.width);
                e.IncrementOverallProgress();

                for (j = 0; j < this.height; j++)
                {
                    // The ID arrays are packed rows, but locked rows are Stride bytes apart, so
                    // the two offsets differ: with width 5 and a stride of 8, pixel (1, 2) is read
                    // from 1 + 2 * 5 = 11 and written to 1 + 2 * 8 = 17.
                    k = i + (j * this.width);
                    dst[i + (j * stride)] = ids[k];
                }
            }

            e.ReportCompleted();
            this.Logger.WriteLine("Done...");
            // Unlocking before Save commits the bytes written through the pointer to the bitmap.
            bmp.UnlockBits(data);
            this.Logger.Write("Saving Terrain Image...");
            bmp.Save(Path.Combine(mappath, "Terrain.bmp"), ImageFormat.Bmp);
            bmp.Dispose();
            this.Logger.WriteLine("Done...");

            this.Logger.WriteLine("Preparing Altitude Image...");

            Bitmap bmp2 = new Bitmap(this.width, this.height, PixelFormat.Format8bppIndexed);
            bmp2.Palette = Central.GetAltitudePalette();
            rect = new Rectangle(0, 0, this.width, this.height);
            data = bmp2.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            Byte seaLevelAltitude = Manager.AltitudeTable[Manager.Settings.Options["SeaLevel"].ToSByte()].ID;
            this.Logger.Write("Making Altitude Image...");
            Byte[] ids2 = (Byte[])(e.Data["AltitudeIDs"]);

            Byte* dst2 = (Byte*)data.Scan0;
            Int32 stride2 = data.Stride;
            Int32 i2, j2, k2;

            for (i2 = 0; i2 < this.width; i2++)
            {
                e.ReportProgress(i2, this.width);
                e.IncrementOverallProgress();

                for (j2 = 0; j2 < this.height; j2++)
                {
                    k2 = i2 + (j2 * this.width);
                    dst2[i2 + (j2 * stride2)] = ids2[k2];
                }
            }

            e.ReportCompleted();
            this.Logger.WriteLine("Done...");
            bmp2.UnlockBits(data);
            this.Logger.Write("Saving Altitude Image...");
            bmp2.Save(Path.Combine(mappath, "Altitude.bmp"), ImageFormat.Bmp);
            bmp2.Dispose();
            this.Logger.WriteLine("Done...");

            // Both images are saved by this point, so the pixel buffers and ID arrays held between
            // steps are released.
            e.Data.Clear();

	        Manager.Settings.CurrentWorkspace.AddMap(map);
            Manager.Settings.Save();

            Central.Client.AddMap( map );
        }

        /// <summary>
        /// Second step: for each pixel of each expected file, finds the first ColorEntry with the
        /// same red, green and blue and writes its ID into a terrain or altitude array of width *
        /// height bytes, indexed x + y * width; pixels that match nothing keep ID 0. With one file,
        /// every pixel is looked up for both target types, so one image fills both arrays; with
        /// two, each file only matches entries whose TargetType equals its Type.
        /// </summary>
        private void ConvertImage(BmpImporterEventArgs e)
        {
            Byte[] terr = new Byte[this.width * this.height];
            Byte[] alt = new Byte[this.width * this.height];
            Int32 fileCount = e.Importer.ExpectedFiles.Count;

            // The output arrays and Data keys cover only target types 0 and 1, so more than two
            // files is rejected before any pixel is converted.
            if (fileCount > 2)
            {
                throw new NotSupportedException("Genesis 2 does not support more than two types right now.  There are only Terrain & Altitude Types.");
            }
            else
            {
                Stopwatch stop = Stopwatch.StartNew();

                this.Logger.WriteLine("Converting Images...");

                for (Int32 i = 0; i < fileCount; i++)
                {
                    BmpFile file = e.Importer.ExpectedFiles[i];
                    // These values were stored by LoadImages under this file's Type; a Type with
                    // nothing stored makes the indexer throw KeyNotFoundException.
                    Int32 bbp = (Int32)(e.Data[String.Format("BBP[{0}]", file.Type)]);
                    Int32 fullLength = (Int32)(e.Data[String.Format("FullLength[{0}]", file.Type)]);
                    PixelFormat format = (PixelFormat)(e.Data[String.Format("PixelFormat[{0}]", file.Type)]);
                    Byte[] tpixels = (Byte[])(e.Data[String.Format("TargetTypePixels[{0}]", file.Type)]);
                    ColorPalette tpalette = (ColorPalette)(e.Data[String.Format("TargetTypePalette[{0}]", file.Type)]);

                    // Indexed images are matched through their palette, each pixel byte being an
                    // index into it; an image whose palette is null or empty takes the
                    // direct-color branch below.
                    if (tpalette != null && tpalette.Entries.Length > 0)
                    {
                        for (Int32 x = 0; x < this.width; x++)
                        {
                            e.ReportProgress(x, this.width);
                            e.IncrementOverallProgress();

                            for (Int32 y = 0; y < this.height; y++)
                            {
                                Int32 index = x + (y * this.width);
                                // Rows were packed without padding, so for 1-byte indexed data
                                // pixel (x, y) is byte x + y * width; with width 256, pixel (3, 2)
                                // is byte 515.
                                Color c1 = tpalette.Entries[tpixels[index]];

                                if (fileCount == 1)
                                {
                                    // FirstOrDefault returns the earliest match in list order, so
                                    // when two entries share a color and target type the earlier
                                    // one wins.
                                    ColorEntry terrain_entry = e.Importer.Entries.Where(entry => entry.Red == c1.R && entry.Green == c1.G && entry.Blue == c1.B && entry.TargetType == 0).FirstOrDefault();
                                    ColorEntry alt_entry = e.Importer.Entries.Where(entry => entry.Red == c1.R && entry.Green == c1.G && entry.Blue == c1.B && entry.TargetType == 1).FirstOrDefault();

                                    if (terrain_entry != null)
                                    {
                                        terr[index] = terrain_entry.ID;
                                    }

                                    if (alt_entry != null)
                                    {
                                        alt[index] = alt_entry.ID;
                                    }
                                }
                                else
                                {
                                    // Filtering by file.Type means an image fills only the array
                                    // its Type names; a Type other than 0 or 1 matches entries
                                    // that neither branch below writes.
                                    ColorEntry final_entry = e.Importer.Entries.Where(entry => entry.Red == c1.R && entry.Green == c1.G && entry.Blue == c1.B && entry.TargetType == file.Type).FirstOrDefault();

                                    if (final_entry != null)
                                    {
                                        if (final_entry.TargetType == 0)//terr
                                        {
                                            terr[index] = final_entry.ID;
                                        }
                                        else if (final_entry.TargetType == 1)//alt
                                        {
                                            alt[index] = final_entry.ID;
                                        }
                                    }
                                }
                            }
                        }

                        e.ReportCompleted();
                    }
                    else
                    {
                        for (Int32 x = 0; x < this.width; x++)
                        {
                            e.ReportProgress(x, this.width);
                            e.IncrementOverallProgress();

                            for (Int32 y = 0; y < this.height; y++)
                            {
                                Int32 index = x + (y * this.width);
                                // Direct-color pixels are bbp bytes each, in blue, green, red
                                // order with alpha fourth for 32-bit data; with bbp 3 and width 4,
                                // pixel (1, 2) has index 9 and its blue, green and red bytes at
                                // 27, 28 and 29.
                                Int32 offset = index * bbp;
                                Byte a = 255;

                                if (bbp == 4)
                                {
                                    a = tpixels[offset + 3];
                                }

                                // The fourth byte of Format32bppRgb is not alpha, so it is forced
                                // opaque; the matching below compares only red, green and blue in
                                // any case.
                                if (format == PixelFormat.Format32bppRgb)
                                {
                                    a = 255;
                                }

                                Byte red = tpixels[offset + 2];
                                Byte green = tpixels[offset + 1];
                                Byte blue = tpixels[offset];
                                Color c1 = Color.FromArgb(a, red, green, blue);

                                if (fileCount == 1)
                                {
                                    ColorEntry terrain_entry = e.Importer.Entries.Where(entry => entry.Red == c1.R && entry.Green == c1.G && entry.Blue == c1.B && entry.TargetType == 0).FirstOrDefault();
                                    ColorEntry alt_entry = e.Importer.Entries.Where(entry => entry.Red == c1.R && entry.Green == c1.G && entry.Blue == c1.B && entry.TargetType == 1).FirstOrDefault();

                                    if (terrain_entry != null)
                                    {
                                        terr[index] = terrain_entry.ID;
                                    }

                                    if (alt_entry != null)
                                    {
                                        alt[index] = alt_entry.ID;
                                    }
                                }
                                else
                                {
                                    ColorEntry final_entry = e.Importer.Entries.Where(entry => entry.Red == c1.R && entry.Green == c1.G && entry.Blue == c1.B && entry.TargetType == file.Type).FirstOrDefault();

                                    if (final_entry != null)
                                    {
                                        if (final_entry.TargetType == 0)//terr
                                        {
                                            terr[index] = final_entry.ID;
                                        }
                                        else if (final_entry.TargetType == 1)//alt
                                        {
                                            alt[index] = final_entry.ID;
                                        }
                                    }
                                }
                            }
                        }
                    }//else
                }

                // Stored once every file has been converted, so with two files each array holds
                // its own file's results.
                e.Data["TerrainIDs"] = terr;
                e.Data["AltitudeIDs"] = alt;
                stop.Stop();
                this.Logger.WriteLine("Done... Took a total of {0}", Utility.ReturnTimeStampInfo(stop.Elapsed));
                this.Logger.WriteLine();
            }
        }

        /// <summary>
        /// Returns bytes per pixel. Formats the converter cannot read throw, and unlisted formats
        /// fall back to 1.
        /// </summary>
        private Int32 GetBytesPerPixel(PixelFormat f)
        {
            switch (f)
            {
                case PixelFormat.Undefined:
                case PixelFormat.Max:
                case PixelFormat.Indexed:
                case PixelFormat.Gdi:
                case PixelFormat.Format16bppRgb555:
                case PixelFormat.Format16bppRgb565:
                case PixelFormat.Format1bppIndexed:
                case PixelFormat.Format4bppIndexed:
                case PixelFormat.Alpha:
                case PixelFormat.Format16bppArgb1555:
                case PixelFormat.PAlpha:
                case PixelFormat.Format32bppPArgb:
                case PixelFormat.Extended:
                case PixelFormat.Format16bppGrayScale:
                case PixelFormat.Format48bppRgb:
                case PixelFormat.Format64bppPArgb:
                case PixelFormat.Canonical:
                case PixelFormat.Format64bppArgb:
                    {
                        throw new NotSupportedException();
                    }

                case PixelFormat.Format24bppRgb:
                    {
                        return 3;
                    }

                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppRgb:
                    {
                        return 4;
                    }

                case PixelFormat.Format8bppIndexed:
                default:
                    {
                        return 1;
                    }
            }
        }

        /// <summary>
        /// First step: pairs each image with the expected file at the same index, stores its
        /// format, bytes per pixel, byte count, packed pixels and palette under keys ending in that
        /// file's Type, then disposes the bitmap. Every image overwrites width and height.
        /// </summary>
        private void LoadImages(BmpImporterEventArgs e)
        {
            for (Int32 i = 0; i < e.Images.Length; i++)
            {
                e.ReportProgress(i, e.Images.Length);
                e.IncrementOverallProgress();
                BitmapFile image = e.Images[i];
                Bitmap bmp = image.Bitmap;
                BmpFile expected = e.Importer.ExpectedFiles[i];
                this.width = bmp.Width;
                this.height = bmp.Height;
                // Throws NotSupportedException for formats the converter cannot read, before
                // anything for this image is stored.
                Int32 bbp = GetBytesPerPixel(bmp.PixelFormat);

                e.Data[String.Format("PixelFormat[{0}]", expected.Type)] = bmp.PixelFormat;
                e.Data[String.Format("BBP[{0}]", expected.Type)] = bbp;

                // Byte count of the packed copy; a 256 by 256 image at 3 bytes per pixel gives
                // 196608.
                Int32 full = this.width * this.height * bbp;

                e.Data[String.Format("FullLength[{0}]", expected.Type)] = full;
                Rectangle rect = new Rectangle(0, 0, this.width, this.height);
                this.Logger.WriteLine(" - Loading {0}", image.Name);
                Stopwatch stop = Stopwatch.StartNew();
                BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadOnly, bmp.PixelFormat);
                Byte[] bytes = new Byte[full];
                // Copies width*bbp bytes of each row, which starts Stride bytes after the one
                // before it, so the buffer holds the rows packed with no padding.
                for (Int32 y = 0; y < this.height; y++)
                {
                    Marshal.Copy(data.Scan0 + (y * data.Stride), bytes, y * this.width * bbp, this.width * bbp);
                }
                e.Data[String.Format("TargetTypePixels[{0}]", expected.Type)] = bytes;
                bmp.UnlockBits(data);
                // Read before disposal, because a disposed bitmap has no palette to give;
                // ConvertImage uses it to resolve indexed pixels.
                e.Data[String.Format("TargetTypePalette[{0}]", expected.Type)] = bmp.Palette;
                // From here the bitmaps in e.Images are disposed, so later steps work only from
                // the copies in Data.
                bmp.Dispose();
                bmp = null;
                stop.Stop();
                this.Logger.WriteLine("Done... Took a total of {0}", Utility.ReturnTimeStampInfo(stop.Elapsed));
                this.Logger.WriteLine();
            }
        }

        /// <summary>
        /// Validates the paths against definition id, decodes them and runs the steps. Returns
        /// BmpImporterNotFound for an unknown id, DoesNotMeetRequirements when the count or a name
        /// does not fit, NoFileFound for a missing file, and IncorrectPixelFormat when a decoded
        /// image's format differs; each of these disposes the images decoded so far. Exceptions
        /// thrown by the steps reach the caller.
        /// </summary>
        public ImportErrorState Import(String[] files, Int32 id, ThreadProgressBar overall, ThreadProgressBar progress, Workspace workspace, MapInfo map)
        {
            BmpImport target;
            importers.TryGetValue(id, out target);

            if (target != null)
            {
                this.Logger.WriteLine();
                this.Logger.WriteLine(target.Message);
                this.Logger.WriteLine();

                List<BitmapFile> images = new List<BitmapFile>();

                // Paths are matched to ExpectedFiles by position, so the default template needs
                // exactly two paths, the terrain image first.
                if (target.ExpectedFiles.Count != files.Length)
                {
                    return ImportErrorState.DoesNotMeetRequirements;
                }

                for (Int32 i = 0; i < files.Length; i++)
                {
                    this.length++;
                    FileInfo info = new FileInfo(files[i]);

                    if (!info.Exists)
                    {
                        images.ForEach(image => image.Bitmap.Dispose());
                        return ImportErrorState.NoFileFound;
                    }

                    BmpFile expectedfile = target.ExpectedFiles[i];

                    // A wildcard name only checks the extension, lowered so ".BMP" also passes; a
                    // plain name must equal the file name exactly, case included.
                    if (expectedfile.FileName.StartsWith("*") && !Path.GetExtension(info.Name).ToLower().Equals(".bmp"))
                    {
                        images.ForEach(image => image.Bitmap.Dispose());
                        return ImportErrorState.DoesNotMeetRequirements;
                    }

                    if (!expectedfile.FileName.StartsWith("*") && !expectedfile.FileName.Equals(info.Name))
                    {
                        images.ForEach(image => image.Bitmap.Dispose());
                        return ImportErrorState.DoesNotMeetRequirements;
                    }

                    // FileShare.None blocks other writers while the file is read. The bitmap is
                    // decoded from a copy in memory, which it needs for as long as it lives.
                    FileStream stream = info.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                    MemoryStream memory = new MemoryStream();
                    stream.CopyTo(memory);
                    stream.Close();
                    Bitmap bmp = (Bitmap)Bitmap.FromStream(memory);

                    // The check is exact: a definition expecting 8-bit indexed images rejects a
                    // 24-bit file rather than converting it.
                    if (expectedfile.PixelFormat != bmp.PixelFormat)
                    {
                        bmp.Dispose();
                        images.ForEach(image => image.Bitmap.Dispose());
                        return ImportErrorState.IncorrectPixelFormat;
                    }

                    images.Add(new BitmapFile() { Bitmap = bmp, Name = info.Name });
                }

                BmpImporterEventArgs e = new BmpImporterEventArgs(target, images.ToArray(), this, map, progress, workspace);
                e.overall = overall;
                this.Initialize();

                if (this.importSteps != null)
                {
                    // The invocation list is taken once, so every handler, including any added
                    // through ImportStep, runs once in subscription order, and its count becomes
                    // length for Length.
                    Delegate[] events = this.importSteps.GetInvocationList();
                    this.length = events.Length;

                    for (Int32 i = 0; i < length; i++)
                    {
                        BmpImporterEventHandler handler = (BmpImporterEventHandler)events[i];

                        if (handler != null)
                        {
                            handler(e);
                        }

                        // The overall bar catches up to the ticks so far, then the finished step
                        // adds one more.
                        if( overall != null ) overall.ReportProgress(e.overallValue, this.Length);

                        e.overallValue++;
                    }
                }

                this.importSteps = null;
                overall.ReportCompleted();
                progress.ReportCompleted();
                return ImportErrorState.OK;
            }
            else
            {
                return ImportErrorState.BmpImporterNotFound;
            }
        }

        /// <summary>
        /// Fills a definition with two wildcard 8-bit indexed files, Type 0 for terrain and then
        /// Type 1 for altitude, and one ColorEntry per terrain and per altitude loaded from the
        /// database, with colors left at 0; altitude entries are named by their Z value.
        /// </summary>
        public void BmpTemplate(BmpImport defImporter)
        {
            defImporter.ExpectedFiles.Add(new BmpFile()
            {
                FileName = "*.bmp",
                PixelFormat = PixelFormat.Format8bppIndexed,
                Type = 0,
            });

            defImporter.ExpectedFiles.Add(new BmpFile()
            {
                FileName = "*.bmp",
                PixelFormat = PixelFormat.Format8bppIndexed,
                Type = 1,
            });

            Terrains terrs = Terrains.Load(Manager.G2DB);
            Altitudes alts = Altitudes.Load(Manager.G2DB);

            foreach (TerrainMap t in terrs.TerrainDic.Values)
            {
                defImporter.Entries.Add(new ColorEntry()
                {
                    ID = t.ID,
                    TargetType = 0,
                    Name = t.Name
                });
            }

            foreach (Altitude t in alts.AltitudeList)
            {
                defImporter.Entries.Add(new ColorEntry()
                {
                    ID = t.ID,
                    TargetType = 1,
                    Name = t.Z.ToString(),
                });
            }
        }
    }

}
