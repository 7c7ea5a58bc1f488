using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
		private readonly string home;
		#endregion

		public PatternRegistryTests()
		{
			this.home = TestHome.Create();

			Configuration global = new Configuration();
			Bucket paths = global.Buckets["Genesis 2"]["v2.5"];
			paths["InstallPath"].Value = this.home;
			paths["Database"]["InstallPath"].Value = Path.Combine(this.home, "core");
			paths["Database"]["Path"].Value = Path.Combine(this.home, "user");
			global.Save();

			Manager.InitializeManager();
			Manager.GlobalSettings.Buckets["GamePath"].Value = UltimaTests.Game;
			Manager.LoadCompilers(null);
			Workspace workspace = new Workspace() { Project = "Test" };
			workspace.Options["Compiler"].SetValue(Manager.Compilers.Keys.Single().ToString("B"));
			Manager.Settings.CurrentWorkspace = workspace;
			Manager.InitializeCore();
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		#region Helpers
		private static T Get<T>(Form form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static void Click(Form form, string name)
		{
			Get<Button>(form, name).PerformClick();
		}

		/// <summary>
		/// Clicks the button and answers the message box it shows.
		/// </summary>
		private static void ClickAndConfirm(Form form, string name)
		{
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Modal);
				if (box != null)
				{
					timer.Dispose();
					box.Close();
				}
			};
			timer.Start();
			Click(form, name);
		}

		private static T Open<T>() where T : Form, new()
		{
			T form = new T();
			form.Show();
			Application.DoEvents();
			return form;
		}
		#endregion

		[Fact]
		public void TheRegistryEditorAddsEditsRemovesAndSavesEntries()
		{
			G2Database db = Manager.G2DB;
			Terrains terrains = Terrains.Load(db);
			terrains.TerrainDic[5].Name = "Grass";
			terrains.TerrainDic[12].Name = "Dirt";
			terrains.Save(db);

			RegistryEditor editor = Open<RegistryEditor>();
			ListBox entries = Get<ListBox>(editor, "registrylist");
			ListBox sequence = Get<ListBox>(editor, "sequenceList");
			ComboBox ids = Get<ComboBox>(editor, "idBox");
			ComboBox keys = Get<ComboBox>(editor, "sequenceBox");
			Assert.Equal(new[] { "Dirt 12 (0C)", "Grass 5 (05)" }, ids.Items.Cast<object>().Select(i => i.ToString()).OrderBy(s => s));

			// An entry from terrain patterns: C is added and removed again, B edited from Grass to Dirt.
			Click(editor, "newEntryButton");
			Click(editor, "newEntryButton");
			entries.SelectedIndex = 0;
			ids.SelectedItem = ids.Items.Cast<TerrainMap>().First(t => t.ID == 5);
			foreach (string key in new[] { "A", "B", "C" })
			{
				keys.SelectedItem = key;
				Click(editor, "addButton");
			}
			sequence.SelectedIndex = 2;
			Click(editor, "removeButton");
			sequence.SelectedIndex = 1;
			ids.SelectedItem = ids.Items.Cast<TerrainMap>().First(t => t.ID == 12);
			Get<ComboBox>(editor, "entryModeDataList").SelectedItem = DataModeType.Override;
			Click(editor, "updateButton");
			entries.SelectedIndex = entries.FindStringExact("Sequence: ");
			Click(editor, "removeEntryButton");

			Get<ComboBox>(editor, "dataModeList").SelectedItem = DataModeType.Override;
			ClickAndConfirm(editor, "saveButton");
			editor.Close();

			editor = Open<RegistryEditor>();
			Assert.Equal(new[] { "Sequence: A=05,B=12" }, Get<ListBox>(editor, "registrylist").Items.Cast<object>().Select(i => i.ToString()));
			Assert.Equal(DataModeType.Override, Get<ComboBox>(editor, "dataModeList").SelectedItem);
			editor.Close();

			Registry registry = Registry.Load(db);
			Assert.Equal(DataModeType.Override, registry.Entries.Single().DataMode);
			Assert.Equal("A=05,B=12", Registry.GetEntriesByTerrain(registry, 5).Single().Sequence);
			Assert.Empty(Registry.GetEntriesByTerrain(registry, 12));
		}
	}
}
