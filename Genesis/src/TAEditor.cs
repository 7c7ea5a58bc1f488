/*
 * Edits two colour tables loaded from Manager.G2DB: terrain entries, each with a name, tile, Rnd
 * and mode, and altitude entries. A load button fills the owner-drawn colorListBox with one table
 * and sets `type`, which decides what the selection, picker and data-mode handlers read and write.
 * Selecting an entry copies it into the edit controls while `selecting` is set. Edits flow back
 * through UpdateTerrain or ColorPicker_Click, which store the entry in its table and reinsert it
 * in the list. Save writes both tables and then calls Core.SaveACOs, so TAEditor_Load must have
 * loaded both first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Genesis.Drawing;

namespace Genesis
{
    /// <summary>
    /// Form for editing the terrain and altitude colour tables. One table at a time is shown in
    /// colorListBox, and `type` says which one. Both tables are saved together.
    /// </summary>
    public class TAEditor : BaseForm
    {
        /// <summary>
        /// Colour painted into colorSelect and passed to the picker as its start colour. It starts
        /// black, matching colorSelect's BackColor, and is replaced on each selection or picker
        /// result.
        /// </summary>
        private Color selectedColor = Color.Black;
        /// <summary>
        /// Names the table colorListBox currently holds. It starts as Terrain even though the list
        /// stays empty until a load button is clicked.
        /// </summary>
        private RGBType type;
        /// <summary>
        /// Loaded in TAEditor_Load and replaced by each load button click. Edits made in the form
        /// land here until Save writes them.
        /// </summary>
        private Terrains terrains;
        private Altitudes altitudes;
        /// <summary>
        /// True while ColorList_SelectedIndexChanged fills the edit controls. Their change handlers
        /// call UpdateTerrain, which returns early while this is set, so half-filled controls are
        /// never copied back onto the entry.
        /// </summary>
        private bool selecting = false;

        public TAEditor()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it is already Terrain when TAEditor_Load runs.
            this.type = RGBType.Terrain;
        }

        private void ColorSelect_Paint(object sender, PaintEventArgs e)
        {
            // Fills the whole box with selectedColor, so calling Invalidate after changing
            // selectedColor is what updates the preview.
            e.Graphics.Clear(selectedColor);
        }

        private void ColorList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is nothing to draw. Each entry draws its own row through
            // IColor, so every list item must implement IColor.
            if (e.Index >= 0)
            {
                IColor item = (IColor)colorListBox.Items[e.Index];
                item.DrawGraphicList(e);
            }
        }

        private void LoadTerrains_Click(object sender, EventArgs e)
        {
            type = RGBType.Terrain;
            // The button for the table being shown is disabled and the other enabled. The picker
            // waits for a selection, and both terrain panels are enabled only in terrain mode.
            loadTerrains.Enabled = false;
            loadAltitudes.Enabled = true;
            save.Enabled = true;
            colorPicker.Enabled = false;
            terrainPanel.Enabled = true;
            terrainPanel2.Enabled = true;
            // Reloading replaces the terrains object, dropping any unsaved terrain edits.
            terrains = Terrains.Load(Manager.G2DB);
            // This assignment fires dataModeList_SelectedIndexChanged, which writes to the table
            // chosen by `type`. So `type` and `terrains` must be set before it.
            dataModeList.SelectedItem = terrains.DataMode;
            colorListBox.Items.Clear();
            for (Int32 i = 0; i < terrains.TerrainList.Length; i++)
            {
                this.colorListBox.Items.Add(this.terrains.TerrainList[i]);
            }
        }

        private void SaveACOs_Click(object sender, EventArgs e)
        {
            // Stays disabled while both tables are written and through the pause that follows.
            save.Enabled = false;
            // Both tables are always saved. TAEditor_Load has loaded both, so neither is null even
            // if only one list was opened.
            terrains.Save(Manager.G2DB);
            altitudes.Save(Manager.G2DB);
            // Called only after both tables have been saved to Manager.G2DB.
            Core.SaveACOs();
            // Blocks the UI thread for 1000 ms before Save is enabled again.
            System.Threading.Thread.Sleep(1000);
            save.Enabled = true;
        }

        private void ColorList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 i = this.colorListBox.SelectedIndex;
            // The picker is enabled only while an entry is selected.
            colorPicker.Enabled = !(i == -1);
            // Must be set before any control below is assigned. Otherwise their change handlers
            // would write the previous control values onto this entry.
            selecting = true;
            // Re-enabled only for a terrain selection, so browseBase_Click's TerrainMap cast never
            // sees an Altitude.
            browseBase.Enabled = false;
            // With no selection the controls keep their old values; only browseBase is disabled
            // and the guard is cleared.
            if (i != -1)
            {
                if (this.type == RGBType.Terrain)
                {
                    TerrainMap map = (TerrainMap)this.colorListBox.SelectedItem;
                    this.selectedColor = map.Color.ToColor();
                    this.red.Text = this.selectedColor.R.ToString();
                    this.green.Text = this.selectedColor.G.ToString();
                    this.blue.Text = this.selectedColor.B.ToString();
                    // For example, a colour of 255, 128, 0 shows as "(255,128,0)".
                    this.color.Text = String.Format("({0},{1},{2})", this.selectedColor.R, this.selectedColor.G, this.selectedColor.B);
                    entryModeDataList.SelectedItem = map.DataMode;
                    terrainName.Text = map.Name;
                    // Only the length is shown. For example, a FileData of 12 elements shows
                    // "Total File Data: 12".
                    fileDataBox.Text = String.Format("Total File Data: {0}", map.FileData.Length);
                    // Unlike Rnd, TileID is not clamped, so it must lie within tileIDBox's range
                    // of 0 to 16384.
                    tileIDBox.Value = map.TileID;
                    // rndAmount accepts only 1..10, so out-of-range values are clamped for
                    // display. For example, Rnd 0 shows as 1 and Rnd 25 shows as 10. A later edit
                    // through UpdateTerrain stores the clamped value.
                    rndAmount.Value = Utility.Clamp(map.Rnd, (Int32) rndAmount.Minimum, (Int32) rndAmount.Maximum);
                    browseBase.Enabled = true;

                }
                else if (this.type == RGBType.Altitude)
                {
                    // In altitude mode the list holds only the entries added by
                    // LoadAltitudes_Click.
                    Altitude altitude = (Altitude)this.colorListBox.SelectedItem;
                    this.selectedColor = altitude.Color.ToColor();
                    // The altitude's own mode is shown even though the panel holding this box is
                    // disabled.
                    entryModeDataList.SelectedItem = altitude.DataMode;
                    this.red.Text = this.selectedColor.R.ToString();
                    this.green.Text = this.selectedColor.G.ToString();
                    this.blue.Text = this.selectedColor.B.ToString();
                    this.color.Text = String.Format("({0},{1},{2})", this.selectedColor.R, this.selectedColor.G, this.selectedColor.B);
                    // Altitudes have no tile or Rnd. The controls are reset to neutral values,
                    // with 1 being rndAmount's minimum. Nothing is written back because
                    // `selecting` is still true.
                    tileIDBox.Value = 0;
                    rndAmount.Value = 1;
                    fileDataBox.Clear();
                    terrainName.Clear();
            
                }
            }
            // Cleared only after every control has been set. From here on, control changes write
            // back through UpdateTerrain.
            selecting = false;
            // Repaints the preview through ColorSelect_Paint with the new selectedColor.
            this.colorSelect.Invalidate();
        }

        private void ColorPicker_Click(object sender, EventArgs e)
        {
            Int32 index = this.colorListBox.SelectedIndex;
            if (index != -1)
            {
                // Opens on the entry's current colour. On cancel nothing is stored, but the entry
                // is still reselected below.
                AdobeColorPicker picker = new AdobeColorPicker(this.selectedColor);
                if (picker.ShowDialog() == DialogResult.OK)
                {
                    this.selectedColor = picker.PrimaryColor;
                    this.red.Text = this.selectedColor.R.ToString();
                    this.green.Text = this.selectedColor.G.ToString();
                    this.blue.Text = this.selectedColor.B.ToString();
                    this.color.Text = String.Format("({0},{1},{2})", this.selectedColor.R, this.selectedColor.G, this.selectedColor.B);
                    IColor item = (IColor)this.colorListBox.SelectedItem;
                    // Converts the picked Color into the entry's own colour type.
                    item.Color = RGB.Set(this.selectedColor);
                    // The entry is removed and reinserted so the owner-drawn list repaints it with
                    // the new colour.
                    this.colorListBox.Items.RemoveAt(index);
                    switch (this.type)
                    {
                        case RGBType.Terrain:
                            // Here TerrainList is indexed by ID, while UpdateTerrain indexes it by
                            // list position, so the two must agree for each entry.
                            this.terrains.TerrainDic[item.ID] = (TerrainMap)item;
                            this.terrains.TerrainList[item.ID] = (TerrainMap)item;
                            this.colorListBox.Items.Insert(index, item);
                            break;
                        case RGBType.Altitude:
                            Altitude altitude = (Altitude)item;
                            // terrainPanel, which holds entryModeDataList, is disabled in altitude
                            // mode. This therefore stores the mode shown when the entry was
                            // selected.
                            altitude.DataMode = (DataModeType)entryModeDataList.SelectedItem;
                            // AltitudeList is also indexed by the entry's ID.
                            this.altitudes.AltitudeList[item.ID] = altitude;
                            this.colorListBox.Items.Insert(index, altitude);
                            break;
                    }
                }
                // Disposed whether or not OK was chosen.
                picker.Dispose();
                // Removing the item cleared the selection. Reselecting it restores the selection
                // and reloads the controls from the updated entry.
                this.colorListBox.SelectedIndex = index;
                this.colorSelect.Invalidate();
            }
        }

        private void LoadAltitudes_Click(object sender, EventArgs e)
        {
            // In altitude mode both terrain panels are disabled, so name, tile, Rnd, entry mode
            // and transitions cannot be edited.
            type = RGBType.Altitude;
            loadTerrains.Enabled = true;
            loadAltitudes.Enabled = false;
            colorPicker.Enabled = false;
            terrainPanel.Enabled = false;
            terrainPanel2.Enabled = false;
            save.Enabled = true;
            // Reloading replaces the altitudes object, dropping any unsaved altitude edits.
            altitudes = Altitudes.Load(Manager.G2DB);
            dataModeList.SelectedItem = altitudes.DataMode;
            colorListBox.Items.Clear();
            for (Int32 i = 0; i < altitudes.AltitudeList.Length; i++)
            {
                this.colorListBox.Items.Add(this.altitudes.AltitudeList[i]);
            }
        }

        /// <summary>
        /// Fires on every keystroke, so each typed character writes the terrain and reinserts its
        /// row.
        /// </summary>
        private void terrainName_TextChanged(object sender, EventArgs e)
        {
            UpdateTerrain();
        }

        private void UpdateTerrain()
        {
            if (selecting)
            {
                return;
            }
            // Both write-backs below use this position; the dictionary is keyed by the terrain's
            // ID instead.
            Int32 index = this.colorListBox.SelectedIndex;
            // The handlers also fire in altitude mode. This check keeps altitude entries from
            // being written as terrains.
            if (index >= 0 && this.colorListBox.SelectedItem is TerrainMap)
            {
                TerrainMap terrain = (TerrainMap)this.colorListBox.SelectedItem;
                terrain.Name = terrainName.Text;
                // tileIDBox allows at most 16384, which fits in UInt16.
                terrain.TileID = (UInt16) this.tileIDBox.Value;
                // Always 1 to 10 here, because rndAmount accepts nothing outside that range.
                terrain.Rnd = (Int32) this.rndAmount.Value;
                // Set after the values whose setters would make an Inherit entry Override.
                terrain.DataMode = (DataModeType) entryModeDataList.SelectedItem;
                // The same terrain is stored in both the dictionary and the list, so lookups by ID
                // and by position see the edit.
                this.terrains.TerrainDic[terrain.ID] = terrain;
                this.terrains.TerrainList[index] = terrain;
                // Reinserting repaints the row. Reselecting re-enters the selection handler, which
                // is guarded by `selecting`.
                this.colorListBox.Items.RemoveAt(index);
                this.colorListBox.Items.Insert(index, terrain);
                this.colorListBox.SelectedIndex = index;
            }
        }

        private void tileIDBox_ValueChanged(object sender, EventArgs e)
        {
            UpdateTerrain();
        }

        private void findTileButton_Click(object sender, EventArgs e)
        {
            // The viewer opens on the tile currently in tileIDBox.
            ArtViewerDialog dialog = new ArtViewerDialog();
            dialog.SelectedArtID = (Int32)this.tileIDBox.Value;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Value fires tileIDBox_ValueChanged, which stores the tile on the
                // selected terrain.
                this.tileIDBox.Value = dialog.SelectedArtID;
            }
            // Disposed whether or not a tile was chosen.
            dialog.Dispose();
        }
 
        private void TAEditor_Load(object sender, EventArgs e)
        {
            // Applies the shared form style before any data is loaded.
            Config.UseDefaultStyle(this);
            // Both tables must be loaded before the DataSource assignments below. Those
            // assignments fire dataModeList_SelectedIndexChanged, which dereferences `terrains`
            // because `type` is Terrain.
            terrains = Terrains.Load(Manager.G2DB);
            altitudes = Altitudes.Load(Manager.G2DB);
            // From here on both combo boxes list DataModeType values, which the casts in
            // UpdateTerrain and dataModeList_SelectedIndexChanged rely on.
            dataModeList.DataSource = Utility.GetEnumList<DataModeType>();
            entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();
            // Parent stays shown until a load button replaces it with the loaded table's mode.
            dataModeList.SelectedItem = DataModeType.Parent;
            // UpdateTerrain does nothing here because no entry is selected yet.
            entryModeDataList.SelectedItem = DataModeType.Parent;
        }

        private void browseBase_Click(object sender, EventArgs e)
        {
            Int32 index = this.colorListBox.SelectedIndex;
            if (index >= 0)
            {
                TerrainMap terrain = (TerrainMap)this.colorListBox.SelectedItem;
                // The selected terrain is handed to the dialog, which edits it directly.
                TransitionManager transitions = new TransitionManager(terrain);
                transitions.ShowDialog();
                transitions.Dispose();
                // TransitionManager edits the terrain it was given. Reinserting it repaints the
                // row, and reselecting refreshes the controls.
                this.colorListBox.Items.RemoveAt(index);
                this.colorListBox.Items.Insert(index, terrain);
                this.colorListBox.SelectedIndex = index;
            }
        }

        private void rndAmount_ValueChanged(object sender, EventArgs e)
        {
            UpdateTerrain();
        }

        private void entryModeDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTerrain();
        }

        private void dataModeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen mode applies to whichever table is currently listed.
            switch (type)
            {
                case RGBType.Terrain:
                    // The selected item is a DataModeType because the box is bound to the enum
                    // list in TAEditor_Load.
                    terrains.DataMode = (DataModeType)dataModeList.SelectedItem;
                    break;
                case RGBType.Altitude:
                    altitudes.DataMode = (DataModeType)dataModeList.SelectedItem;
                    break;
            }
        }

        /* Private Designer Generated Code */
        protected override void Dispose(Boolean disposing)
        {
            // Disposes the designer container when it is present, then lets the base form dispose
            // its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and attaches all event handlers, before the
        /// constructor sets `type` and before TAEditor_Load runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorSelect = new System.Windows.Forms.PictureBox();
            this.colorListBox = new System.Windows.Forms.ListBox();
            this.loadTerrains = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.save = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.colorPicker = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.red = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.green = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.blue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.color = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.loadAltitudes = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terrainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.browseBase = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fileDataBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.terrainName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.terrainPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rndAmount = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.tileIDBox = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.findTileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dataModeList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.entryModeDataList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terrainPanel)).BeginInit();
            this.terrainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terrainPanel2)).BeginInit();
            this.terrainPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorSelect
            // 
            this.colorSelect.BackColor = System.Drawing.Color.Black;
            this.colorSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorSelect.Location = new System.Drawing.Point(12, 12);
            this.colorSelect.Name = "colorSelect";
            this.colorSelect.Size = new System.Drawing.Size(175, 35);
            this.colorSelect.TabIndex = 12;
            this.colorSelect.TabStop = false;
            this.colorSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.ColorSelect_Paint);
            // 
            // colorListBox
            // 
            this.colorListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.colorListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorListBox.FormattingEnabled = true;
            this.colorListBox.Location = new System.Drawing.Point(12, 55);
            this.colorListBox.Name = "colorListBox";
            this.colorListBox.ScrollAlwaysVisible = true;
            this.colorListBox.Size = new System.Drawing.Size(175, 264);
            this.colorListBox.TabIndex = 13;
            this.colorListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ColorList_DrawItem);
            this.colorListBox.SelectedIndexChanged += new System.EventHandler(this.ColorList_SelectedIndexChanged);
            // 
            // loadTerrains
            // 
            this.loadTerrains.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.loadTerrains.Location = new System.Drawing.Point(195, 251);
            this.loadTerrains.Name = "loadTerrains";
            this.loadTerrains.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.loadTerrains.Size = new System.Drawing.Size(127, 26);
            this.loadTerrains.TabIndex = 14;
            this.loadTerrains.Text = "Load Terrains";
            this.loadTerrains.Values.ExtraText = "";
            this.loadTerrains.Values.Image = null;
            this.loadTerrains.Values.ImageStates.ImageCheckedNormal = null;
            this.loadTerrains.Values.ImageStates.ImageCheckedPressed = null;
            this.loadTerrains.Values.ImageStates.ImageCheckedTracking = null;
            this.loadTerrains.Values.Text = "Load Terrains";
            this.loadTerrains.Click += new System.EventHandler(this.LoadTerrains_Click);
            // 
            // save
            // 
            this.save.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.save.Enabled = false;
            this.save.Location = new System.Drawing.Point(328, 283);
            this.save.Name = "save";
            this.save.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.save.Size = new System.Drawing.Size(129, 26);
            this.save.TabIndex = 27;
            this.save.Text = "Save";
            this.save.Values.ExtraText = "";
            this.save.Values.Image = null;
            this.save.Values.ImageStates.ImageCheckedNormal = null;
            this.save.Values.ImageStates.ImageCheckedPressed = null;
            this.save.Values.ImageStates.ImageCheckedTracking = null;
            this.save.Values.Text = "Save";
            this.save.Click += new System.EventHandler(this.SaveACOs_Click);
            // 
            // colorPicker
            // 
            this.colorPicker.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.colorPicker.Enabled = false;
            this.colorPicker.Location = new System.Drawing.Point(191, 9);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.colorPicker.Size = new System.Drawing.Size(118, 35);
            this.colorPicker.TabIndex = 32;
            this.colorPicker.Text = "Pick Color";
            this.colorPicker.Values.ExtraText = "";
            this.colorPicker.Values.Image = null;
            this.colorPicker.Values.ImageStates.ImageCheckedNormal = null;
            this.colorPicker.Values.ImageStates.ImageCheckedPressed = null;
            this.colorPicker.Values.ImageStates.ImageCheckedTracking = null;
            this.colorPicker.Values.Text = "Pick Color";
            this.colorPicker.Click += new System.EventHandler(this.ColorPicker_Click);
            // 
            // red
            // 
            this.red.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.red.Location = new System.Drawing.Point(234, 140);
            this.red.Name = "red";
            this.red.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.red.ReadOnly = true;
            this.red.Size = new System.Drawing.Size(75, 20);
            this.red.TabIndex = 33;
            this.red.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // green
            // 
            this.green.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.green.Location = new System.Drawing.Point(234, 166);
            this.green.Name = "green";
            this.green.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.green.ReadOnly = true;
            this.green.Size = new System.Drawing.Size(75, 20);
            this.green.TabIndex = 34;
            this.green.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // blue
            // 
            this.blue.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.blue.Location = new System.Drawing.Point(234, 194);
            this.blue.Name = "blue";
            this.blue.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.blue.ReadOnly = true;
            this.blue.Size = new System.Drawing.Size(75, 20);
            this.blue.TabIndex = 35;
            this.blue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // color
            // 
            this.color.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.color.Location = new System.Drawing.Point(234, 218);
            this.color.Name = "color";
            this.color.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.color.ReadOnly = true;
            this.color.Size = new System.Drawing.Size(165, 20);
            this.color.TabIndex = 36;
            this.color.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label1.Location = new System.Drawing.Point(191, 142);
            this.label1.Name = "label1";
            this.label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label1.Size = new System.Drawing.Size(32, 20);
            this.label1.TabIndex = 37;
            this.label1.Text = "Red";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "Red";
            // 
            // label2
            // 
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label2.Location = new System.Drawing.Point(191, 168);
            this.label2.Name = "label2";
            this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(43, 20);
            this.label2.TabIndex = 38;
            this.label2.Text = "Green";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Green";
            // 
            // label3
            // 
            this.label3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label3.Location = new System.Drawing.Point(191, 194);
            this.label3.Name = "label3";
            this.label3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label3.Size = new System.Drawing.Size(34, 20);
            this.label3.TabIndex = 39;
            this.label3.Text = "Blue";
            this.label3.Values.ExtraText = "";
            this.label3.Values.Image = null;
            this.label3.Values.Text = "Blue";
            // 
            // label4
            // 
            this.label4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label4.Location = new System.Drawing.Point(191, 220);
            this.label4.Name = "label4";
            this.label4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label4.Size = new System.Drawing.Size(40, 20);
            this.label4.TabIndex = 40;
            this.label4.Text = "Color";
            this.label4.Values.ExtraText = "";
            this.label4.Values.Image = null;
            this.label4.Values.Text = "Color";
            // 
            // loadAltitudes
            // 
            this.loadAltitudes.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.loadAltitudes.Location = new System.Drawing.Point(328, 251);
            this.loadAltitudes.Name = "loadAltitudes";
            this.loadAltitudes.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.loadAltitudes.Size = new System.Drawing.Size(129, 26);
            this.loadAltitudes.TabIndex = 42;
            this.loadAltitudes.Text = "Load Altitudes";
            this.loadAltitudes.Values.ExtraText = "";
            this.loadAltitudes.Values.Image = null;
            this.loadAltitudes.Values.ImageStates.ImageCheckedNormal = null;
            this.loadAltitudes.Values.ImageStates.ImageCheckedPressed = null;
            this.loadAltitudes.Values.ImageStates.ImageCheckedTracking = null;
            this.loadAltitudes.Values.Text = "Load Altitudes";
            this.loadAltitudes.Click += new System.EventHandler(this.LoadAltitudes_Click);
            // 
            // terrainPanel
            // 
            this.terrainPanel.Controls.Add(this.entryModeDataList);
            this.terrainPanel.Controls.Add(this.kryptonLabel1);
            this.terrainPanel.Controls.Add(this.browseBase);
            this.terrainPanel.Controls.Add(this.label6);
            this.terrainPanel.Controls.Add(this.fileDataBox);
            this.terrainPanel.Controls.Add(this.label5);
            this.terrainPanel.Controls.Add(this.terrainName);
            this.terrainPanel.Enabled = false;
            this.terrainPanel.Location = new System.Drawing.Point(188, 48);
            this.terrainPanel.Name = "terrainPanel";
            this.terrainPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.terrainPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupBox;
            this.terrainPanel.Size = new System.Drawing.Size(276, 86);
            this.terrainPanel.TabIndex = 63;
            // 
            // browseBase
            // 
            this.browseBase.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.browseBase.Enabled = false;
            this.browseBase.Location = new System.Drawing.Point(237, 31);
            this.browseBase.Name = "browseBase";
            this.browseBase.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.browseBase.Size = new System.Drawing.Size(32, 26);
            this.browseBase.TabIndex = 68;
            this.browseBase.Tag = "0";
            this.browseBase.Text = "...";
            this.browseBase.Values.ExtraText = "";
            this.browseBase.Values.Image = null;
            this.browseBase.Values.ImageStates.ImageCheckedNormal = null;
            this.browseBase.Values.ImageStates.ImageCheckedPressed = null;
            this.browseBase.Values.ImageStates.ImageCheckedTracking = null;
            this.browseBase.Values.Text = "...";
            this.browseBase.Click += new System.EventHandler(this.browseBase_Click);
            // 
            // label6
            // 
            this.label6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label6.Location = new System.Drawing.Point(8, 34);
            this.label6.Name = "label6";
            this.label6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label6.Size = new System.Drawing.Size(58, 20);
            this.label6.TabIndex = 63;
            this.label6.Text = "File Data";
            this.label6.Values.ExtraText = "";
            this.label6.Values.Image = null;
            this.label6.Values.Text = "File Data";
            // 
            // fileDataBox
            // 
            this.fileDataBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.fileDataBox.Location = new System.Drawing.Point(73, 34);
            this.fileDataBox.Name = "fileDataBox";
            this.fileDataBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.fileDataBox.ReadOnly = true;
            this.fileDataBox.Size = new System.Drawing.Size(159, 20);
            this.fileDataBox.TabIndex = 60;
            // 
            // label5
            // 
            this.label5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label5.Location = new System.Drawing.Point(8, 7);
            this.label5.Name = "label5";
            this.label5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label5.Size = new System.Drawing.Size(43, 20);
            this.label5.TabIndex = 59;
            this.label5.Text = "Name";
            this.label5.Values.ExtraText = "";
            this.label5.Values.Image = null;
            this.label5.Values.Text = "Name";
            // 
            // terrainName
            // 
            this.terrainName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.terrainName.Location = new System.Drawing.Point(73, 5);
            this.terrainName.Name = "terrainName";
            this.terrainName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.terrainName.Size = new System.Drawing.Size(196, 20);
            this.terrainName.TabIndex = 58;
            this.terrainName.TextChanged += new System.EventHandler(this.terrainName_TextChanged);
            // 
            // terrainPanel2
            // 
            this.terrainPanel2.Controls.Add(this.label7);
            this.terrainPanel2.Controls.Add(this.rndAmount);
            this.terrainPanel2.Controls.Add(this.tileIDBox);
            this.terrainPanel2.Controls.Add(this.label10);
            this.terrainPanel2.Controls.Add(this.findTileButton);
            this.terrainPanel2.Enabled = false;
            this.terrainPanel2.Location = new System.Drawing.Point(311, 142);
            this.terrainPanel2.Name = "terrainPanel2";
            this.terrainPanel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.terrainPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupBox;
            this.terrainPanel2.Size = new System.Drawing.Size(153, 72);
            this.terrainPanel2.TabIndex = 64;
            // 
            // label7
            // 
            this.label7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label7.Location = new System.Drawing.Point(9, 51);
            this.label7.Name = "label7";
            this.label7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label7.Size = new System.Drawing.Size(32, 20);
            this.label7.TabIndex = 71;
            this.label7.Text = "Rnd";
            this.label7.Values.ExtraText = "";
            this.label7.Values.Image = null;
            this.label7.Values.Text = "Rnd";
            // 
            // rndAmount
            // 
            this.rndAmount.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.rndAmount.Location = new System.Drawing.Point(42, 49);
            this.rndAmount.Maximum = (new decimal(new int[] {
            10,
            0,
            0,
            0}));
            this.rndAmount.Minimum = (new decimal(new int[] {
            1,
            0,
            0,
            0}));
            this.rndAmount.Name = "rndAmount";
            this.rndAmount.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.rndAmount.Size = new System.Drawing.Size(108, 22);
            this.rndAmount.TabIndex = 70;
            this.rndAmount.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.rndAmount.Value = (new decimal(new int[] {
            1,
            0,
            0,
            0}));
            this.rndAmount.ValueChanged += new System.EventHandler(this.rndAmount_ValueChanged);
            // 
            // tileIDBox
            // 
            this.tileIDBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.tileIDBox.Location = new System.Drawing.Point(12, 20);
            this.tileIDBox.Maximum = (new decimal(new int[] {
            16384,
            0,
            0,
            0}));
            this.tileIDBox.Name = "tileIDBox";
            this.tileIDBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.tileIDBox.Size = new System.Drawing.Size(97, 22);
            this.tileIDBox.TabIndex = 69;
            this.tileIDBox.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.tileIDBox.ValueChanged += new System.EventHandler(this.tileIDBox_ValueChanged);
            // 
            // label10
            // 
            this.label10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label10.Location = new System.Drawing.Point(9, 1);
            this.label10.Name = "label10";
            this.label10.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label10.Size = new System.Drawing.Size(29, 20);
            this.label10.TabIndex = 68;
            this.label10.Text = "Tile";
            this.label10.Values.ExtraText = "";
            this.label10.Values.Image = null;
            this.label10.Values.Text = "Tile";
            // 
            // findTileButton
            // 
            this.findTileButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.findTileButton.Location = new System.Drawing.Point(115, 18);
            this.findTileButton.Name = "findTileButton";
            this.findTileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.findTileButton.Size = new System.Drawing.Size(35, 26);
            this.findTileButton.TabIndex = 66;
            this.findTileButton.Text = "...";
            this.findTileButton.Values.ExtraText = "";
            this.findTileButton.Values.Image = null;
            this.findTileButton.Values.ImageStates.ImageCheckedNormal = null;
            this.findTileButton.Values.ImageStates.ImageCheckedPressed = null;
            this.findTileButton.Values.ImageStates.ImageCheckedTracking = null;
            this.findTileButton.Values.Text = "...";
            this.findTileButton.Click += new System.EventHandler(this.findTileButton_Click);
            // 
            // button1
            // 
            this.button1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(194, 283);
            this.button1.Name = "button1";
            this.button1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.button1.Size = new System.Drawing.Size(128, 26);
            this.button1.TabIndex = 65;
            this.button1.Text = "Cancel";
            this.button1.Values.ExtraText = "";
            this.button1.Values.Image = null;
            this.button1.Values.ImageStates.ImageCheckedNormal = null;
            this.button1.Values.ImageStates.ImageCheckedPressed = null;
            this.button1.Values.ImageStates.ImageCheckedTracking = null;
            this.button1.Values.Text = "Cancel";
            // 
            // dataModeList
            // 
            this.dataModeList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.dataModeList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.dataModeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataModeList.DropDownWidth = 84;
            this.dataModeList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.dataModeList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.dataModeList.Location = new System.Drawing.Point(318, 16);
            this.dataModeList.Name = "dataModeList";
            this.dataModeList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.dataModeList.Size = new System.Drawing.Size(144, 21);
            this.dataModeList.TabIndex = 66;
            this.dataModeList.SelectedIndexChanged += new System.EventHandler(this.dataModeList_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(23, 60);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel1.TabIndex = 69;
            this.kryptonLabel1.Text = "Mode";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Mode";
            // 
            // entryModeDataList
            // 
            this.entryModeDataList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.entryModeDataList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.entryModeDataList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.entryModeDataList.DropDownWidth = 220;
            this.entryModeDataList.FormattingEnabled = true;
            this.entryModeDataList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.entryModeDataList.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I"});
            this.entryModeDataList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.entryModeDataList.Location = new System.Drawing.Point(73, 60);
            this.entryModeDataList.Name = "entryModeDataList";
            this.entryModeDataList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.entryModeDataList.Size = new System.Drawing.Size(204, 21);
            this.entryModeDataList.TabIndex = 70;
            this.entryModeDataList.SelectedIndexChanged += new System.EventHandler(this.entryModeDataList_SelectedIndexChanged);
            // 
            // TAEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 321);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.terrainPanel2);
            this.Controls.Add(this.dataModeList);
            this.Controls.Add(this.terrainPanel);
            this.Controls.Add(this.loadAltitudes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.color);
            this.Controls.Add(this.blue);
            this.Controls.Add(this.green);
            this.Controls.Add(this.red);
            this.Controls.Add(this.colorPicker);
            this.Controls.Add(this.save);
            this.Controls.Add(this.loadTerrains);
            this.Controls.Add(this.colorListBox);
            this.Controls.Add(this.colorSelect);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "TAEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Header.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text = "Terrain & Altitude Editor";
            this.Load += new System.EventHandler(this.TAEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.colorSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terrainPanel)).EndInit();
            this.terrainPanel.ResumeLayout(false);
            this.terrainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terrainPanel2)).EndInit();
            this.terrainPanel2.ResumeLayout(false);
            this.terrainPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Null unless something assigns it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox colorSelect;
        /// <summary>
        /// Owner-drawn with a fixed item height, so rows appear only through ColorList_DrawItem.
        /// </summary>
        private System.Windows.Forms.ListBox colorListBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton loadTerrains;
        private ComponentFactory.Krypton.Toolkit.KryptonButton save;
        private ComponentFactory.Krypton.Toolkit.KryptonButton colorPicker;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox red;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox green;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox blue;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox color;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton loadAltitudes;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel terrainPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton browseBase;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileDataBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox terrainName;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel terrainPanel2;
        /// <summary>
        /// Accepts 0 to 16384; changing it writes the selected terrain through UpdateTerrain.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown tileIDBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label10;
        private ComponentFactory.Krypton.Toolkit.KryptonButton findTileButton;
        /// <summary>
        /// Its DialogResult of Cancel closes the form when it is shown modally, without saving.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton button1;
        /// <summary>
        /// Accepts 1 to 10, which is why ColorList_SelectedIndexChanged clamps Rnd before showing
        /// it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown rndAmount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        /// <summary>
        /// Table-wide mode for whichever table `type` names.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox dataModeList;
        /// <summary>
        /// Per-entry mode, written to the selected terrain by UpdateTerrain and to an altitude by
        /// ColorPicker_Click.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox entryModeDataList;
    }
}
