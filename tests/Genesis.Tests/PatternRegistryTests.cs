/*
 * Drives the registry editor and the pattern editor through their private controls, read by
 * reflection, much as a user would. The constructor gives each test a fresh home with installed
 * data and a game path, and Dispose deletes it again. The registry test names two terrains first
 * so the ID box lists them. It then builds, edits and removes entries, saves in Override mode and
 * checks the result in both a reopened editor and the database. The pattern test paints transition
 * cells, then adds, updates, filters, saves and reopens a pattern set. Modal windows raised by a
 * click are answered by a timer that is armed before the click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Genesis.Ultima;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// The pattern and registry editors, opened as the main window opens them and driven through
	/// their own controls.
	/// </summary>
	public class PatternRegistryTests : IDisposable
	{
		#region Fields
		/// <summary>
		/// Folder made by TestHome.Create for this test; Dispose removes it.
		/// </summary>
		private readonly string home;
		#endregion

		public PatternRegistryTests()
		{
			this.home = TestHome.Create();
			// Data goes in before the game path is set and before any editor opens, since both
			// tests read the databases through Manager.
			DataTests.Install(this.home);
			Manager.GlobalSettings.Buckets["GamePath"].Value = UltimaTests.Game;
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		#region Helpers
		/// <summary>
		/// Reads a private instance field by name. A wrong name makes GetField return null and the
		/// call throw; a wrong T makes the cast throw.
		/// </summary>
		private static T Get<T>(Form form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static void Click(Form form, string name)
		{
			// Button.PerformClick does nothing on a button that cannot be selected, which is why
			// Open shows each form first.
			Get<Button>(form, name).PerformClick();
		}

		/// <summary>
		/// Runs the action on the next modal window (a message box or a dialog) once it shows.
		/// </summary>
		private static void OnNextModal(Form owner, Action<Form> action)
		{
			// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the message
			// loop of a modal window that blocks the click.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += delegate
			{
				// OpenForms lists forms in opening order, so LastOrDefault takes the newest modal
				// window that is not the owner.
				Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner && f.Modal);
				if (modal != null)
				{
					// Disposing before the action stops further ticks, so the action runs once.
					// Until a modal shows, the timer keeps polling every 50 ms.
					timer.Dispose();
					action(modal);
				}
			};
			// The timer must run before the click that opens the modal, because that click does
			// not return until the modal closes.
			timer.Start();
		}

		private static T Open<T>() where T : Form, new()
		{
			T form = new T();
			form.Show();
			// Pumps pending messages so the form's load work is done before a test reads its
			// controls.
			Application.DoEvents();
			return form;
		}
		#endregion

		[Fact]
		public void TheRegistryEditorAddsEditsRemovesAndSavesEntries()
		{
			G2Database db = Manager.G2DB;
			// Names terrains 5 and 12 and saves them, so the ID box offers them by name.
			Terrains terrains = Terrains.Load(db);
			terrains.TerrainDic[5].Name = "Grass";
			terrains.TerrainDic[12].Name = "Dirt";
			terrains.Save(db);

			RegistryEditor editor = Open<RegistryEditor>();
			ListBox entries = Get<ListBox>(editor, "registrylist");
			ListBox sequence = Get<ListBox>(editor, "sequenceList");
			ComboBox ids = Get<ComboBox>(editor, "idBox");
			ComboBox keys = Get<ComboBox>(editor, "sequenceBox");
			// Each item reads as name, decimal ID and hex ID, e.g. ID 12 as "Dirt 12 (0C)".
			// Sorting makes the check independent of the box's order.
			Assert.Equal(new[] { "Dirt 1 (01)", "Dirt 12 (0C)", "Grass 0 (00)", "Grass 5 (05)" }, ids.Items.Cast<object>().Select(i => i.ToString()).OrderBy(s => s));

			// An entry from terrain patterns: C is added and removed again, B edited from Grass to Dirt.
			Click(editor, "newEntryButton");
			// Two entries are made. The first is edited; the second keeps the text "Sequence: "
			// and is removed at the end.
			Click(editor, "newEntryButton");
			entries.SelectedIndex = 0;
			// Picking terrain 5 before the keys are added gives each new key that terrain.
			ids.SelectedItem = ids.Items.Cast<TerrainMap>().First(t => t.ID == 5);
			foreach (string key in new[] { "A", "B", "C" })
			{
				keys.SelectedItem = key;
				Click(editor, "addButton");
			}
			// Index 2 is C, the last key added.
			sequence.SelectedIndex = 2;
			Click(editor, "removeButton");
			sequence.SelectedIndex = 1;
			// With B selected, changing the ID box moves B to terrain 12.
			ids.SelectedItem = ids.Items.Cast<TerrainMap>().First(t => t.ID == 12);
			// A given a key that sorts it last stays selected, and B keeps its key.
			sequence.SelectedIndex = 0;
			keys.SelectedItem = "C";
			// The list items are joined with the selected item. After A takes key C, the list
			// re-sorts to B, C and the selection follows the moved item, now last.
			Assert.Equal(new[] { "B 12 (0C)", "C 05 (05)", "C 05 (05)" }, sequence.Items.Cast<object>().Select(i => i.ToString()).Concat(new[] { sequence.SelectedItem.ToString() }));
			// Setting the key back to A restores the order before the entry is updated.
			keys.SelectedItem = "A";
			Get<ComboBox>(editor, "entryModeDataList").SelectedItem = DataModeType.Override;
			Click(editor, "updateButton");
			// The sequence lists key=ID pairs with two-digit IDs: A on 5 gives "A=05" and B on 12
			// gives "B=12".
			Assert.Equal("Sequence: A=05,B=12", entries.SelectedItem.ToString());
			// The untouched second entry is found by its exact text.
			entries.SelectedIndex = entries.FindStringExact("Sequence: ");
			Click(editor, "removeEntryButton");

			// Sets the data mode of the whole registry, which the save below writes. OnNextModal
			// then closes the box the save shows.
			Get<ComboBox>(editor, "dataModeList").SelectedItem = DataModeType.Override;
			OnNextModal(editor, box => box.Close());
			Click(editor, "saveButton");
			editor.Close();

			// The reopened editor reads from the database, so these checks prove the save.
			editor = Open<RegistryEditor>();
			Assert.Equal(new[] { "Sequence: A=05,B=12" }, Get<ListBox>(editor, "registrylist").Items.Cast<object>().Select(i => i.ToString()));
			Assert.Equal(DataModeType.Override, Get<ComboBox>(editor, "dataModeList").SelectedItem);
			editor.Close();

			// Only terrain 5 finds the entry, although its sequence also names 12.
			Registry registry = Registry.Load(db);
			Assert.Equal(DataModeType.Override, registry.Entries.Single().DataMode);
			Assert.Equal("A=05,B=12", Registry.GetEntriesByTerrain(registry, 5).Single().Sequence);
			Assert.Empty(Registry.GetEntriesByTerrain(registry, 12));
		}

		[Fact]
		public void ThePatternEditorPaintsAddsUpdatesFiltersAndSavesPatterns()
		{
			// Same check as the registry test: both direction boxes list the workspace compiler's
			// tile directions in the dictionary's order.
			PatternEditor editor = Open<PatternEditor>();
			TransitionButton[] buttons = Get<TransitionButton[]>(editor, "buttons");
			ComboBox colors = Get<ComboBox>(editor, "terrainListA");
			ComboBox mapDirections = Get<ComboBox>(editor, "mapDirectionList");
			ComboBox staticDirections = Get<ComboBox>(editor, "staticDirectionList");
			ComboBox filter = Get<ComboBox>(editor, "filterBy");
			ListBox patterns = Get<ListBox>(editor, "patternList");
			Dictionary<byte, TileDirection> directions = Manager.Settings.CurrentWorkspace.Compiler.TileDirections;
			Assert.Equal(directions.Values, mapDirections.Items.Cast<TileDirection>());
			Assert.Equal(directions.Values, staticDirections.Items.Cast<TileDirection>());

			// A 3x3 pattern with one cell of a second colour; a cell of the outer ring makes it 5x5,
			// and Blank makes it 3x3 again.
			colors.SelectedItem = 1;
			// Colour 1 on button 2 marks the third cell of the first row: the three rows read "AAB
			// AAA AAA".
			buttons[2].PerformClick();
			Assert.Equal("AAB AAA AAA", Get<TextBox>(editor, "patternSequence").Text);
			mapDirections.SelectedItem = directions[1];
			// Adds the first pattern with map direction key 1.
			Click(editor, "addPattern");
			colors.SelectedItem = 2;
			// Button 9 lies on the outer ring, so the pattern grows to 5x5. The text keeps the
			// three inner rows and adds four groups of the ring colour C.
			buttons[9].PerformClick();
			Assert.Equal("AAB AAA AAA CCC CCC CCC CCC", Get<TextBox>(editor, "patternSequence").Text);
			Click(editor, "addPattern");
			colors.SelectedItem = -1;
			// Colour -1 on button 0 shrinks the pattern back to 3x3 with its first text.
			buttons[0].PerformClick();
			Assert.Equal("AAB AAA AAA", Get<TextBox>(editor, "patternSequence").Text);
			patterns.SelectedIndex = 0;
			staticDirections.SelectedItem = directions[2];
			// Gives the first pattern static direction key 2, checked later as "1 2".
			Click(editor, "updatePattern");

			// The land art a button shows once it is given a terrain tile.
			buttons[4].UseArt = true;
			// With UseArt set, TileID 3 makes the button draw land tile 3. Its centre pixel (22,
			// 22) is compared with the art's own.
			buttons[4].TileID = 3;
			using (Bitmap face = new Bitmap(44, 44))
			{
				buttons[4].DrawToBitmap(face, new Rectangle(0, 0, 44, 44));
				Assert.Equal(Art.GetLand(3).GetPixel(22, 22).ToArgb(), face.GetPixel(22, 22).ToArgb());
			}

			Get<TextBox>(editor, "patternName").Text = "Mine";
			Get<ComboBox>(editor, "dataModeList").SelectedItem = DataModeType.Override;
			OnNextModal(editor, box => box.Close());
			// The box that the save shows is closed by the timer set just before.
			Click(editor, "savePattern");

			// Filtering hides the other size from the list and no filter shows both again; opening
			// the saved set brings both back.
			filter.SelectedIndex = 3;
			Assert.Equal(new[] { "AAB AAA AAA" }, patterns.Items.Cast<Pattern>().Select(p => p.ToString()));
			filter.SelectedIndex = 0;
			Assert.Equal(2, patterns.Items.Count);
			// After clearList empties the list, the open dialog's choice of the set named "Mine"
			// brings the saved patterns back. Setting DialogResult closes that dialog.
			Click(editor, "clearList");
			OnNextModal(editor, dialog =>
			{
				ListBox files = Get<ListBox>(dialog, "fileList");
				files.SelectedItem = files.Items.Cast<GuidEntry>().Single(f => f.Name == "Mine");
				dialog.DialogResult = DialogResult.OK;
			});
			Click(editor, "openPattern");
			Assert.Equal(DataModeType.Override, Get<ComboBox>(editor, "dataModeList").SelectedItem);
			// Each pattern is shown with its map and static direction keys. The 5x5 one keeps
			// static key 0, since its static direction was never set.
			Assert.Equal(new[] { "AAB AAA AAA 1 2", "AAB AAA AAA CCC CCC CCC CCC 1 0" },
				patterns.Items.Cast<Pattern>().Select(p => p + " " + p.MapTileDirection.Key + " " + p.StaticTileDirection.Key));
			// Under filter 4 the list holds one pattern; removing it leaves the filtered list
			// empty.
			filter.SelectedIndex = 4;
			patterns.SelectedIndex = 0;
			Click(editor, "removePattern");
			Assert.Empty(patterns.Items);
			editor.Close();
		}
	}
}
