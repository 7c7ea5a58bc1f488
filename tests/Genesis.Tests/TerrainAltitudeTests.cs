/*
 * Exercises the terrain and altitude editors end to end by setting their named controls and
 * clicking their buttons, then reloads the saved data from Manager.G2DB to check what was written.
 * Each test gets a fresh home with the data installed by the constructor, and Dispose deletes it.
 * Modal dialogs cannot be answered after the click that opens them, because the click blocks until
 * they close. Answer therefore starts a timer first, and the tick runs inside the dialog's own
 * message loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Genesis.Ultima;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// The terrain and altitude editors, driven through their own controls as the main window
	/// opens them; their dialogs are answered from a timer while they are shown.
	/// </summary>
	public class TerrainAltitudeTests : IDisposable
	{
		#region Fields
		/// <summary>
		/// Per-test directory, created with the installed data in the constructor and deleted in
		/// Dispose.
		/// </summary>
		private readonly string home;
		#endregion

		public TerrainAltitudeTests()
		{
			this.home = TestHome.Create();
			DataTests.Install(this.home);
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		[Fact]
		public void TheTerrainEditorShowsAndChangesATerrainAndSavesBothTablesAndTheSwatches()
		{
			// The game path must be set before the art cache is built, and the build runs as
			// StartBuild, land, static, EndBuild, then Load.
			Manager.GlobalSettings.Buckets["GamePath"].Value = UltimaTests.Game;
			string cache = Path.Combine(this.home, "~art_cache.dat");
			ArtCache.StartBuild(cache);
			ArtCache.BuildLandCache();
			ArtCache.BuildStaticCache();
			ArtCache.EndBuild();
			ArtCache.Load(cache);
			// Terrain 2 is seeded with known values so the editor's controls can be checked
			// against them; its single FileData entry is what the transition manager lists later.
			Terrains stored = Terrains.Load(Manager.G2DB);
			stored.TerrainList[2].Name = "Sand";
			stored.TerrainList[2].Color = RGB.Set(1, 2, 3);
			stored.TerrainList[2].TileID = 0x71;
			stored.TerrainList[2].Rnd = 25;
			stored.TerrainList[2].DataMode = DataModeType.Override;
			stored.TerrainList[2].FileData = new[] { new TerrainFileData() { TransitionTo = 3 } };
			stored.Save(Manager.G2DB);

			using (TAEditor editor = new TAEditor())
			{
				editor.Show();
				Get<Button>(editor, "loadTerrains").PerformClick();
				ListBox list = Get<ListBox>(editor, "colorListBox");
				list.SelectedIndex = 2;
				// TileID 0x71 shows as 113 in the numeric box.
				Assert.Equal(new object[] { "(1,2,3)", "Sand", 113m, 10m, DataModeType.Override },
					new object[] { Get<Control>(editor, "color").Text, Get<Control>(editor, "terrainName").Text, Get<NumericUpDown>(editor, "tileIDBox").Value,
						Get<NumericUpDown>(editor, "rndAmount").Value, Get<ComboBox>(editor, "entryModeDataList").SelectedItem });

				Get<Control>(editor, "terrainName").Text = "Grass";
				Get<NumericUpDown>(editor, "rndAmount").Value = 7;
				// The art viewer's pick of ID 3 becomes the TileID that the reload expects.
				Answer<ArtViewerDialog>(editor, "findTileButton", d => { d.SelectedArtID = 3; Accept(d); });
				// Only red and green are changed, so blue keeps the stored 3, giving (50,160,3).
				Answer<AdobeColorPicker>(editor, "colorPicker", p => { Get<NumericUpDown>(p, "red").Value = 50; Get<NumericUpDown>(p, "green").Value = 160; Accept(p); });
				Answer<TransitionManager>(editor, "browseBase", m => { Assert.Single(Get<ListBox>(m, "baseTranstions").Items); m.Close(); });
				Get<ComboBox>(editor, "entryModeDataList").SelectedItem = DataModeType.Inherit;
				Assert.Equal("(50,160,3)", Get<Control>(editor, "color").Text);

				// The altitude table is shown in the same list box, so list now selects altitude
				// 4.
				Get<Button>(editor, "loadAltitudes").PerformClick();
				list.SelectedIndex = 4;
				// Only blue is set, so the reload expects altitude 4's red and green of 4 with
				// blue 255.
				Answer<AdobeColorPicker>(editor, "colorPicker", p => { Get<NumericUpDown>(p, "blue").Value = 255; Accept(p); });
				// One save writes the terrain table, the altitude table and Terrain.aco in the
				// Photoshop directory, all checked below.
				Get<Button>(editor, "save").PerformClick();
			}

			TerrainMap grass = Terrains.Load(Manager.G2DB).TerrainList[2];
			Assert.Equal(new object[] { "Grass", RGB.Set(50, 160, 3), (ushort)3, 7, DataModeType.Inherit }, new object[] { grass.Name, grass.Color, grass.TileID, grass.Rnd, grass.DataMode });
			Assert.Equal(RGB.Set(4, 4, 255), Altitudes.Load(Manager.G2DB).AltitudeList[4].Color);
			Assert.True(File.Exists(Path.Combine(Manager.GetDirectoryPath(ManagerGroup.Photoshop), "Terrain.aco")));
		}

		[Fact]
		public void TheAltitudeEditorEditsATableAndSavesItForTheNextOpen()
		{
			using (AltitudeEditor editor = new AltitudeEditor())
			{
				editor.Show();
				Open(editor);
				ListBox list = Get<ListBox>(editor, "altitudeList");
				// The installed "Global" table holds 26 entries.
				Assert.Equal(26, list.Items.Count);

				Get<ComboBox>(editor, "d1Alt").SelectedIndex = 2;
				Get<NumericUpDown>(editor, "z1Alt").Value = 5;
				Get<ComboBox>(editor, "entryModeDataList").SelectedItem = DataModeType.Override;
				// Two clicks of add leave exactly one new entry, 27 in all.
				Get<Button>(editor, "addButton").PerformClick();
				Get<Button>(editor, "addButton").PerformClick();
				Assert.Equal(27, list.Items.Count);

				// Turning on a random maximum of 9 makes the selected fixed entry the range "5 to
				// 9z".
				Get<CheckBox>(editor, "randomMax").Checked = true;
				Get<NumericUpDown>(editor, "maxZNumeric").Value = 9;
				Get<Button>(editor, "updateButton").PerformClick();
				Assert.Equal("5 to 9z, [East] (Map)", list.SelectedItem.ToString());
				list.SelectedIndex = 0;
				// Removing entry 0 brings the count back to 26, which the reopen expects.
				Get<Button>(editor, "removeButton").PerformClick();
				Answer<Form>(editor, "saveButton", box => box.Close());
			}

			using (AltitudeEditor editor = new AltitudeEditor())
			{
				editor.Show();
				Open(editor);
				ListBox list = Get<ListBox>(editor, "altitudeList");
				// The range entry is the only random one, so it is found without knowing its
				// position.
				AltitudeMap added = list.Items.Cast<AltitudeMap>().Single(a => a.IsRandom);
				list.SelectedItem = added;
				Assert.Equal(new object[] { 26, "5 to 9z, [East] (Map)", DataModeType.Override }, new object[] { list.Items.Count, added.ToString(), Get<ComboBox>(editor, "entryModeDataList").SelectedItem });
				// A fixed entry selected after a ranged one shows its own Z.
				Get<ComboBox>(editor, "d1Alt").SelectedIndex = 3;
				Get<Button>(editor, "addButton").PerformClick();
				Assert.Equal(5m, Get<NumericUpDown>(editor, "z1Alt").Value);

				// Clearing and renaming saves a second document, "Flat", next to "Global".
				Get<Button>(editor, "clearButton").PerformClick();
				Get<Control>(editor, "altitudeName").Text = "Flat";
				Answer<Form>(editor, "saveButton", box => box.Close());
			}

			Assert.Equal(new[] { "Flat", "Global" }, Manager.G2DB["Terrains"]["Altitudes"].Entries.Select(e => e.Name).OrderBy(n => n));
		}

		#region Helpers
		/// <summary>
		/// Searches every descendant; Single throws when the name is absent or appears more than
		/// once.
		/// </summary>
		private static T Get<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Opens the "Global" table through the editor's Open dialog.
		/// </summary>
		private static void Open(AltitudeEditor editor)
		{
			Answer<SelectFile<AltitudeTable>>(editor, "openButton", s =>
			{
				ListBox files = Get<ListBox>(s, "fileList");
				files.SelectedIndex = files.FindStringExact("Global");
				Accept(s);
			});
		}

		/// <summary>
		/// The dialog's AcceptButton must be set to a Button, or the cast throws.
		/// </summary>
		private static void Accept(Form dialog)
		{
			((Button)dialog.AcceptButton).PerformClick();
		}

		/// <summary>
		/// Clicks the button and answers the modal T it shows from a timer ticking in the dialog's
		/// own loop; an answer that fails closes the dialog and fails the test.
		/// </summary>
		private static void Answer<T>(Form owner, string button, Action<T> answer) where T : Form
		{
			Exception error = null;
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += delegate
			{
				// Picks the most recently opened modal form of type T; until it appears, the timer
				// keeps ticking.
				T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal);
				if (dialog != null)
				{
					// The timer is disposed before the answer runs, so each answer runs once.
					timer.Dispose();
					try
					{
						answer(dialog);
					}
					catch (Exception e)
					{
						// Closing the dialog lets the blocked click return, so the captured error
						// can be rethrown below.
						error = e;
						dialog.Close();
					}
				}
			};
			// The timer must be running before the click, because PerformClick does not return
			// while the dialog is shown.
			timer.Start();
			Get<Button>(owner, button).PerformClick();
			if (error != null)
				throw new InvalidOperationException("The answer failed.", error);
		}
		#endregion
	}
}
