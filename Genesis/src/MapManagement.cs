/*
 * Lets the user move maps between the current workspace and a per-project list of known maps,
 * stored as XML in a file in the project's bitmap directory. On load, the list shows the workspace
 * maps and the drop-down shows known maps not already in the workspace. Add and Remove each read
 * the file, merge in the chosen map, rewrite the file, update the shared map collections, and move
 * the map between the two controls. Save & Close writes the settings, and each button is enabled
 * only while its control has a selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
	public class MapManagement : BaseForm
	{
		private IContainer components;
		private KryptonListBox mapList;
		private KryptonButton saveclosebutton;
		private KryptonButton removeMap;
		private KryptonButton addMap;
		private KryptonHeaderGroup kryptonHeaderGroup1;
		private KryptonHeaderGroup kryptonHeaderGroup2;
		private KryptonComboBox availableMaps;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapManagement));
			this.mapList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
			this.saveclosebutton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.removeMap = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.addMap = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.availableMaps = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
			this.kryptonHeaderGroup2.Panel.SuspendLayout();
			this.kryptonHeaderGroup2.SuspendLayout();
			this.SuspendLayout();
			this.mapList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
			this.mapList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
			this.mapList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mapList.FormattingEnabled = true;
			this.mapList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.mapList.Location = new System.Drawing.Point(0, 0);
			this.mapList.Name = "mapList";
			this.mapList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.mapList.ScrollAlwaysVisible = true;
			this.mapList.Size = new System.Drawing.Size(401, 109);
			this.mapList.TabIndex = 0;
			this.mapList.SelectedIndexChanged += new System.EventHandler(this.mapList_SelectedIndexChanged);
			this.saveclosebutton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.saveclosebutton.Location = new System.Drawing.Point(298, 191);
			this.saveclosebutton.Name = "saveclosebutton";
			this.saveclosebutton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.saveclosebutton.Size = new System.Drawing.Size(100, 26);
			this.saveclosebutton.TabIndex = 0;
			this.saveclosebutton.Text = "Save && Close";
			this.saveclosebutton.Values.ExtraText = "";
			this.saveclosebutton.Values.Image = null;
			this.saveclosebutton.Values.ImageStates.ImageCheckedNormal = null;
			this.saveclosebutton.Values.ImageStates.ImageCheckedPressed = null;
			this.saveclosebutton.Values.ImageStates.ImageCheckedTracking = null;
			this.saveclosebutton.Values.Text = "Save && Close";
			this.saveclosebutton.Click += new System.EventHandler(this.saveclosebutton_Click);
			this.removeMap.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.removeMap.Enabled = false;
			this.removeMap.Location = new System.Drawing.Point(122, 191);
			this.removeMap.Name = "removeMap";
			this.removeMap.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.removeMap.Size = new System.Drawing.Size(101, 26);
			this.removeMap.TabIndex = 2;
			this.removeMap.Text = "Remove";
			this.removeMap.Values.ExtraText = "";
			this.removeMap.Values.Image = null;
			this.removeMap.Values.ImageStates.ImageCheckedNormal = null;
			this.removeMap.Values.ImageStates.ImageCheckedPressed = null;
			this.removeMap.Values.ImageStates.ImageCheckedTracking = null;
			this.removeMap.Values.Text = "Remove";
			this.removeMap.Click += new System.EventHandler(this.removeMap_Click);
			this.addMap.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.addMap.Enabled = false;
			this.addMap.Location = new System.Drawing.Point(15, 191);
			this.addMap.Name = "addMap";
			this.addMap.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.addMap.Size = new System.Drawing.Size(101, 26);
			this.addMap.TabIndex = 4;
			this.addMap.Text = "Add";
			this.addMap.Values.ExtraText = "";
			this.addMap.Values.Image = null;
			this.addMap.Values.ImageStates.ImageCheckedNormal = null;
			this.addMap.Values.ImageStates.ImageCheckedPressed = null;
			this.addMap.Values.ImageStates.ImageCheckedTracking = null;
			this.addMap.Values.Text = "Add";
			this.addMap.Click += new System.EventHandler(this.addMap_Click);
			this.kryptonHeaderGroup1.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup1.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup1.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 2);
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			this.kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.mapList);
			this.kryptonHeaderGroup1.Size = new System.Drawing.Size(403, 130);
			this.kryptonHeaderGroup1.TabIndex = 5;
			this.kryptonHeaderGroup1.Text = "Heading";
			this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
			this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Current Maps";
			this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
			this.kryptonHeaderGroup2.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup2.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup2.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup2.Location = new System.Drawing.Point(3, 136);
			this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
			this.kryptonHeaderGroup2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.availableMaps);
			this.kryptonHeaderGroup2.Size = new System.Drawing.Size(403, 49);
			this.kryptonHeaderGroup2.TabIndex = 6;
			this.kryptonHeaderGroup2.Text = "Heading";
			this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
			this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Current Maps";
			this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
			this.availableMaps.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.availableMaps.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.availableMaps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.availableMaps.DropDownWidth = 386;
			this.availableMaps.FormattingEnabled = true;
			this.availableMaps.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.availableMaps.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.availableMaps.Location = new System.Drawing.Point(8, 3);
			this.availableMaps.Name = "availableMaps";
			this.availableMaps.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.availableMaps.Size = new System.Drawing.Size(386, 21);
			this.availableMaps.TabIndex = 0;
			this.availableMaps.SelectedIndexChanged += new System.EventHandler(this.availableMaps_SelectedIndexChanged);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(410, 226);
			this.Controls.Add(this.kryptonHeaderGroup2);
			this.Controls.Add(this.kryptonHeaderGroup1);
			this.Controls.Add(this.addMap);
			this.Controls.Add(this.removeMap);
			this.Controls.Add(this.saveclosebutton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MapManagement";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Map Management";
			this.Load += new System.EventHandler(this.MapManagement_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
			this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
			this.kryptonHeaderGroup2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public MapManagement()
		{
			InitializeComponent();
		}

		private void saveclosebutton_Click(object sender, EventArgs e)
		{
			// In this form, settings are written to disk only here, so workspace changes made by
			// Add or Remove are saved only when this button is used.
			Core.Settings.Save();
			this.Close();
		}

		private void removeMap_Click(object sender, EventArgs e)
		{
			int i = mapList.SelectedIndex;
			if (i >= 0)
			{
				MapInfo m = (MapInfo)mapList.SelectedItem;
				List<MapInfo> maps = GetMaps();
				// Removing a map from the workspace keeps it in the known-map file, so it is
				// offered in the drop-down again the next time the dialog loads.
				if (!maps.Contains(m)) maps.Add(m);
				SaveMaps(maps);
				Core.Settings.CurrentWorkspace.Maps.Remove(m);
				Core.AllMaps.Remove(m);
				Client.Instance.Maps.Remove(m);
				availableMaps.Items.Add(m);
				// The index was read before any change. Removing the selected item changes the
				// selection, which re-runs mapList_SelectedIndexChanged to update Remove.
				mapList.Items.RemoveAt(i);
			}
		}

		private void MapManagement_Load(object sender, EventArgs e)
		{
			mapList.Items.Clear();
			for (int i = 0; i < Core.Settings.CurrentWorkspace.Maps.Count; i++)
				mapList.Items.Add(Core.Settings.CurrentWorkspace.Maps[i]);
			List<MapInfo> maps = GetMaps();
			// Only maps not already in the workspace go into the drop-down.
			foreach (MapInfo map in maps)
				if (!mapList.Items.Contains(map))
					availableMaps.Items.Add(map);
		}

		private void SaveMaps(List<MapInfo> maps)
		{
			// GetMaps builds this same path from the workspace's project, so the reader and the
			// writer always use one file per project.
			string path = Manager.GetDirectoryPath(ManagerGroup.Bitmaps, Core.Settings.CurrentWorkspace.Project);
			Manager.EnsureDirectory(path);
			FileInfo ini = new FileInfo(Path.Combine(path, "~map.info"));
			// FileInfo.Create truncates the file, so maps must be the full list; callers read it
			// with GetMaps first and merge.
			using (FileStream st = ini.Create())
			{
				XmlTextWriter w = new XmlTextWriter(st, Encoding.UTF8);
				w.IndentChar = '\t';
				w.Formatting = Formatting.Indented;
				w.WriteStartDocument();
				w.WriteStartElement("Maps");
				foreach (MapInfo map in maps)
					map.XmlSerialize(w);
				w.WriteEndElement();
				w.WriteEndDocument();
				// Close flushes the writer's buffered XML before the using block disposes the
				// stream.
				w.Close();
			}
		}

		/// <summary>
		/// Returns an empty list when the file is absent. Entries with an empty MapName, and
		/// repeats as judged by List.Contains, are dropped.
		/// </summary>
		private List<MapInfo> GetMaps()
		{
			string path = Manager.GetDirectoryPath(ManagerGroup.Bitmaps, Core.Settings.CurrentWorkspace.Project);
			List<MapInfo> maps = new List<MapInfo>();
			FileInfo ini = new FileInfo(Path.Combine(path, "~map.info"));
			if (ini.Exists)
			{
				XmlDocument doc = new XmlDocument();
				using (FileStream st = ini.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					doc.Load(st);
					// Matches MapInfo elements at any depth, not only direct children of Maps.
					foreach (XmlElement e in doc.GetElementsByTagName("MapInfo"))
					{
						MapInfo m = new MapInfo();
						m.XmlDeserialize(e);
						// List.Contains uses MapInfo's Equals, so what counts as a repeat depends
						// on that type.
						if (!string.IsNullOrEmpty(m.MapName) && !maps.Contains(m))
							maps.Add(m);
					}
				}
			}
			return maps;
		}

		/// <summary>
		/// Remove is usable only while a workspace map is selected; the designer starts it
		/// disabled.
		/// </summary>
		private void mapList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mapList.SelectedIndex >= 0)
				removeMap.Enabled = true;
			else removeMap.Enabled = false;
		}

		private void addMap_Click(object sender, EventArgs e)
		{
			int i = availableMaps.SelectedIndex;
			if (i >= 0)
			{
				MapInfo m = (MapInfo)availableMaps.SelectedItem;
				List<MapInfo> maps = GetMaps();
				// Merging into the freshly read list keeps every other known map, because SaveMaps
				// rewrites the whole file.
				if (!maps.Contains(m)) maps.Add(m);
				SaveMaps(maps);
				mapList.Items.Add(m);
				Core.Settings.CurrentWorkspace.AddMap(m);
				Client.Instance.Maps.Add(m);
				// Removing the selected entry clears the drop-down's selection, so
				// availableMaps_SelectedIndexChanged runs and Add is disabled again.
				availableMaps.Items.RemoveAt(i);
			}
		}

		private void availableMaps_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (availableMaps.SelectedIndex >= 0)
				addMap.Enabled = true;
			else addMap.Enabled = false;
		}
	}
}
