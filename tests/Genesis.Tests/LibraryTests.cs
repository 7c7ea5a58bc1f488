/*
 * Tests the library's settings file, compiler tile directions, map definitions, static record I/O
 * and OSInfo. Each test gets a fresh home with only the install path registered and the manager
 * initialized. InitializeManager is called again inside tests to reload what was saved, so each
 * assertion after it reads persisted state rather than objects in memory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// The library's settings, compilers, map definitions, static records, OSInfo.
	/// </summary>
	public class LibraryTests : IDisposable
	{
		#region Fields
		private readonly string home;
		#endregion

		public LibraryTests()
		{
			this.home = TestHome.Create();

			// The install path as CYTEVO -i registers it.
			Configuration global = new Configuration();
			// Only InstallPath is set, which is enough for InitializeManager and the folders the
			// tests use.
			global.Buckets["Genesis 2"]["v2.5"]["InstallPath"].Value = Path.Combine(this.home, "Genesis");
			global.Save();
			Manager.InitializeManager();
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		[Fact]
		public void SettingsKeepWorkspacesUntilRemovedOrDestroyed()
		{
			Manager.LoadCompilers(null);
			Guid id = Manager.Compilers.Keys.Single();
			Workspace alpha = new Workspace() { Project = "Alpha" };
			alpha.AddMap(MapInfo.Malas);
			alpha.Options["Compiler"].SetValue(id.ToString("B"));
			Workspace beta = new Workspace() { Project = "Beta" };
			beta.AddMap(MapInfo.Tokuno);
			Manager.Settings.Workspaces.Add(alpha);
			Manager.Settings.Workspaces.Add(beta);
			// SeaLevel is stored as a signed byte, so -5 must survive the save.
			Manager.Settings.Options["SeaLevel"].SetValue<sbyte>(-5);
			Manager.Settings.Save();

			Manager.InitializeManager();
			Config settings = Manager.Settings;
			Assert.Equal(new[] { "Alpha", "Beta" }, settings.Workspaces.Select(w => w.ToString()));
			Assert.Equal(MapInfo.Malas, settings.FindProject("Alpha").Maps.Single());
			Assert.Same(Manager.Compilers[id], settings.FindProject("Alpha").Compiler);
			Assert.Equal(MapInfo.Tokuno, settings.FindProject("Beta").Maps.Single());
			// Beta never had a compiler set, so it resolves to null.
			Assert.Null(settings.FindProject("Beta").Compiler);
			Assert.Null(settings.FindProject("Gamma"));
			Assert.Equal(-5, settings.Options["SeaLevel"].ToSByte());

			settings.RemoveWorkspace(settings.FindProject("Alpha"));
			settings.Save();
			Manager.InitializeManager();
			Assert.Equal("Beta", Manager.Settings.Workspaces.Single().Project);

			// Destroying the settings file makes the next InitializeManager start from defaults:
			// no workspaces, an empty ForumUniqueID and TCP 0.
			Config.Destroy();
			Manager.InitializeManager();
			Assert.Empty(Manager.Settings.Workspaces);
			Assert.Equal("", Manager.Settings.Options["ForumUniqueID"].Value);
			Assert.Equal(0, Manager.Settings.Options["TCP"].ToInt());
		}

		[Fact]
		public void TileDirectionsAreSavedReloadedAndResolvedThroughTheWorkspace()
		{
			Manager.LoadCompilers(null);
			BaseCompiler compiler = Manager.Compilers.Values.Single();
			string file = Manager.GetDirectoryPath(ManagerGroup.Compilers, compiler.Name + ".TD.xml");
			string name = compiler.TileDirections[10].Name;
			// Renames direction 10 by editing its quoted name in the compiler's TD.xml file. The
			// compilers are then reloaded so the change is read in.
			File.WriteAllText(file, File.ReadAllText(file).Replace("\"" + name + "\"", "\"Renamed\""));

			Manager.LoadCompilers(null);
			Workspace workspace = new Workspace();
			workspace.Options["Compiler"].SetValue(compiler.ID.ToString("B"));
			// The string conversion below resolves names through the current workspace's compiler,
			// so one must be set first.
			Manager.Settings.CurrentWorkspace = workspace;

			// The implicit conversion from "0x0A" keeps byte 10, converts back to the same text,
			// and takes its name from the edited file.
			TileDirection direction = "0x0A";
			Assert.Equal("Renamed", direction.Name);
			Assert.Equal(10, (byte)direction);
			Assert.Equal("0x0A", (string)direction);
			Assert.Equal("None", ((TileDirection)"0x7F").Name);
		}

		[Fact]
		public void GetMapsAddsUserDefinitionsToTheBuiltInMaps()
		{
			MapInfo user = new MapInfo(7, "Test Land", new Size(800, 600), MapType.None);
			using (XmlTextWriter writer = new XmlTextWriter(Path.Combine(Manager.GetDirectoryPath(ManagerGroup.Data), "MapInfo.xml"), Encoding.UTF8))
			{
				writer.WriteStartElement("Maps");
				user.XmlSerialize(writer);
				writer.WriteEndElement();
			}

			MapInfo[] maps = MapInfo.GetMaps();
			// Seven built-in maps plus the one user definition.
			Assert.Equal(8, maps.Length);
			Assert.Contains(MapInfo.Ilshenar, maps);
			Assert.Equal(user, maps.Single(m => m.ID == 7));
		}

		[Fact]
		public void StaticRecordsRoundTripThroughBothForms()
		{
			StaticCell[] cells = { new StaticCell(0x1234, 1, 2, -3, 0x55), new StaticCell(7, 7, 0, 20) };
			string path = Path.Combine(this.home, "statics.mul");

			using (FileStream stream = File.Create(path))
			{
				Assert.True(StaticCell.Write(stream, cells));
				Assert.True(new StaticIdx(14, 7, -1).Write(stream));
			}
			// Each static cell takes 7 bytes and the index record 12 (three ints): 2 × 7 + 12 =
			// 26.
			Assert.Equal(2 * 7 + 12, new FileInfo(path).Length);
			using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
			{
				Assert.Equal(cells, new[] { new StaticCell(reader), new StaticCell(reader) });
				Assert.Equal(new[] { 14, 7, -1 }, new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() });
			}

			// The per-writer form, with the cells in reverse order and the three ints read back as
			// Start, Length and Extra.
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				cells[1].Write(writer);
				cells[0].Write(writer);
				writer.Write(1);
				writer.Write(2);
				writer.Write(3);
			}
			using (FileStream stream = File.OpenRead(path))
			{
				Assert.Equal(cells.Reverse(), StaticCell.Read(stream, 2));
				StaticIdx idx = StaticIdx.Read(stream);
				Assert.Equal(new[] { 1, 2, 3 }, new[] { idx.Start, idx.Length, idx.Extra });
			}
		}

		[Fact]
		public void OSInfoReportsThisMachine()
		{
			// Reads the Linux proc files, so this test needs them to exist.
			string memTotal = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
			string family = File.ReadAllLines("/proc/cpuinfo").First(l => l.StartsWith("cpu family"));

			// MemTotal is given in kB, so it is scaled by 1024. The empty check is needed because
			// All is true for an empty token, and runs of spaces yield empty tokens.
			Assert.Equal(ulong.Parse(memTotal.Split(' ').Last(s => s.All(char.IsDigit) && s != "")) * 1024, OSInfo.TotalPhys);
			Assert.InRange(OSInfo.AvailPhys, 1UL, OSInfo.TotalPhys);
			Assert.Equal((uint)Environment.ProcessorCount, OSInfo.NumOfProcessors);
			Assert.Equal(uint.Parse(family.Split(':')[1].Trim()), OSInfo.ProcessorLevel);
			Assert.Equal("Unix", OSInfo.Platform);
		}
	}
}
