/*
 * Drives the main window's map dialogs: Map Management removing and adding a workspace map, and
 * the bitmap import writing map images. Each test installs a workspace holding Malas and Tokuno,
 * fills Core's private map list by reflection, and shows a Client whose Maps list is checked after
 * each dialog. Controls are found by name and clicked, and the import's background run is awaited
 * by pumping window messages.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// The workspace's maps from the main window: Map Management and the bitmap import.
	/// </summary>
	public class MapTests : IDisposable
	{
		#region Fields
		private readonly string home;
		private readonly Client client;
		#endregion

		public MapTests()
		{
			this.home = TestHome.Create();
			DataTests.Install(this.home);
			// Malas is the first map, so index 0 in the Map Management list.
			Core.Settings.CurrentWorkspace.AddMap(MapInfo.Malas);
			Core.Settings.CurrentWorkspace.AddMap(MapInfo.Tokuno);

			// The map list Core.Main loads.
			typeof(Core).GetField("maps", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, MapInfo.GetMaps());
			// Core's private "maps" field is filled first, as Core.Main would do, so the client
			// and dialogs built after it see the known maps.
			this.client = new Client();
			this.client.Show();
		}

		public void Dispose()
		{
			this.client.Dispose();
			TestHome.Delete(this.home);
		}

		[Fact]
		public void MapManagementRemovesAMapAndAddsItBackFromTheKnownMaps()
		{
			// A user map definition that cannot be read leaves the built-in maps known.
			File.WriteAllText(Path.Combine(Manager.GetDirectoryPath(ManagerGroup.Data), "MapInfo.xml"), "<Maps><MapInfo Name=\"Mine\" Width=\"wide\" /></Maps>");
			using (MapManagement management = new MapManagement())
			{
				management.Show();
				Find<ListBox>(management, "mapList").SelectedIndex = 0;
				Find<Button>(management, "removeMap").PerformClick();
			}

			Assert.Equal(new[] { "Tokuno" }, this.client.Maps.Cast<MapInfo>().Select(m => m.MapName));
			Assert.Equal(new[] { "Tokuno" }, Core.Settings.CurrentWorkspace.Maps.Select(m => m.MapName));

			using (MapManagement management = new MapManagement())
			{
				management.Show();
				ComboBox available = Find<ComboBox>(management, "availableMaps");
				// After the removal, Malas is the only map the combo box offers.
				Assert.Equal(new[] { "Malas" }, available.Items.Cast<MapInfo>().Select(m => m.MapName));
				available.SelectedIndex = 0;
				Find<Button>(management, "addMap").PerformClick();
				Find<Button>(management, "saveclosebutton").PerformClick();
			}

			Assert.Equal(new[] { "Tokuno", "Malas" }, this.client.Maps.Cast<MapInfo>().Select(m => m.MapName));
			Manager.InitializeManager();
			// Reinitializing reads the saved workspace: the maps are kept in their new order with
			// their map types.
			Assert.Equal(new[] { "Tokuno Tokuno", "Malas Malas" }, Manager.Settings.FindProject("Test").Maps.Select(m => m.MapName + " " + m.MapType));
			Assert.Equal(7, Manager.AllMaps.Count);
		}

		[Fact]
		public void AnImportOfAn8BitAndA24BitImageWritesTheMapImagesAndAddsTheMap()
		{
			using (ImportBitmap import = this.OpenImport())
			{
				Find<ComboBox>(import, "mapList").SelectedItem = MapInfo.Ilshenar;
				// The 8-bit image fills the terrain slot and the 24-bit one the altitude slot, as
				// the template in OpenImport expects.
				Assert.Contains("Import: OK", Import(import, this.WriteBmp("terrain.bmp", PixelFormat.Format8bppIndexed), this.WriteBmp("altitude.bmp", PixelFormat.Format24bppRgb)));
			}

			string path = Path.Combine(Manager.GetDirectoryPath(ManagerGroup.Bitmaps, "Test"), "Ilshenar");
			// Red pixels became terrain index 3 and black ones 0, on the terrain palette; the
			// altitude image likewise maps lime to 200.
			Assert.Equal(new byte[] { 3, 0 }, ReadIndexes(Path.Combine(path, "Terrain.bmp"), Central.GetTerrainPalette().Entries[3], 3));
			Assert.Equal(new byte[] { 200, 0 }, ReadIndexes(Path.Combine(path, "Altitude.bmp"), Central.GetAltitudePalette().Entries[200], 200));
			Assert.Contains(MapInfo.Ilshenar, this.client.Maps.Cast<MapInfo>());
			Manager.InitializeManager();
			Assert.Equal(MapInfo.Ilshenar, Manager.Settings.FindProject("Test").Maps.Last());
		}

		[Fact]
		public void AnImportReportsFilesThatDoNotMeetTheTemplate()
		{
			string notes = Path.Combine(this.home, "notes.txt");
			File.WriteAllText(notes, "not an image");
			string terrain = this.WriteBmp("terrain.bmp", PixelFormat.Format8bppIndexed);

			using (ImportBitmap import = this.OpenImport())
			{
				// An empty list and a text file both fail the template check. The terrain image
				// given twice fails on pixel format, since the second slot needs 24-bit.
				Assert.Contains("Import: DoesNotMeetRequirements", Import(import));
				Assert.Contains("Import: DoesNotMeetRequirements", Import(import, notes, terrain));
				Assert.Contains("Import: IncorrectPixelFormat", Import(import, terrain, terrain));
			}

			// A failed import adds no map.
			Assert.Equal(2, this.client.Maps.Count);
		}

		#region Helpers
		/// <summary>
		/// The import window once the default template is filled in as its user would: terrain 3 is
		/// red, altitude 200 lime, and the altitude image is a 24-bit one.
		/// </summary>
		private ImportBitmap OpenImport()
		{
			Central.LoadBmpImporter();
			string folder = Manager.GetDirectoryPath(ManagerGroup.BmpImporter);
			// The template is edited and saved as Default.xml before the window opens, so the
			// window loads the edited version.
			BmpImport template = Manager.XmlDeserialize<BmpImport>(Path.Combine(folder, "Default.xml.template"));
			template.Entries.Single(e => e.TargetType == 0 && e.ID == 3).PackedValue = "FF0000";
			template.Entries.Single(e => e.TargetType == 1 && e.ID == 200).PackedValue = "00FF00";
			template.ExpectedFiles[1].PixelFormat = PixelFormat.Format24bppRgb;
			Manager.XmlSerialize(Path.Combine(folder, "Default.xml"), template);

			ImportBitmap import = new ImportBitmap();
			import.Show();
			return import;
		}

		/// <summary>
		/// Runs the import from the window's button and waits for it; returns the log.
		/// </summary>
		private static string Import(ImportBitmap import, params string[] files)
		{
			ListBox list = Find<ListBox>(import, "fileList");
			list.Items.Clear();
			list.Items.AddRange(files);
			Button button = Find<Button>(import, "import");
			// The button stays disabled while the import runs. The loop pumps messages until it is
			// enabled again or 30 seconds pass, and the log is returned in either case.
			button.PerformClick();
			DateTime end = DateTime.Now.AddSeconds(30);

			while (!button.Enabled && DateTime.Now < end)
				Application.DoEvents();

			return Find<TextBox>(import, "log").Text;
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// Searches nested controls too; Single throws if the name matches none or more than
			// one.
			return (T)form.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// A 10x4 image, so its rows are padded, whose left half is red (8-bit) or lime (24-bit) and
		/// right half black.
		/// </summary>
		private string WriteBmp(string name, PixelFormat format)
		{
			string path = Path.Combine(this.home, name);
			using (Bitmap bitmap = new Bitmap(10, 4, format))
			{
				if (format == PixelFormat.Format8bppIndexed)
				{
					// The Palette getter hands back a copy, so the edited entries only take effect
					// once the palette is assigned back.
					ColorPalette palette = bitmap.Palette;
					palette.Entries[0] = Color.Black;
					palette.Entries[1] = Color.Red;
					bitmap.Palette = palette;
					BitmapData data = bitmap.LockBits(new Rectangle(0, 0, 10, 4), ImageLockMode.WriteOnly, format);
					for (int y = 0; y < 4; y++)
						Marshal.Copy(new byte[] { 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 }, 0, data.Scan0 + y * data.Stride, 10);
					bitmap.UnlockBits(data);
				}
				else
				{
					for (int x = 0; x < 10; x++)
						for (int y = 0; y < 4; y++)
							bitmap.SetPixel(x, y, x < 5 ? Color.Lime : Color.Black);
				}
				bitmap.Save(path, ImageFormat.Bmp);
			}
			return path;
		}

		/// <summary>
		/// The palette indexes of the first and last pixel of an 8-bit image, after checking its
		/// palette entry for that ID.
		/// </summary>
		private static byte[] ReadIndexes(string path, Color color, int id)
		{
			using (Bitmap bitmap = new Bitmap(path))
			{
				Assert.Equal(PixelFormat.Format8bppIndexed, bitmap.PixelFormat);
				Assert.Equal(color.ToArgb(), bitmap.Palette.Entries[id].ToArgb());
				BitmapData data = bitmap.LockBits(new Rectangle(0, 0, 10, 4), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
				// The second byte is pixel (9, 3), the last pixel of the last row; the offset is 3
				// × Stride + 9 because rows are padded.
				byte[] indexes = { Marshal.ReadByte(data.Scan0), Marshal.ReadByte(data.Scan0, 3 * data.Stride + 9) };
				bitmap.UnlockBits(data);
				return indexes;
			}
		}
		#endregion
	}
}
