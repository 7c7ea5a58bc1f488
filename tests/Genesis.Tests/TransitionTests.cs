/*
 * Drives the transition screens, opened from the main window's menu or created directly, and
 * checks what they save to the database and to the compiled transition index. The constructor
 * builds the art cache and sets up one registry entry whose letters A and B name terrains 1 (Sand)
 * and 2 (Water). Drive answers modal windows from a timer that runs in their own loop and calls a
 * step until it returns true. Raise calls Control's protected On* methods through reflection, so
 * paint, drag, mouse and key events are simulated without real input.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.Windows.Forms;
using GameFiles;
using Genesis.Drawing;
using Genesis.Ultima;
using Genesis.Web.Services;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// Transition editing: the screens driven through their own controls, opened as the
	/// main window's menu and the terrain editor open them.
	/// </summary>
	public class TransitionTests : IDisposable
	{
		#region Fields
		private readonly string home;
		/// <summary>
		/// The shared database, loaded once so setup and tests read and write the same G2DB.
		/// </summary>
		private readonly G2Database db;
		#endregion

		public TransitionTests()
		{
			this.home = TestHome.Create();
			DataTests.Install(this.home);
			// The art cache is needed for dropped art, the art viewer and the grid preview.
			Manager.GlobalSettings.Buckets["GamePath"].Value = UltimaTests.Game;
			string cache = Path.Combine(this.home, "art.dat");
			ArtCache.StartBuild(cache);
			ArtCache.BuildLandCache();
			ArtCache.BuildStaticCache();
			ArtCache.EndBuild();
			ArtCache.Load(cache);

			// Sand (1) next to water (2), as the registry and terrain editors leave them.
			this.db = Manager.G2DB;
			Registry registry = Registry.Load(this.db);
			// Sequence maps letter A to terrain 01 and letter B to terrain 02.
			registry.Entries = new[] { new RegisterEntry() { Sequence = "A=01,B=02" } };
			registry.Save(this.db);
			Terrains terrains = Terrains.Load(this.db);
			terrains.TerrainDic[1].Name = "Sand";
			terrains.TerrainDic[1].TileID = 0x71;
			terrains.TerrainDic[2].Name = "Water";
			terrains.TerrainDic[2].TileID = 0xA8;
			terrains.Save(this.db);
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		#region Helpers

		/// <summary>
		/// Unlike Get in the terrain tests, duplicates are allowed and the first match of type T
		/// wins; First throws when none matches.
		/// </summary>
		private static T Find<T>(Control root, string name) where T : Control
		{
			return root.Controls.Find(name, true).OfType<T>().First();
		}

		private static void Raise(Control control, string method, EventArgs e)
		{
			// Looks the method up on Control by name and invokes it with e, as the control would
			// on real input.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		/// <summary>
		/// Runs open while a timer hands the modal window it shows to step until step says it is
		/// done; a failing step, or one not done within ten seconds, closes the window.
		/// </summary>
		private static void Drive(Action open, Func<Form, bool> step)
		{
			ExceptionDispatchInfo error = null;
			int ticks = 0;
			using (Timer timer = new Timer() { Interval = 100 })
			{
				timer.Tick += delegate
				{
					// The most recently opened modal form is the one being driven.
					Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
					try
					{
						// With no modal form yet, the tick returns without counting. A step
						// returning false counts a tick, and 100 ticks of 100 ms give the
						// ten-second limit.
						if (dialog == null || (!step(dialog) && ++ticks < 100))
							return;
					}
					catch (Exception e)
					{
						// ExceptionDispatchInfo keeps the original stack trace when the error is
						// rethrown after the window closes.
						error = ExceptionDispatchInfo.Capture(e);
					}
					timer.Stop();
					// Closing the window lets open() return; a step that returned true is assumed
					// to have closed it.
					if (error != null || ticks >= 100)
						dialog.Close();
				};
				timer.Start();
				// open() blocks while the modal window is shown, and the timer's ticks run during
				// that time.
				open();
			}
			if (error != null)
				error.Throw();
		}

		/// <summary>
		/// Picks the named document in a SelectFile window opened by the button.
		/// </summary>
		private static void Browse(Control button, string name)
		{
			Drive(((Button)button).PerformClick, dialog =>
			{
				ListBox files = Find<ListBox>(dialog, "fileList");
				files.SelectedIndex = files.FindStringExact(name);
				Find<Button>(dialog, "select").PerformClick();
				// Done after one tick, because selecting closes the window.
				return true;
			});
		}

		private static void Click(Client client, string item)
		{
			((ToolStripMenuItem)client.MainMenuStrip.Items["editorsMenu"]).DropDownItems[item].PerformClick();
		}

		#endregion

		[Fact]
		public void TheEditorSavesDroppedTilesAsATransitionMapLinkedIntoTheTerrain()
		{
			// An entry without an 'A' pattern has no transitions, so Save writes nothing for it.
			Registry registry = Registry.Load(this.db);
			// Keeps the seeded entry at index 0 and adds a B-only entry at index 1.
			registry.Entries = new[] { registry.Entries[0], new RegisterEntry() { Sequence = "B=02" } };
			registry.Save(this.db);
			using (Client client = new Client())
			{
				client.Show();
				Drive(() => Click(client, "transitionEditor"), editor =>
				{
					ListBox entries = Find<ListBox>(editor, "registryList");
					TextBox name = Find<TextBox>(editor, "transitionName");
					// Entry 1 is saved first, and again at the end, so the B-only entry takes part
					// in both saves.
					entries.SelectedIndex = 1;
					name.Text = "Edge";
					Find<Button>(editor, "saveButton").PerformClick();
					entries.SelectedIndex = 0;
					ListBox transitions = Find<ListBox>(editor, "transitionList");
					transitions.SelectedIndex = 0;
					// Entry 0 yields 12 transitions.
					Assert.Equal(12, transitions.Items.Count);

					// The preview's centre cell shows the tile of the terrain its letter names.
					Pattern pattern = ((Transition)transitions.SelectedItem).Pattern;
					// Sequence[4] is the letter that the comparison treats as the centre; A
					// resolves to sand's 0x71 and anything else to water's 0xA8, the tiles set in
					// the constructor.
					Tile centre = GameFolder.Lands.Single(t => t.Id == (pattern.Sequence[4] == 'A' ? 0x71 : 0xA8));
					Bitmap preview = new Bitmap(176, 176);
					using (Graphics g = Graphics.FromImage(preview))
					{
						Raise(Find<TransitionGrid>(editor, "transitionGrid"), "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 176, 176)));
					}
					// In the 176 by 176 preview, (88,80) lies in the centre cell.
					Assert.Equal(centre.Color.ToArgb(), preview.GetPixel(88, 80).ToArgb());

					ListBox map = Find<ListBox>(editor, "mapList"), statics = Find<ListBox>(editor, "staticList");
					Action<ListBox, ArtEntry> drop = (list, art) =>
					{
						// DragEnter decides the effect; the drop is raised only when the list
						// accepts the art as a copy.
						DragEventArgs e = new DragEventArgs(new DataObject(art), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
						Raise(list, "OnDragEnter", e);
						if (e.Effect == DragDropEffects.Copy)
							Raise(list, "OnDragDrop", e);
					};
					// Land 3 and land 0xA8 go to the map list, and tree 0x0CCA to the static list.
					drop(map, ArtCache.LandArts[3]);
					drop(map, ArtCache.LandArts[0xA8]);
					drop(statics, ArtCache.StaticArts[0x0CCA]);
					Find<ComboBox>(editor, "selectType").SelectedIndex = 1;
					drop(statics, ArtCache.StaticArts[0x0CCA]);
					// After selectType changes to index 1, dropping 0x0CCA again still leaves one
					// static.
					Assert.Single(statics.Items);
					map.SelectedIndex = 0;
					// Delete removes the selected first map tile (3), leaving 0xA8.
					Raise(map, "OnKeyDown", new KeyEventArgs(Keys.Delete));
					Assert.Equal(new object[] { 0xA8 }, map.Items.Cast<object>());

					// Update stores the lists in the selected transition before Save names the map
					// "Shore".
					Find<Button>(editor, "updateTransition").PerformClick();
					name.Text = "Shore";
					Find<Button>(editor, "saveButton").PerformClick();
					entries.SelectedIndex = 1;
					name.Text = "Edge";
					Find<Button>(editor, "saveButton").PerformClick();
					editor.Close();
					// Closing the editor and returning true stops the timer.
					return true;
				});
			}

			TerrainFileData data = Terrains.Load(this.db).TerrainDic[1].FileData.Single();
			TransitionMap saved = data.LoadTransition();
			// The reload shows Sand's one FileData linking to "Shore", with transitions to terrain
			// 2 and the default generic pattern and altitude.
			Assert.Equal(new object[] { "Shore", (byte)2, this.db.DefaultGenericPattern.ToRaw(), this.db.DefaultAltitude.ToRaw() },
				new object[] { saved.Name, data.TransitionTo, data.Pattern, data.Altitude });
			Assert.Equal(new[] { 0xA8 }, saved.MapTiles.Select(t => (int)t.Cell.TileID));
			Assert.Equal(new[] { 0x0CCA }, saved.StaticTiles.Select(t => (int)t.Cell.TileID));
		}

		[Fact]
		public void TheManagerStoresThePickedDocumentsAndShowsTheirNamesWhenReopened()
		{
			TransitionMap shore = new TransitionMap() { Name = "Shore", ID = 1, TransitionTo = 2 };
			// Documents are saved first so that the file pickers can list them.
			shore.Save(this.db);
			StaticTheme rocky = new StaticTheme() { Name = "Rocky" };
			rocky.Save(this.db);
			TerrainMap sand = Terrains.Load(this.db).TerrainDic[1];

			// The manager edits sand's FileData in memory; the assertions read that same object
			// after the window is gone.
			using (TransitionManager manager = new TransitionManager(sand))
			{
				manager.Show();
				ListBox list = Find<ListBox>(manager, "baseTranstions");
				Browse(Find<Button>(manager, "browseFile"), "Shore");
				// The picked fields stay filled between adds, so the second entry is Shore plus
				// Rocky and the third adds Generic as well.
				Find<Button>(manager, "addToList").PerformClick();
				Browse(Find<Button>(manager, "browseFile4"), "Rocky");
				Find<Button>(manager, "addToList").PerformClick();
				Browse(Find<Button>(manager, "browseFile3"), "Generic");
				Find<Button>(manager, "addToList").PerformClick();
				list.SelectedIndex = 1;
				// Removing index 1 drops the Shore plus Rocky entry, so index 1 is then the
				// Generic one, which gets Global and Single.
				Find<Button>(manager, "removeFromList").PerformClick();
				list.SelectedIndex = 1;
				Browse(Find<Button>(manager, "browseFile2"), "Global");
				Browse(Find<Button>(manager, "browseFile3"), "Single");
				Find<Button>(manager, "updateList").PerformClick();
				// Save shows a message window, which is closed at the first tick.
				Drive(Find<Button>(manager, "saveButton").PerformClick, message => { message.Close(); return true; });
			}

			// An unpicked pattern and altitude table are the defaults; an unpicked theme is empty.
			string defaults = shore.Guid + " " + this.db.DefaultSinglePattern.ToRaw() + " " + this.db.DefaultAltitude.ToRaw() + " ";
			// The updated entry's picked Global and Single match the raw defaults, and it keeps
			// Rocky as its theme.
			Assert.Equal(new[] { defaults, defaults + rocky.Guid }, sand.FileData.Select(d => d.Base + " " + d.Pattern + " " + d.Altitude + " " + d.Theme));

			using (TransitionManager manager = new TransitionManager(sand))
			{
				manager.Show();
				ListBox list = Find<ListBox>(manager, "baseTranstions");
				// Both entries show their base document's name.
				Assert.Equal(new[] { "Shore", "Shore" }, list.Items.Cast<object>().Select(list.GetItemText));
				Func<string[]> shown = () => new[] { "baseFile", "altitudeFile", "patternFile", "staticFile", "transitionTo" }.Select(n => Find<TextBox>(manager, n).Text).ToArray();
				list.SelectedIndex = 1;
				Assert.Equal(new[] { "Shore", "Global", "Single", "Rocky", "2" }, shown());
				list.SelectedIndex = 0;
				// Entry 0 has no theme, so the static file box is empty.
				Assert.Equal("", shown()[3]);
			}
		}

		[Fact]
		public void CompilingWritesTransitionsThatReadBackAndTheMainWindowSeesThem()
		{
			TransitionMap shore = new TransitionMap() { Name = "Shore", ID = 1, TransitionTo = 2 };
			// One map tile 0x71 with direction 1, which the compiled Sand transitions must keep.
			shore.MapTiles = new[] { new TransitionData() { Cell = new MapDataCell(0x71), Direction = 1 } };
			shore.Save(this.db);
			Terrains terrains = Terrains.Load(this.db);
			terrains.TerrainDic[1].FileData = new[] { new TerrainFileData() { TransitionTo = 2, Base = shore.Guid, Pattern = this.db.DefaultGenericPattern.ToRaw(), Altitude = this.db.DefaultAltitude.ToRaw() } };
			terrains.Save(this.db);

			// The core data as the database update leaves it.
			ServiceHost host = GenesisService.Program.Start(new GenesisServiceClient().Endpoint.Address.Uri.ToString(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
			Assert.Equal("The core database is up to date.", ServiceJobTests.UpdateCoreData());
			host.Close();

			using (Client client = new Client())
			{
				client.Show();
				ToolStripItem status = Find<StatusStrip>(client, "status").Items["compileStatus"];
				Assert.Equal("Transitions not compiled", status.Text);
				Drive(() => Click(client, "compileTransitions"), compile =>
				{
					Button button = Find<Button>(compile, "compileButton");
					// The button may still be disabled on early ticks; the step finishes once the
					// button reads "Close", which happens after the compile runs.
					if (button.Enabled)
						button.PerformClick();
					return button.Text == "Close";
				});
				Assert.Equal("Transitions compiled", status.Text);
			}

			TransitionIndex index = new TransitionIndex();
			int length;
			// Record 0 is read as Sand before the index is closed; record 1 is expected to be
			// absent.
			Terrain sand = new Terrain(new BinaryReader(index.Seek(0, out length)));
			index.Close();
			Assert.Null(index.Seek(1, out length));
			Assert.Equal(new object[] { (byte)1, "Sand", 3 }, new object[] { sand.ID, sand.Name, sand.Transitions.Length });
			// Of Sand's three transitions, the one with map tile direction 1 carries the 0x71 tile
			// from "Shore".
			Assert.Equal(0x71, sand.Transitions.Single(t => t.Pattern.MapTileDirection == 1).MapTiles.Single().Cell.TileID);
		}

		[Fact]
		public void TheArtViewerShowsArtInRowsReportsHoverAndSelectionAndFindsAnEntry()
		{
			using (Client client = new Client())
			{
				client.Show();
				Drive(() => Click(client, "transitionEditor"), editor =>
				{
					ArtViewer viewer = Find<ArtViewerControl>(editor, "artViewer").ArtViewer;
					Label info = Find<Label>(editor, "itemInfo");
					// The viewer lists the land art in the same order as the game folder.
					Assert.Equal(GameFolder.Lands.Select(t => t.Id), viewer.Items.Select(a => a.Index));
					// Cells are 45 pixels wide, so item 1's cell starts at x 45, and 45 + 1 + 22
					// falls inside its tile.
					Assert.Equal(GameFolder.Lands[1].Color.ToArgb(), viewer[0].GetPixel(45 + 1 + 22, 22).ToArgb());

					// The point (55,10) lies in cell 1, which holds land ID 3, "grass".
					Raise(viewer, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 45 + 10, 10, 0));
					viewer.Refresh();
					Assert.Equal("Name: grass\r\nArtID: 3 (0x0003)\r\nSize: (44x44)", info.Text);

					Find<ComboBox>(editor, "selectType").SelectedIndex = 1;
					viewer.SelectedIndex = 2;
					// Static item 2 is the tree, 3274 or 0x0CCA, and selecting it updates the info
					// label.
					Assert.Equal("Name: tree\r\nArtID: 3274 (0x0CCA)\r\nSize: (30x80)", info.Text);
					Assert.Same(viewer.Items[2], viewer.SelectedItem);
					// Choosing an art in the search box moves the viewer's selection to it.
					Find<ComboBox>(editor, "searchTileList").SelectedItem = ArtCache.StaticArts[0x0E7F];
					Assert.Equal(0x0E7F, viewer.SelectedItem.Index);

					// Rows and the first item shown follow a new size and cell size; a viewer
					// narrower than a cell still paints.
					ArtViewerControl control = Find<ArtViewerControl>(editor, "artViewer");
					control.Dock = DockStyle.None;
					Assert.Equal(viewer.TotalCols * 45, viewer[0].Width);
					// 117 pixels less 17 leave 100 for cells: two 45-pixel columns give a 90 by 45
					// row.
					control.Size = new Size(17 + 100, 200);
					Assert.Equal(new Size(90, 45), viewer[0].Size);
					control.ScrollBar.Value = 1;
					// With 60-pixel cells, 100 pixels hold one column, so scroll value 1 starts at
					// item 1.
					control.DisplaySize = new Size(60, 60);
					Assert.Equal(new object[] { new Size(60, 60), 1 }, new object[] { viewer[0].Size, viewer.StartIndex });
					// 47 less 17 leaves 30 pixels, narrower than a cell, and painting must still
					// succeed.
					control.Width = 17 + 30;
					using (Graphics g = Graphics.FromImage(new Bitmap(30, 200)))
					{
						Raise(viewer, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 30, 200)));
					}
					editor.Close();
					return true;
				});
			}
		}
	}
}
