/*
 * Static entry point and shared state for the editor. Main hooks crash reporting, builds the
 * version from the entry assembly, initializes the Manager and mail and error services, reads the
 * maps, registers option pages and shows the forum login if needed. It then shows the splash,
 * requires a compiler and a workspace, initializes the core, may offer a database update, and runs
 * the Client form. LoadData fills the hues and the art cache that later code reads through the
 * static properties. The remaining helpers write Photoshop .aco and .act swatch files and a SQL
 * script, and ask a web service whether a newer version exists.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Net.Mail;
using System.Security.Principal;
using System.Net.NetworkInformation;

using Genesis.Ultima;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using TreeView = System.Windows.Forms.TreeView;
using KryptonTreeView = ComponentFactory.Krypton.Toolkit.KryptonTreeView;
using Genesis.Web.Services;
using System.ServiceModel;
#endregion

namespace Genesis
{
    public static class Core
    {
        #region Variables
		/// <summary>
		/// Set only by the unhandled exception handler after a terminating crash, and exposed
		/// read-only through Closing.
		/// </summary>
		private static bool m_Closing;

		private static Assembly assembly;
		/// <summary>
		/// Built once in Main as revision 0 of the Release stage, and compared against the server
		/// version in CheckForUpdates.
		/// </summary>
		private static AdvanceVersion version;
        
		/// <summary>
		/// Filled in Main by MapInfo.GetMaps before the splash opens, so Maps is null until then.
		/// </summary>
		private static MapInfo[] maps;
		/// <summary>
		/// Assigned only in LoadData, so Hues stays null until that runs.
		/// </summary>
		private static Hues hues;
		#endregion
		#region Properties

		#region Version
		public static AdvanceVersion Version { get { return version; } }
		#endregion

		#region Settings
		/// <summary>
		/// Forwards to Manager.Settings, so it only holds data after Manager.InitializeManager has
		/// run in Main.
		/// </summary>
		public static Config Settings { get { return Manager.Settings; } }
		#endregion

		#region Maps
        public static MapInfo[] Maps { get { return maps; } }
        #endregion

        #region AllMaps
        public static List<MapInfo> AllMaps { get { return Manager.AllMaps; } }
        #endregion

        #region Hues
        public static Hues Hues { get { return hues; } }
        #endregion

        #region Closing
        public static bool Closing
		{
			get { return m_Closing; }
		}
		#endregion

		#region Assembly
		public static Assembly Assembly { get { return Core.assembly; } }
		#endregion
		#endregion

		/// <summary>
		/// Non-terminating exceptions are ignored. For a terminating one, the exception object is
		/// cast with "as", so a thrown non-Exception object reaches the crash event as null. Any
		/// failure inside the reporting is swallowed, so m_Closing is still set.
		/// </summary>
		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			if ( !e.IsTerminating )
				return;

			try
			{
				CrashedEventArgs ce = new CrashedEventArgs(e.ExceptionObject as Exception);

				ErrorReporting.InvokeCrashed(ce);
			}
			catch
			{}

			m_Closing = true;
		}

        /// <summary>
        /// Loads the land and static art cache from ~art_cache.dat in the Core directory. If the
        /// file is missing, it builds the cache in the order StartBuild, land, static, EndBuild,
        /// and then loads the file it just wrote from the same path.
        /// </summary>
        public static void BuildArtTable(Splash splash)
        {
            splash.SendMessage("Checking for Land and Static Art Cache... ");

            string path = Path.Combine(Manager.GetDirectoryPath(ManagerGroup.Core), @"~art_cache.dat");

            if (File.Exists(path))
            {
                // The pause only happens in the cached branch and just keeps the splash text
                // visible for a moment.
                Thread.Sleep(250);
                splash.AppendMessage("(Cached)...");
                ArtCache.Load(path);
            }
            else
            {
                ArtCache.StartBuild(path);

                splash.SendMessage("Building Land Art Cache...");

                ArtCache.BuildLandCache();

                splash.SendMessage("Building Static Art Cache...");

                ArtCache.BuildStaticCache();

                ArtCache.EndBuild();

                ArtCache.Load(path);
            }

            splash.ClearMessage();
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and clipboard.
        /// </summary>
        [STAThread]
		public static void Main(string[] args)
		{
            // Must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Hooked before any other setup, so crashes during startup also reach ErrorReporting.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            assembly = Assembly.GetEntryAssembly();
            version = new AdvanceVersion(assembly, 0, RevisionType.Release);

            // Settings and GlobalSettings, which are read below, come from the Manager, so it is
            // initialized first.
            Manager.InitializeManager();
            FileManager.CheckPath();

            Email.Configure();
			ErrorReporting.Configure();

            maps = MapInfo.GetMaps();
            
            Application.EnableVisualStyles();

			// The options form exists before the options are registered and before each splash
			// entry is asked to add its own options.
			Central.OptionsForm = new Options();

			RegisterOptions();

			for ( int i = 0; i < Central.SplashList.Count; i ++ )
			{
				Central.SplashList[i].OnOptionsRegister();
			}

            // The login dialog is shown at most once. The flag is written and saved only after the
            // dialog, and the dialog only opens while the stored forum ID fails the pattern. A
            // user with a valid ID never gets the flag set, so the check runs again on each start.
            if(Manager.GlobalSettings.Buckets["Genesis 2"]["v2.5"]["ForumPopUP"].Value != "Already Showed")
            {
                // The pattern wants 8 hex digits, three groups of 4 hex digits, and 12 letters or
                // digits, joined by hyphens and matched without regard to case.
                if(!Regex.IsMatch(Manager.Settings.Options["ForumUniqueID"].Value, @"^\b[A-F0-9]{8}(?:-[A-F0-9]{4}){3}-[A-Z0-9]{12}\b$", RegexOptions.IgnoreCase))
                {
                    ForumLogin form = new ForumLogin();
                    form.ShowDialog();
                    Manager.GlobalSettings.Buckets["Genesis 2"]["v2.5"]["ForumPopUP"].Value = "Already Showed";
                    Manager.GlobalSettings.Save();
                }
            }
            
            
			// Shown modally. If the user exits from it, Main returns before any workspace or
			// client work.
			Splash splash = new Splash();

			splash.ShowDialog();

			if ( splash.IsExiting )
				return;
            
            // Compilers come from Manager.LoadCompilers, which LoadData calls. Without at least
            // one, startup stops here.
            if (Manager.Compilers.Count == 0)
            {
                MessageBox.Show("There we're no compilers loaded, Genesis cannot continue without at least one compiler.", "No Compilers Found!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }

            // With no workspaces, only the creation dialog is shown, and CurrentWorkspace is not
            // assigned in this branch.
            if (Settings.Workspaces.Count == 0)
            {
                NewWorkspace frm = new NewWorkspace();
                frm.ShowDialog();
            }
            else
            {
                // The loop ends only when a workspace is chosen. If the dialog is cancelled, it is
                // simply shown again. A default project name that no longer resolves is cleared,
                // so the next pass falls to the selection dialog. For example, a DefaultProject of
                // "Old" that was deleted: pass 1 sets it to null, and pass 2 shows
                // WorkspaceSelection.
                while (true)
                {
                    if (string.IsNullOrEmpty(Core.Settings.Options["DefaultProject"].Value))
                    {
                        WorkspaceSelection frmW = new WorkspaceSelection();

                        if (frmW.ShowDialog() == DialogResult.OK)
                        {
                            Settings.CurrentWorkspace = frmW.SelectedWorkspace;

                            if (Settings.CurrentWorkspace != null)
                                break; //If not try it again...
                        }
                    }
                    else
                    {
                        Workspace recent = Core.Settings.FindProject(Core.Settings.Options["DefaultProject"].Value);

                        if (recent != null)
                        {
                            Settings.CurrentWorkspace = recent;
                            break;
                        }
                        else
                        {
                            Core.Settings.Options["DefaultProject"].Value = null;
                        }
                    }
                }
            }

            // Runs only after CurrentWorkspace has been decided above.
            Manager.InitializeCore();

            // CheckDatabaseVersion is always called. Because && short-circuits, the forum ID
            // pattern is tested only when that call returns true, and the update dialog needs both
            // to be true.
            if (Central.CheckDatabaseVersion() && Regex.IsMatch(Manager.Settings.Options["ForumUniqueID"].Value, @"^\b[A-F0-9]{8}(?:-[A-F0-9]{4}){3}-[A-Z0-9]{12}\b$", RegexOptions.IgnoreCase))
            {
                UpdateDatabase form = new UpdateDatabase();
                form.ShowDialog();
            }

            // A workspace without a compiler is treated as a broken configuration. The config is
            // destroyed and the app restarts, and the return keeps this process from going on to
            // Application.Run.
            if (Core.Settings.CurrentWorkspace != null && Core.Settings.CurrentWorkspace.Compiler == null)
            {
                MessageBox.Show("There was a problem with the configuration file, for Genesis 2, the application was restarted.", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Config.Destroy();
                Application.Restart();
                return;
            }

			// IsExiting is read again from the splash that was closed earlier. The Client form
			// runs the message loop until it closes.
			if ( !splash.IsExiting )
				Application.Run(new Client());
		}

        #region Option Registration
		/// <summary>
		/// Adds the four built-in option pages, in this order, before the splash entries add their
		/// own.
		/// </summary>
		private static void RegisterOptions()
		{
			Central.RegisterOption( new OptionNode( "General Options", typeof( GeneralOptions ), null ) );
			Central.RegisterOption( new OptionNode( "New Map Options", typeof( NewMapOptions ), null ) );
            Central.RegisterOption( new OptionNode( "Compiler Options", typeof( CompileOptions ), null ) );
            Central.RegisterOption( new OptionNode( "Forum User Options", typeof( ForumUserOptions ), null ) );
        }
		#endregion

        public static bool CheckForUpdates()
        {
            GenesisServiceClient client = new GenesisServiceClient();
            try
            {
                ServiceResponse response = client.Request(new CurrentVersionRequest());

                if (response is ErrorResponse)
                {
                    MessageBox.Show(response.Message, String.Format("{0}: Error Response", response.Status), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    client.Close();
                    return false;
                }

                if (response is CurrentVersionResponse)
                {
                    client.Close();

                    CurrentVersionResponse ver = (CurrentVersionResponse)response;

                    Version v = new Version(ver.Major, ver.Minor, ver.Build, ver.Revision);

                    int compare = v.CompareTo(Core.Version.Version);

                    // A non-Release server stage counts as an update even when the version numbers
                    // are equal or lower.
                    if (compare > 0 || ver.Stage != RevisionType.Release)
                        return true;
                }
            }
            catch 
            { 
                client.Abort(); 
            }

            return false;
        }

        #region SaveACO's
        /// <summary>
        /// Writes five .aco swatch files and two 256-entry .act tables from the terrain and
        /// altitude data in G2DB, then exports image swatches. Each ID is used as an index into a
        /// 256-slot array, so IDs must be 0 to 255 or an IndexOutOfRangeException is thrown.
        /// </summary>
        public static void SaveACOs()
        {
            RGB[] terColors = new RGB[256];
            RGB[] altColors = new RGB[256];

            List<RGBText> terList = new List<RGBText>();
            List<RGBText> altList1 = new List<RGBText>();
            List<RGBText> altList2 = new List<RGBText>();
            List<RGBText> altList5 = new List<RGBText>();
            List<RGBText> altList10 = new List<RGBText>();

            Terrains t = Terrains.Load(Manager.G2DB);
            Altitudes a = Altitudes.Load(Manager.G2DB);

            int count = 0;

            #region Terrain Stuff
            for (count = 0; count < t.TerrainList.Length; count++)
            {
                TerrainMap map = t.TerrainList[count];

                // Empty terrains are left out of the named swatch list, but their color still
                // fills their slot in the ACT table.
                if (map.IsEmpty == false)
                    terList.Add(RGBText.Set(map.Color.ToColor(), map.Name, 256));

                terColors[map.ID] = map.Color;
            }
            #endregion

            #region Altitude Stuff
            count = 0;
            // These are the positions, among the kept altitudes, that feed the sparser lists. The
            // 2-step list takes 0, 2, 4…, the 5-step list takes 2, 7, 12…, and the 10-step list
            // takes 8, 18, 28…
            int cA2 = 0, cA5 = 2, cA10 = 8;

            foreach (Altitude al in a.AltitudeList)
            {
                // Filled before the skip below, so black entries at Z 0 still appear in the ACT
                // table.
                altColors[al.ID] = al.Color;
               

                // Only an entry that is pure black and at Z 0 is dropped from the swatch lists.
                // Black at any other Z is kept.
                if (al.Color.Red == 0 && al.Color.Green == 0 && al.Color.Blue == 0

                    && al.Z == 0)

                {

                    continue;

                }

                altList1.Add(RGBText.Set(al.Color.ToColor(), "Altitude", al.Z));
                

                // count only moves for kept entries, so skipped altitudes do not shift the
                // sampling positions.
                if (count == cA2)
                {
                    altList2.Add(RGBText.Set(al.Color.ToColor(), "Altitude", al.Z));
                    cA2 += 2;
                }

                if (count == cA5)
                {
                    altList5.Add(RGBText.Set(al.Color.ToColor(), "Altitude", al.Z));
                    cA5 += 5;
                }

                if (count == cA10)
                {
                    altList10.Add(RGBText.Set(al.Color.ToColor(), "Altitude", al.Z));
                    cA10 += 10;
                }

                count++;
            }
            #endregion

            SaveACO("Terrain", terList, RGBType.Terrain);
            SaveACO("Altitude (1z Step)", altList1, RGBType.Altitude);
            SaveACO("Altitude (2z Step)", altList2, RGBType.Altitude);
            SaveACO("Altitude (5z Step)", altList5, RGBType.Altitude);
            SaveACO("Altitude (10z Step)", altList10, RGBType.Altitude);

            // The ACT tables are written from the full 256-slot arrays, indexed by ID rather than
            // by list order.
            SaveACT(new List<RGB>(terColors), "Terrain");
            SaveACT(new List<RGB>(altColors), "Altitude");

            Central.ExportTerrainImageSwatch();
            Central.ExportAltitudeImageSwatch();
        }

        /// <summary>
        /// Writes exactly 256 entries, at indices 0 through 0xFF, so the list must hold at least
        /// 256 items. FileMode.Create overwrites any existing file.
        /// </summary>
        private static void SaveACT(List<RGB> list, string name)
        {
            string path = Manager.GetDirectoryPath(ManagerGroup.Photoshop, name + ".act");

            FileStream fs = new FileStream(path, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);

            int count = 0;

            do
            {
                list[count].Write(bw);
                count++;
            } while (count <= 0xFF);

            bw.Close();
            fs.Close();
        }

        /// <summary>
        /// Writes an Adobe .aco swatch file with a version 1 block of colors, followed by a version
        /// 2 block that repeats the same entries with their names. Convert.ToUInt16 throws an
        /// OverflowException for more than 65535 entries.
        /// </summary>
        private static void SaveACO(string name, List<RGBText> list, RGBType t)
        {
            UInt16 count = Convert.ToUInt16(list.Count);

            string path = Manager.GetDirectoryPath(ManagerGroup.Photoshop, name + ".aco");

            FileStream fs = new FileStream(path, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);

            #region Color + Text

            // The format stores its values big-endian, so the version word is written as two
            // bytes, high byte first.
            bw.Write((byte)0x00);
            bw.Write((byte)0x01);

            byte[] countBytes = new byte[2];

            // The count is split by hand because BinaryWriter writes little-endian. For example,
            // 300 (0x012C) becomes the bytes 0x01 then 0x2C.
            countBytes[0] = (byte)(count >> 8);
            countBytes[1] = (byte)(count);

            int j = 0;

            bw.Write(countBytes, 0, 2);

            for (j = 0; j < count; j++)
            {
                RGBText rgb = list[j];

                rgb.SaveACO(bw);
            }

            #endregion

            #region Text Only
            // The version 2 header is followed by the same count, and each entry is written again
            // with its text in the form chosen by the type.
            bw.Write((byte)0x00);
            bw.Write((byte)0x02);

            bw.Write(countBytes, 0, 2);

            int i = 0;

            for (i = 0; i < count; i++)
            {
                list[i].SaveACOText(bw, t);
            }

            #endregion
            bw.Close();
            fs.Close();
        }

        #endregion

        /// <summary>
        /// Makes sure the install path is on this process's Path, then loads the compilers, the
        /// hues, the art cache and finally each splash entry's data, reporting progress on the
        /// splash.
        /// </summary>
        public static void LoadData(Splash splash)
        {
            string path = Environment.GetEnvironmentVariable("Path");

            // Contains compares exact strings, so a differing case or a trailing backslash counts
            // as missing and gets appended again.
            List<string> spath = new List<string>(path.Split(';'));
            string ipath = Manager.GlobalSettings.Buckets["Genesis 2"]["v2.5"]["InstallPath"].Value;

            bool save = false;
            string SavePath = "";

            if (!spath.Contains(ipath))
            {
                save = true;

                spath.Add(ipath);

                //We know as of this part there is items...
                for (int i = 0; i < spath.Count; i++)
                {
                    // Joins the entries with ';' and no trailing separator. Empty entries from the
                    // split are kept.
                    SavePath += spath[i] + (i < spath.Count - 1 ? ";" : "");
                }
            }

            if (save)
            {
                // The default target of SetEnvironmentVariable is the current process, so the
                // change affects only this process and the children it starts.
                Environment.SetEnvironmentVariable("Path", SavePath);
            }

            Manager.LoadCompilers(splash);




            splash.SendMessage("Loading Hues...");
            // Fills the static Hues from hues.mul, as resolved by the file manager.
            hues = new Hues(FileManager.Manager["hues.mul"], true);
            Thread.Sleep(250);
            splash.AppendMessage("Done...");

            BuildArtTable(splash);
            

            // Splash entries load last, so they can already use the compilers, the hues and the
            // art cache.
            for (int i = 0; i < Central.SplashList.Count; i++)
            {
                Central.SplashList[i].OnLoad(splash);
            }
        }

        /// <summary>
        /// Writes g2.sql to the Root directory from G2CoreDB. Each section first deletes its
        /// tables, then writes the parent rows, with each child row tagged by its parent's Guid or
        /// ID.
        /// </summary>
        public static void ExportSql()
        {

            Terrains t = Terrains.Load(Manager.G2CoreDB);
            Altitudes a = Altitudes.Load(Manager.G2CoreDB);
            Registry r = Registry.Load(Manager.G2CoreDB);


            StreamWriter sw = new StreamWriter(Manager.GetDirectoryPath(ManagerGroup.Root, "g2.sql"));

            sw.WriteLine("USE [Genesis];");
            sw.WriteLine();

            //Altitude/AltitudeColors/REgEntry



            sw.WriteLine("DELETE FROM [G2Altitude];");
            sw.WriteLine("--Altitude Core Colors");
            foreach (Altitude al in a.AltitudeList)
            {
                al.ToSql(sw);
            }
            sw.WriteLine("--End Altitude Core Colors");
            sw.WriteLine();


            sw.WriteLine("DELETE FROM [G2RegistryEntry];");
            sw.WriteLine("--Registry Entries");

            foreach (RegisterEntry entry in r.Entries)
            {
                entry.ToSql(sw);
            }
            sw.WriteLine("--End Registry Entries");
            sw.WriteLine();


            sw.WriteLine("--Terrain Core Colors");
            sw.WriteLine("DELETE FROM [G2TerrainMap];");
            sw.WriteLine("DELETE FROM [G2TerrainFileData];");
            // Iterates TerrainDic rather than TerrainList, and writes each terrain's file data
            // right after the terrain row.
            foreach (TerrainMap map in t.TerrainDic.Values)
            {
                
                map.ToSql(sw);
                foreach (TerrainFileData file in map.FileData)
                {
                    file.ToSql(map.ID, sw);
                }
                
                
                
            }
          
            sw.WriteLine("--End Terrain Core Colors");
            sw.WriteLine();


            sw.WriteLine("--Patterns");
            sw.WriteLine("DELETE FROM [G2Patterns];");
            sw.WriteLine("DELETE FROM [G2Pattern];");
            foreach (GuidEntry entry in Manager.G2CoreDB["Terrains"]["Patterns"].Entries)
            {
                Patterns p = XmlGenesis.Load<Patterns>(Manager.G2CoreDB, entry.Guid.ToGuid());

                p.ToSql(sw);
                sw.WriteLine();

                foreach (Pattern pat in p.PatternList)
                {
                    pat.ToSql(p.Guid, sw);
                }
            }
            sw.WriteLine("--End Patterns");
            sw.WriteLine();


            sw.WriteLine("--Altitude Table");
            sw.WriteLine("DELETE FROM [G2AltitudeTable];");
            sw.WriteLine("DELETE FROM [G2AltitudeMap];");
            foreach (GuidEntry entry in Manager.G2CoreDB["Terrains"]["Altitudes"].Entries)
            {
                AltitudeTable table = XmlGenesis.Load<AltitudeTable>(Manager.G2CoreDB, entry.Guid.ToGuid());

                table.ToSql(sw);
                sw.WriteLine();

                foreach (AltitudeMap m in table.AltitudeList)
                {
                    m.ToSql(table.Guid, sw);
                }
            }
            sw.WriteLine("--End Altitude Table");
            sw.WriteLine();
            
            sw.WriteLine("--Transitions");
            sw.WriteLine("DELETE FROM [G2TransitionMap];");
            sw.WriteLine("DELETE FROM [G2TransitionData];");
            foreach (GuidEntry entry in Manager.G2CoreDB["Terrains"]["Transitions"].Entries)
            {
                TransitionMap m = XmlGenesis.Load<TransitionMap>(Manager.G2CoreDB, entry.Guid.ToGuid());

                m.ToSql(sw);
                sw.WriteLine();

                foreach (TransitionData data in m.MapTiles)
                {
                    // The last argument marks the tile kind: 0 for map tiles and 1 for static
                    // tiles, each written under the same transition Guid.
                    data.ToSql(m.Guid, sw, 0);
                }

                foreach (TransitionData data in m.StaticTiles)
                {
                    data.ToSql(m.Guid, sw, 1);
                }
                
            }
            sw.WriteLine("--End Transitions");
            sw.WriteLine();
            

            //Static Themes
            sw.WriteLine("--Static Theme");
            sw.WriteLine("DELETE FROM [G2StaticTheme];");
            sw.WriteLine("DELETE FROM [G2StaticSetMap];");

            // Themes are loaded with this static flag raised, and it is lowered again once the
            // loop ends.
            StaticTheme.NoCompile = true;

            foreach (GuidEntry entry in Manager.G2CoreDB["Statics"]["Themes"].Entries)
            {
                StaticTheme theme = XmlGenesis.Load<StaticTheme>(Manager.G2CoreDB, entry.Guid.ToGuid());
                theme.ToSql(sw);
                sw.WriteLine();

                foreach (StaticSetMap map in theme.StaticMap)
                {
                    map.ToSql(theme.Guid, sw);
                }
            }

            StaticTheme.NoCompile = false;
            sw.WriteLine("--End Static Theme");
            sw.WriteLine();
            
            //Static Set Groups
            sw.WriteLine("--Static Set Groups");

            StaticSetGroups groups = StaticSetGroups.Load(Manager.G2CoreDB);

            sw.WriteLine("DELETE FROM [G2StaticSetGroup];");

            foreach (StaticSetGroup group in groups.Groups)
            {
                group.ToSql(sw);
            }
            sw.WriteLine("--End Static Set Groups");
            sw.WriteLine();

            //Static Sets

            sw.WriteLine("--Static Sets");
            sw.WriteLine("DELETE FROM [G2StaticSet];");
            sw.WriteLine("DELETE FROM [G2StaticSetPieces];");
            foreach (GuidEntry entry in Manager.G2CoreDB["Statics"]["Sets"].Entries)
            {
                StaticSet set = XmlGenesis.Load<StaticSet>(Manager.G2CoreDB, entry.Guid.ToGuid());

                set.ToSql(sw);
                sw.WriteLine();

                foreach (StaticPiece piece in set.Pieces)
                {
                    piece.ToSql(set.Guid, sw);
                }
            }
            sw.WriteLine("--End Static Sets");

            // The writer is only closed here, after every section has been written.
            sw.Close();
        }

        /// <summary>
        /// Opens a fixed donation page in the browser.
        /// </summary>
        public static void DonateNow()
        {
            Utility.LaunchBrowser("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_HOSTED_BUTTON_ID");
        }

        

        
    }
}
