/*
 * Drives the static set editor, the static viewer and the static theme editor. The constructor
 * installs data, loads what the splash loads, saves two static set groups and only then starts the
 * core, so the editors see both groups. The helpers raise protected handlers by reflection, click
 * viewer cells through their pixel location, click context menu items, and answer modal dialogs on
 * a timer while an action runs. The tests check their results after reopening an editor or
 * reloading from the database.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GameFiles;
using Genesis.Drawing;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// The static editors, opened as the main window opens them, on an install with two terrains
	/// and two static set groups.
	/// </summary>
	public class StaticTests : IDisposable
	{
		#region Fields
		/// <summary>
		/// Folder made by TestHome.Create; Dispose removes it.
		/// </summary>
		private readonly string home;
		#endregion

		public StaticTests()
		{
			this.home = TestHome.Create();
			DataTests.Install(this.home);

			// What the splash loads before the main window opens: compilers, hues, the art cache.
			Manager.GlobalSettings.Buckets["GamePath"].Value = UltimaTests.Game;
			Environment.SetEnvironmentVariable("Path", Environment.GetEnvironmentVariable("PATH"));
			// Loads compilers, hues and the art cache through a new Splash, as a start would.
			Core.LoadData(new Splash());

			StaticSetGroups groups = new StaticSetGroups();
			groups.Groups.Add(new StaticSetGroup(1, "Trees"));
			groups.Groups.Add(new StaticSetGroup(2, "Rocks"));
			// Saved before InitializeCore, so the manager's static groups include Trees (1) and
			// Rocks (2).
			groups.Save(Manager.G2DB);
			Manager.InitializeCore();
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		#region Helpers
		private static T Open<T>() where T : Form, new()
		{
			T form = new T();
			form.Show();
			return form;
		}

		private static T Find<T>(Control root, string name) where T : Control
		{
			// Searches all descendants; First throws when no control has that name.
			return (T)root.Controls.Find(name, true).First();
		}

		private static void Call(object target, string method, params object[] args)
		{
			Type type = target.GetType();
			// Walks up the base types until one declares the non-public instance method itself,
			// e.g. Control for OnMouseClick.
			while (type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null)
				type = type.BaseType;
			type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Invoke(target, args);
		}

		private static void Click(StaticViewer viewer, int x, int y)
		{
			// Turns cell (x, y) into its pixel point and raises a left click there.
			Point p = viewer.GetLocation(x, y);
			Call(viewer, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
		}

		private static void Menu(Control owner, string text)
		{
			// Single throws unless exactly one item has that text.
			owner.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
		}

		/// <summary>
		/// Runs action while each modal dialog it opens is answered: a file list picks its first
		/// entry (or is cancelled, for pick Cancel), a message box says Yes.
		/// </summary>
		private static void Answer(Action action, DialogResult pick = DialogResult.OK)
		{
			// Every 100 ms each open modal is answered. A file list takes its first entry and
			// pick, which sets DialogResult and closes the dialog; any other modal gets Yes.
			// Disposing the timer ends the answering when action returns.
			using (Timer timer = new Timer() { Interval = 100 })
			{
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						Control[] files = form.Controls.Find("fileList", true);
						if (files.Length > 0 && pick == DialogResult.OK)
							((ListBox)files[0]).SelectedIndex = 0;
						form.DialogResult = files.Length > 0 ? pick : DialogResult.Yes;
					}
				};
				timer.Start();
				action();
			}
		}
		#endregion

		[Fact]
		public void StaticEditorBrowsesPlacesEditsSavesAndRemovesSets()
		{
			// Twenty sets go to group 1 and Set 20 to group 2, which fills page one with 20 nodes
			// and leaves Set 20 alone on page two.
			for (int i = 0; i < 21; i++)
			{
				StaticSet set = new StaticSet("Set " + i, 1);
				set.MoveGroup(Manager.StaticGroups[i < 20 ? 1 : 2]);
				set.Save(Manager.G2DB);
			}

			StaticSet oaks;
			using (StaticEditor editor = Open<StaticEditor>())
			{
				TreeView list = Find<TreeView>(editor, "staticList");
				Button next = Find<Button>(editor, "nextPageButton");
				Assert.Equal(20, list.Nodes.Count);
				next.PerformClick();
				Assert.Equal("Set 20", list.Nodes.Cast<TreeNode>().Single().Text);
				Assert.False(next.Enabled);
				Find<ComboBox>(editor, "groupList").SelectedIndex = 3;
				Assert.Equal("Set 20", list.Nodes.Cast<TreeNode>().Single().Text);

				// The new set becomes node 1 of the page, and the node's Tag holds it.
				Find<Button>(editor, "addSet").PerformClick();
				TreeNode node = list.Nodes[1];
				oaks = (StaticSet)node.Tag;
				list.SelectedNode = node;
				ArtViewer art = Find<ArtViewerControl>(editor, "artViewer").ArtViewer;
				Call(art, "OnMouseLeave", EventArgs.Empty);
				art.SelectedArtIndex = 0x0CCA;
				// Hue list index 3 stores hue 4 on each piece placed.
				Find<ComboBox>(editor, "hueList").SelectedIndex = 3;
				StaticViewerControl viewer = Find<StaticViewerControl>(editor, "staticViewerControl");
				Click(viewer.Viewer, 5, 4);
				Click(viewer.Viewer, 4, 5);
				Click(viewer.Viewer, 4, 4);
				Assert.All(oaks.Pieces, p => Assert.Equal(new[] { 0x0CCA, 4 }, new[] { p.TileID, p.Hue }.Select(v => (int)v)));
				// Offsets are taken from cell (4, 4): the click on (5, 4) gives 1,0.
				Assert.Equal(new[] { "1,0", "0,1", "0,0" }, oaks.Pieces.Select(p => p.XOffset + "," + p.YOffset));

				list.SelectedNode = node.Nodes[0];
				Menu(viewer, "Move Piece");
				Click(viewer.Viewer, 6, 6);
				list.SelectedNode = node.Nodes[1];
				Find<Button>(editor, "removeSet").PerformClick();
				list.SelectedNode = node.Nodes[2];
				Find<Button>(editor, "removeSet").PerformClick();
				Menu(viewer, "Do It");
				// Checked once Do It runs: one piece is left, at 2,2, which is cell (6, 6) less
				// (4, 4).
				Assert.Equal("2,2", oaks.Pieces.Single().XOffset + "," + oaks.Pieces.Single().YOffset);
				Assert.Single(node.Nodes);

				StaticSetPanel panel = Find<Panel>(editor, "mappingPanel").Controls.OfType<StaticSetPanel>().Single(p => p.StaticSet == oaks);
				// A new set shows a chance of 5.
				Assert.Equal(5, Find<NumericUpDown>(panel, "chanceValue").Value);
				// A chance of 30 is stored as 0.3, as the reopened editor shows.
				Find<NumericUpDown>(panel, "chanceValue").Value = 30;
				Find<NumericUpDown>(panel, "densityValue").Value = 4;
				Find<TextBox>(panel, "staticGroupBox").Text = "Oaks";
				// Oaks passes through Rocks and None; Set 20 keeps Rocks.
				Find<ComboBox>(panel, "groupList").SelectedIndex = 2;
				Find<ComboBox>(panel, "groupList").SelectedIndex = 0;
				Find<ComboBox>(panel, "groupList").SelectedIndex = 1;
				Find<ComboBox>(panel, "entryModeDataList").SelectedItem = DataModeType.Inherit;

				list.SelectedNode = node.Nodes[0];
				PropertyGrid grid = Find<PropertyGrid>(editor, "staticProperty");
				((StaticPiece)grid.SelectedObject).Z = 5;
				Call(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(null, (sbyte)0));
				// Saves through the tree's context menu, answering any dialog.
				Answer(() => Menu(list, "Save ..."));
			}

			using (StaticEditor editor = Open<StaticEditor>())
			{
				TreeView list = Find<TreeView>(editor, "staticList");
				// The reopened editor starts on page one, and Oaks is on the next.
				Find<Button>(editor, "nextPageButton").PerformClick();
				TreeNode node = list.Nodes.Cast<TreeNode>().Single(n => n.Text == "Oaks");
				StaticSet set = (StaticSet)node.Tag;
				StaticSetPanel rocks = Find<Panel>(editor, "mappingPanel").Controls.OfType<StaticSetPanel>().Single(p => p.StaticSet.Name == "Set 20");
				Assert.Equal("Rocks", Find<ComboBox>(rocks, "groupList").SelectedItem.ToString());
				Assert.Equal(new object[] { 0.3f, 4, 1, DataModeType.Inherit }, new object[] { set.Chance, set.Density, set.GroupID, set.DataMode });
				Assert.Equal(new StaticPiece() { TileID = 0x0CCA, Hue = 4, XOffset = 2, YOffset = 2, Z = 5 }, set.Pieces.Single());

				list.SelectedNode = node;
				// The confirmation is answered Yes, and the set is gone from the database.
				Answer(() => Find<Button>(editor, "removeSet").PerformClick());
				Assert.Null(Manager.G2DB.Find("Statics", "Sets")[oaks.Guid.ToGuid()]);
				Assert.Single(list.Nodes);

				// A set whose panel is not shown is removed too.
				Find<Button>(editor, "previousPageButton").PerformClick();
				StaticSet tenth = (StaticSet)list.Nodes[9].Tag;
				list.SelectedNode = list.Nodes[9];
				Find<Button>(editor, "removeSet").PerformClick();
				Assert.Null(Manager.G2DB.Find("Statics", "Sets")[tenth.Guid.ToGuid()]);
				// Twenty sets were on page one; removing the tenth leaves 19.
				Assert.Equal(19, list.Nodes.Count);
			}
		}

		[Fact]
		public void TheViewerPicksOnlyItsOwnCellsAndMovesNoPieceOntoAnEqualOne()
		{
			StaticViewer viewer = new StaticViewer() { Size = new Size(400, 400) };
			int clicks = 0;
			// Each cell click adds X * 10 + Y, so cell (1, 2) adds 12.
			viewer.CellClick += (sender, e) => clicks += e.X * 10 + e.Y;
			Click(viewer, 1, 2);
			// A click at pixel (2, 2) and a click after ViewerOnly is set add nothing, leaving 12.
			Call(viewer, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
			viewer.ViewerOnly = true;
			Click(viewer, 3, 3);
			Assert.Equal(12, clicks);

			StaticPiece barrel = new StaticPiece() { TileID = 0x0E7F };
			MapStatic moved = new MapStatic(viewer, viewer.GetLocation(1, 1), 0x0E7F, 0, 0);
			viewer.AddStatic(1, 1, moved);
			viewer.AddStatic(2, 2, new MapStatic(viewer, viewer.GetLocation(2, 2), 0x0E7F, 0, 0));
			// Moving onto a cell with an equal piece fails, and so does moving from an empty cell;
			// moving to an empty cell works.
			Assert.False(viewer.MoveStatic(1, 1, 2, 2, barrel));
			Assert.False(viewer.MoveStatic(3, 3, 4, 4, barrel));
			Assert.True(viewer.MoveStatic(1, 1, 3, 3, barrel));

			// A piece edited in place hashes as a new one of its values; a tile with no art is kept.
			StaticPiece raised = new StaticPiece() { TileID = 0x0E7F, Z = 5 };
			viewer.Update(3, 3, barrel, raised);
			// After the edit, moved hashes like a new static at cell (3, 3) with Z 5.
			Assert.Equal(new MapStatic(viewer, viewer.GetLocation(3, 3), 0x0E7F, 0, 5) { Cell = new Point(3, 3) }.GetHashCode(), moved.GetHashCode());
			viewer.Update(3, 3, raised, new StaticPiece() { TileID = 5 });
		}

		[Fact]
		public void StaticThemeEditorBuildsSavesOpensAndDeletesATheme()
		{
			// Oaks is in group 2 with a chance of 0.3 and one piece offset one cell right; Rocks
			// is in group 1.
			StaticSet oaks = new StaticSet("Oaks", 2) { Chance = 0.3f };
			oaks.Pieces.Add(new StaticPiece() { TileID = 0x0CCA, XOffset = 1 });
			oaks.Save(Manager.G2DB);
			new StaticSet("Rocks", 1).Save(Manager.G2DB);

			StaticTheme theme;
			using (StaticThemeEditor editor = Open<StaticThemeEditor>())
			{
				ListBox available = Find<ListBox>(editor, "availableStaticList");
				ListBox current = Find<ListBox>(editor, "currentStaticList");
				Find<Button>(editor, "newButton").PerformClick();
				Find<TextBox>(editor, "themeName").Text = "Forest";

				// The preview draws the grass and, one cell right of the centre, the tree.
				available.SelectedIndex = 0;
				StaticViewer viewer = Find<StaticViewerControl>(editor, "staticViewer").Viewer;
				Bitmap shot = new Bitmap(viewer.Width, viewer.Height);
				viewer.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
				// The pixel 5 left of and 20 below the tree's cell point must be the static's
				// colour, and 30 left of it the land's colour.
				Point tree = viewer.GetLocation(viewer.CellCenter.X + 1, viewer.CellCenter.Y);
				Assert.Equal(GameFolder.Statics[2].Color.ToArgb(), shot.GetPixel(tree.X - 5, tree.Y + 20).ToArgb());
				Assert.Equal(GameFolder.Lands[1].Color.ToArgb(), shot.GetPixel(tree.X - 30, tree.Y).ToArgb());

				// Both sets go into the theme. The first gets chance 40 and density 3, shown later
				// as "Oaks (40%, 3)".
				Find<Button>(editor, "leftAddButton").PerformClick();
				available.SelectedIndex = 1;
				Find<Button>(editor, "leftAddButton").PerformClick();
				current.SelectedIndex = 0;
				Find<NumericUpDown>(editor, "chanceValue").Value = 40;
				Find<NumericUpDown>(editor, "densityValue").Value = 3;
				Find<ComboBox>(editor, "entryModeDataList").SelectedItem = DataModeType.Override;
				Answer(() => Find<Button>(editor, "saveButton").PerformClick());
			}

			// The theme is loaded from the only entry in the Themes folder.
			theme = XmlGenesis.Load<StaticTheme>(Manager.G2DB, Manager.G2DB.Find("Statics", "Themes").Entries.Single().Guid.ToGuid());
			Terrains terrains = Terrains.Load(Manager.G2DB);
			// Terrain 0 is pointed at the theme, so deleting the theme must clear that link.
			terrains.TerrainList[0].FileData = new[] { new TerrainFileData() { TransitionTo = 2, Theme = theme.Guid } };
			terrains.Save(Manager.G2DB);

			using (StaticThemeEditor editor = Open<StaticThemeEditor>())
			{
				Answer(() => Find<Button>(editor, "openButton").PerformClick());
				Assert.Equal("Forest", Find<TextBox>(editor, "themeName").Text);
				Assert.Equal(new[] { "Oaks (40%, 3)", "Rocks (0%, 1)" }, Find<ListBox>(editor, "currentStaticList").Items.Cast<object>().Select(m => m.ToString()));
				Assert.Equal(DataModeType.Override, theme.StaticMap[0].DataMode);
				Assert.Equal(GenesisType.Custom, theme.Type);
				Assert.Equal(0, theme.TerrainGrid);

				// Cancelling Open keeps the theme and its sets for the next save.
				Answer(() => Find<Button>(editor, "openButton").PerformClick(), DialogResult.Cancel);
				Assert.False(StaticTheme.NoCompile);
				Answer(() => Find<Button>(editor, "saveButton").PerformClick());
				// The save after the cancelled Open still writes both sets.
				Assert.Equal(2, XmlGenesis.Load<StaticTheme>(Manager.G2DB, theme.Guid.ToGuid()).StaticMap.Count);

				// The delete confirmation is answered Yes.
				Answer(() => Find<Button>(editor, "deleteButton").PerformClick());
			}

			Assert.Empty(Manager.G2DB.Find("Statics", "Themes").Entries);
			// The terrain's link to the deleted theme is now null.
			Assert.Null(Terrains.Load(Manager.G2DB).TerrainList[0].FileData.Single().Theme);
		}
	}
}
