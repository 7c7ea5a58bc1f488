/*
 * Tests the user and core databases by saving each kind of data set and loading it back. They also
 * cover the Inherit-mode merge of a user document over its core document, and a terrain compile
 * written to and read from transitions.bin and transitions.idx. Every test starts from Install,
 * which sets up a fresh home, one compiler's workspace and initialized databases. Reads go through
 * Manager.G2DB, and a missing user document falls back to the core one.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// The library's databases and their data sets, terrain compile, BMP import.
	/// </summary>
	public class DataTests : IDisposable
	{
		#region Fields
		private readonly string home;
		#endregion

		public DataTests()
		{
			this.home = TestHome.Create();
			DataTests.Install(this.home);
		}

		/// <summary>
		/// The paths as CYTEVO -i registers them, a workspace on the one compiler, the databases open.
		/// </summary>
		internal static void Install(string home)
		{
			// Registers the three paths CYTEVO -i would write, then loads the manager and
			// compilers. It makes a current workspace on the only compiler, whose Guid is set in
			// "B" (braced) form, and only then initializes the core databases. Single throws
			// unless exactly one compiler was loaded.
			Configuration global = new Configuration();
			Bucket paths = global.Buckets["Genesis 2"]["v2.5"];
			paths["InstallPath"].Value = Path.Combine(home, "Genesis");
			paths["Database"]["InstallPath"].Value = Path.Combine(home, "core");
			paths["Database"]["Path"].Value = Path.Combine(home, "user");
			global.Save();

			Manager.InitializeManager();
			Manager.LoadCompilers(null);
			Workspace workspace = new Workspace() { Project = "Test" };
			workspace.Options["Compiler"].SetValue(Manager.Compilers.Keys.Single().ToString("B"));
			Manager.Settings.Workspaces.Add(workspace);
			Manager.Settings.CurrentWorkspace = workspace;
			Manager.InitializeCore();
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		[Fact]
		public void AFreshInstallFindsTheCoreDefaultsThroughTheUserDatabase()
		{
			G2Database db = Manager.G2DB;
			// On a fresh install, 256 altitudes, two named terrains, a one-pattern single set, a
			// 12-pattern generic set and a 26-entry altitude table all come from the core
			// defaults.
			Assert.Equal(256, Altitudes.Load(db).AltitudeList.Length);
			Assert.Equal(new[] { "Grass", "Dirt" }, Terrains.Load(db).TerrainList.Where(t => !t.IsEmpty).Select(t => t.Name));
			Assert.Equal("AAA AAA AAA", XmlGenesis.Load<Patterns>(db, db.DefaultSinglePattern).PatternList.Single().ToString());
			Assert.Equal(12, XmlGenesis.Load<Patterns>(db, db.DefaultGenericPattern).PatternList.Length);
			Assert.Equal(2 * 13, XmlGenesis.Load<AltitudeTable>(db, db.DefaultAltitude).AltitudeList.Length);
			Assert.Equal(new[] { "Generic", "Single" }, db["Terrains"]["Patterns"].Entries.Select(e => e.Name).OrderBy(n => n));
			// An unknown Guid gives null rather than throwing.
			Assert.Null(db.Find("Terrains", "Patterns")[Guid.NewGuid()]);
			// These reads alone do not create the user database folder.
			Assert.False(Directory.Exists(Path.Combine(this.home, "user")));
		}

		[Fact]
		public void EachDataSetIsSavedToTheUserDatabaseAndLoadedBack()
		{
			StaticSetGroups groups = new StaticSetGroups();
			groups.Groups.Add(new StaticSetGroup(4, "Trees"));
			groups.Save(Manager.G2DB);
			// Reinitializing the core reloads static groups, so Manager.StaticGroups now holds
			// group 4.
			Manager.InitializeCore();
			Assert.Equal("Trees", Manager.StaticGroups[4].Name);
			G2Database db = Manager.G2DB;

			Registry registry = Registry.Load(db);
			registry.Entries = new[] { new RegisterEntry() { Sequence = "A=05,B=12" } };
			registry.Data.DataMode = DataModeType.Override;
			registry.Save(db);
			registry = Registry.Load(db);
			Assert.Equal(DataModeType.Override, registry.DataMode);
			// In the sequence "A=05,B=12", A is the terrain looked up (5) and the second
			// transition pattern carries B's ID, 12.
			Assert.Equal(12, Registry.GetEntriesByTerrain(registry, 5).Single().TransitionPatterns[1].ID);

			Altitudes altitudes = Altitudes.Load(db);
			altitudes.AltitudeList[200] = new Altitude(200, RGB.Set(1, 2, 3), 40) { DataMode = DataModeType.Inherit };
			altitudes.Save(db);
			Assert.Equal(new object[] { RGB.Set(1, 2, 3), DataModeType.Inherit }, new object[] { Altitudes.Load(db).AltitudeList[200].Color, Altitudes.Load(db).AltitudeList[200].DataMode });
			// Saving altitudes refreshes the Manager's table: index 40, the third constructor
			// value, now points at altitude 200.
			Assert.Equal(200, Manager.AltitudeTable[40].ID);

			Terrains terrains = Terrains.Load(db);
			terrains.TerrainList[9].Name = "Grass";
			terrains.TerrainList[9].FileData = new[] { new TerrainFileData() { TransitionTo = 3, Base = "b", Theme = null } };
			terrains.SetInherit();
			terrains.Save(db);
			TerrainMap grass = Terrains.Load(db).TerrainDic[9];
			// A Theme of null round-trips equal to a FileData whose Theme was never set.
			Assert.Equal(new TerrainFileData() { TransitionTo = 3, Base = "b" }, grass.FileData.Single());
			// SetInherit marks both the terrain and each of its FileData entries as Inherit.
			Assert.Equal(new[] { DataModeType.Inherit, DataModeType.Inherit }, new[] { grass.DataMode, grass.FileData[0].DataMode });

			Patterns patterns = new Patterns() { Name = "Mine", DataMode = DataModeType.Ignore };
			patterns.PatternList = new[] { new Pattern("ABCDEFGHIAAAAAAAAAAAA", 2, 3) };
			patterns.Save(db);
			// Saving a new Patterns document adds a catalogue entry under its Guid that carries
			// its name.
			Assert.Equal("Mine", db["Terrains"]["Patterns"][patterns.Guid.ToGuid()].Name);
			patterns = XmlGenesis.Load<Patterns>(db, patterns.Guid.ToGuid());
			Assert.Equal(DataModeType.Ignore, patterns.Data.DataMode);
			// The third Pattern constructor value comes back as StaticTileDirection 3.
			Assert.Equal(3, (byte)patterns.PatternList.Single().StaticTileDirection);

			AltitudeTable table = new AltitudeTable() { Name = "Hills" };
			table.AltitudeList = new[] { new AltitudeMap(4) { Z = 5, MaxZ = 9 } };
			table.Save(db);
			Assert.Equal(table.AltitudeList, XmlGenesis.Load<AltitudeTable>(db, table.Guid.ToGuid()).AltitudeList);

			TransitionMap map = new TransitionMap() { Name = "Shore", ID = 1, TransitionTo = 2 };
			map.MapTiles = new[] { new TransitionData() { Cell = new MapDataCell(0x10, 2, 256), Direction = 1 } };
			map.Save(db);
			Assert.Equal(map.MapTiles, XmlGenesis.Load<TransitionMap>(db, map.Guid.ToGuid()).MapTiles);

			StaticSet set = new StaticSet("Oak", 2) { Enabled = true, Chance = .25f };
			set.Pieces.Add(new StaticPiece() { TileID = 0xCCA, Hue = 3, XOffset = -1, YOffset = 2, Z = 5 });
			set.MoveGroup(Manager.StaticGroups[4]);
			set.Save(db);
			// MoveGroup stores the group ID "4" in the catalogue entry's Extra, and loading
			// resolves it to the Manager's own group instance.
			Assert.Equal("4", db.Find("Statics", "Sets").Entries.Single().Extra);
			StaticSet loaded = XmlGenesis.Load<StaticSet>(db, set.Guid.ToGuid());
			Assert.Equal(set.Pieces, loaded.Pieces);
			Assert.Same(Manager.StaticGroups[4], loaded.Group);

			StaticTheme theme = new StaticTheme() { Name = "Forest", TerrainGrid = 9 };
			theme.StaticMap.Add(new StaticSetMap() { Ref = set.Guid, ChanceFixed = 30, Density = 2 });
			theme.Save(db);
			db.Find("Statics", "Themes")[theme.Guid.ToGuid()].Name = "Woods";
			theme.Name = "Woods";
			// Saving again under the same Guid updates the one catalogue entry rather than adding
			// a second.
			theme.Save(db);
			theme = XmlGenesis.Load<StaticTheme>(db, theme.Guid.ToGuid());
			Assert.Equal("Woods", db.Find("Statics", "Themes").Entries.Single().Name);
			// ChanceFixed 30 reads back as Chance 0.3, and ToString shows the referenced set's
			// name, the percentage and the density.
			Assert.Equal(.3f, theme.StaticMap.Single().Chance);
			Assert.Equal("Oak (30%, 2)", theme.StaticMap.Single().ToString());

			// Delete removes both the catalogue entry and the document, so a later Load returns
			// null.
			XmlGenesis.Delete(db, theme);
			Assert.Empty(db.Find("Statics", "Themes").Entries);
			Assert.Null(XmlGenesis.Load<StaticTheme>(db, theme.Guid.ToGuid()));
		}

		[Fact]
		public void AUserDocumentInInheritModeMergesItsCoreDocument()
		{
			Registry core = Registry.Load(Manager.G2CoreDB);
			// Core holds three transitions: 00 to 01, 01 to 02 and 02 to 00.
			core.Entries = new[] { "A=00,B=01", "A=01,B=02", "A=02,B=00" }.Select(s => new RegisterEntry() { Sequence = s }).ToArray();
			core.Save(Manager.G2CoreDB);

			Registry user = new Registry();
			user.DataMode = DataModeType.Inherit;
			user.Entries = new[]
			{
				new RegisterEntry() { Sequence = "A=00,B=01", DataMode = DataModeType.Override },
				new RegisterEntry() { Sequence = "A=01,B=02", DataMode = DataModeType.Ignore },
				new RegisterEntry() { Sequence = "A=05", DataMode = DataModeType.Override },
				new RegisterEntry() { Sequence = "A=09", DataMode = DataModeType.Inherit },
			};
			user.Save(Manager.G2DB);

			RegisterEntry[] merged = Registry.Load(Manager.G2DB).Entries;
			// The merge keeps the core order. Matching user entries lend their modes (Override,
			// Ignore), the core-only 02 entry becomes Inherit, and the new Override A=05 is
			// appended. The new Inherit A=09 has no core entry to inherit from and is dropped.
			Assert.Equal(new[] { "A=00,B=01", "A=01,B=02", "A=02,B=00", "A=05" }, merged.Select(e => e.Sequence));
			Assert.Equal(new[] { DataModeType.Override, DataModeType.Ignore, DataModeType.Inherit, DataModeType.Override }, merged.Select(e => e.DataMode).ToArray());

			// Outside Inherit mode the user's document stands alone.
			user.DataMode = DataModeType.Override;
			user.Save(Manager.G2DB);
			// In Override mode all four user entries are kept, A=09 included.
			Assert.Equal(4, Registry.Load(Manager.G2DB).Entries.Length);

			// A table document keeps the core's Guid, so the same key merges the core's patterns.
			Patterns patterns = XmlGenesis.Load<Patterns>(Manager.G2DB, Manager.G2DB.DefaultSinglePattern);
			patterns.Data.DataMode = DataModeType.Inherit;
			patterns.PatternList = new[] { new Pattern("AAAAAAAAA", 5, 5) { DataMode = DataModeType.Override } };
			patterns.Save(Manager.G2DB);
			// The user copy of the default single pattern keeps the core's Guid, so the catalogue
			// still has one entry for it.
			Assert.Equal(Manager.G2DB.DefaultSinglePattern.ToRaw(), patterns.Guid);
			Assert.Single(Manager.G2DB["Terrains"]["Patterns"].Entries, e => e.Guid == patterns.Guid);
			Pattern single = XmlGenesis.Load<Patterns>(Manager.G2DB, Manager.G2DB.DefaultSinglePattern).PatternList.Single();
			Assert.Equal(new object[] { DataModeType.Override, (byte)5 }, new object[] { single.DataMode, (byte)single.MapTileDirection });
			// The user's override (direction 5) is read through G2DB while the core document still
			// reads 0.
			Assert.Equal(0, (byte)XmlGenesis.Load<Patterns>(Manager.G2CoreDB, Manager.G2DB.DefaultSinglePattern).PatternList.Single().MapTileDirection);
		}

		[Fact]
		public void ACompiledTerrainIsWrittenAndReadBackWithTheSameTransitions()
		{
			G2Database db = Manager.G2DB;
			Registry registry = Registry.Load(db);
			// Terrain 1 transitions to terrain 2, matching the map's ID and TransitionTo below.
			registry.Entries = new[] { new RegisterEntry() { Sequence = "A=01,B=02" } };
			registry.Save(db);

			TransitionMap map = new TransitionMap() { Name = "Shore", ID = 1, TransitionTo = 2 };
			map.MapTiles = new[] { new TransitionData() { Cell = new MapDataCell(0x10), Direction = 1 }, new TransitionData() { Cell = new MapDataCell(0x11), Direction = 2 } };
			map.StaticTiles = new[] { new TransitionData() { Cell = new MapDataCell(0x20), Direction = 1 } };
			map.Save(db);

			AltitudeTable table = XmlGenesis.Load<AltitudeTable>(db, db.DefaultAltitude);
			// Raises the static altitude for direction 1 to 7, which shows up as the Z of the
			// north static cell.
			table.AltitudeList.First(a => a.Direction == 1 && a.Type == AltitudeType.Static).Z = 7;
			table.Save(db);

			StaticSet set = new StaticSet("Rocks", 1) { Enabled = true };
			set.Pieces.Add(new StaticPiece() { TileID = 0x1363, Z = 1 });
			set.Save(db);
			StaticTheme theme = new StaticTheme() { Name = "Rocky" };
			theme.StaticMap.Add(new StaticSetMap() { Ref = set.Guid, ChanceFixed = 10, Density = 3 });
			theme.Save(db);

			Terrains terrains = Terrains.Load(db);
			TerrainMap sand = terrains.TerrainDic[1];
			sand.Name = "Sand";
			sand.FileData = new[] { new TerrainFileData() { TransitionTo = 2, Base = map.Guid, Pattern = db.DefaultGenericPattern.ToRaw(), Altitude = db.DefaultAltitude.ToRaw(), Theme = theme.Guid } };

			Terrain terrain = sand.Compile(new ThreadProgressBar());
			// Terrain 3 has no FileData, so compiling it yields null.
			Assert.Null(terrains.TerrainDic[3].Compile(new ThreadProgressBar()));
			// One transition for each of the generic set's 12 patterns.
			Assert.Equal(12, terrain.Transitions.Length);
			Transition north = terrain.Transitions.Single(t => t.Pattern.MapTileDirection == 1);
			// Only map tiles whose Direction matches the pattern's direction, here 1, are taken.
			Assert.Equal(map.MapTiles.Take(1), north.MapTiles);
			Assert.Equal(new MapDataCell(0x20, 7, 256), north.StaticTiles.Single().Cell);
			// The hash is built from the pattern's nine cells as terrain IDs: three of 2 then six
			// of 1.
			Assert.Equal(HashKey.SetHash(new byte[] { 2, 2, 2, 1, 1, 1, 1, 1, 1 }), north.Hash);

			// As the compile window writes them: transitions.bin and one index record per terrain.
			using (BinaryWriter data = new BinaryWriter(File.Create(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.bin"))))
			using (BinaryWriter index = new BinaryWriter(File.Create(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.idx"))))
			{
				terrain.Write(data);
				// One index record per terrain: the start offset 0 and the byte length of its
				// data.
				index.Write(0);
				index.Write((int)data.BaseStream.Length);
			}

			TransitionIndex transitions = new TransitionIndex();
			int length, none;
			// Seek(0) returns a stream positioned at terrain 0's data and gives its recorded
			// length. Seek(1) is null because the index holds one record.
			Terrain read = new Terrain(new BinaryReader(transitions.Seek(0, out length)));
			transitions.Close();
			Assert.Null(transitions.Seek(1, out none));
			Assert.Equal(new object[] { (byte)1, "Sand", 12 }, new object[] { read.ID, read.Name, read.Transitions.Length });
			Transition back = read.Transitions.Single(t => t.Hash.Equals(north.Hash));
			Assert.Equal(new object[] { north.Pattern.Sequence, north.TransitionTo, "Rocky" }, new object[] { back.Pattern.Sequence, back.TransitionTo, back.Theme.Name });
			Assert.Equal(north.MapTiles.Concat(north.StaticTiles), back.MapTiles.Concat(back.StaticTiles));

			// Written again, the terrain read back gives the same bytes, its themes' pieces included.
			MemoryStream again = new MemoryStream();
			read.Write(new BinaryWriter(again));
			Assert.Equal(File.ReadAllBytes(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.bin")), again.ToArray());
			// Rewriting the terrain read back gives the same bytes, and their count matches the
			// indexed length.
			Assert.Equal(length, again.Length);

			// Destroy deletes the transition index file.
			Transition.Destroy();
			Assert.False(File.Exists(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.idx")));
		}
	}
}
