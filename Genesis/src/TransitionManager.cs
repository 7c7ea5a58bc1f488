/*
 * Lets the user build a terrain's list of file-data entries in a list box and then write that list
 * back to the terrain. Load copies the terrain's entries into the list. Picking an entry fills the
 * four Guid fields and the name boxes, and each browse dialog overwrites one box and its Guid. Add
 * and Update build a new entry from those fields, filling in defaults for a missing pattern or
 * altitude, and Save copies the whole list into the terrain as an array. The Guid fields are
 * shared state: they keep their values until a browse or a list selection overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    /// <summary>
    /// Edits one terrain's file-data list in a list box. The terrain's FileData is replaced only
    /// when Save is clicked.
    /// </summary>
    public class TransitionManager : BaseForm
    {
        /// <summary>
        /// The terrain being edited. Load reads its FileData and saveButton_Click assigns it, so
        /// the constructor must store it before the form is shown.
        /// </summary>
        private TerrainMap currentTerrain;
        // The raw Guids of the documents the boxes name, stored into the file data.
        private string baseGuid, altitudeGuid, patternGuid, themeGuid;
        private System.ComponentModel.IContainer components;

        public TransitionManager(TerrainMap terrain)
        {
            this.currentTerrain = terrain;
            InitializeComponent();
        }

        private KryptonListBox baseTranstions;
        private KryptonButton saveButton;
        private KryptonButton removeFromList;
        private KryptonLabel label1;
        private KryptonTextBox baseFile;
        private KryptonButton browseFile;
        private KryptonButton closeButton;
        private KryptonLabel label3;
        private KryptonTextBox patternFile;
        private KryptonButton browseFile3;
        private KryptonLabel label2;
        private KryptonTextBox altitudeFile;
        private KryptonButton browseFile2;
        private KryptonLabel label4;
        private KryptonTextBox transitionTo;
        private KryptonButton updateList;
        private KryptonButton addToList;
        private KryptonLabel label5;
        private KryptonButton browseFile4;
        private KryptonTextBox staticFile;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonComboBox entryModeDataList;
        private KryptonLabel kryptonLabel1;

        /// <summary>
        /// The sender's Tag picks the dialog: 0 for base transition, 1 for altitude table, 2 for
        /// pattern and 3 for static theme. Any other Tag does nothing.
        /// </summary>
        private void browseFile_Click(object sender, EventArgs e)
        {
            var control = (Control) sender;
            // Designer Tags are strings, so Convert.ToInt32 parses them. For example,
            // browseFile3's Tag "2" opens the pattern dialog. A null Tag converts to 0 and opens
            // the base dialog.
            var tag = Convert.ToInt32(control.Tag);
            switch (tag)
            {
                case 0:
                {
                    var dialog = new SelectFile<TransitionMap>();
                    // Cancelling, or confirming with nothing selected, leaves the box, its Guid
                    // and the buttons unchanged.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (dialog.SelectedItem != null)
                        {
                            baseFile.Text = dialog.SelectedItem.Name;
                            baseGuid = dialog.SelectedItem.Guid;
                            // Only the base transition also fills Transition To, taken from the
                            // chosen map.
                            transitionTo.Text = dialog.SelectedItem.TransitionTo.ToString();
                            addToList.Enabled = true;
                        }
                    }
                    break;
                }
                case 1:
                {
                    var dialog = new SelectFile<AltitudeTable>();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (dialog.SelectedItem != null)
                        {
                            altitudeFile.Text = dialog.SelectedItem.Name;
                            altitudeGuid = dialog.SelectedItem.Guid;
                            addToList.Enabled = true;
                        }
                    }
                    break;
                }
                case 2:
                {
                    var dialog = new SelectFile<Patterns>();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (dialog.SelectedItem != null)
                        {
                            patternFile.Text = dialog.SelectedItem.Name;
                            patternGuid = dialog.SelectedItem.Guid;
                            addToList.Enabled = true;
                        }
                    }
                    break;
                }
                case 3:
                {
                    var dialog = new SelectFile<StaticTheme>();
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (dialog.SelectedItem != null)
                        {
                            staticFile.Text = dialog.SelectedItem.Name;
                            themeGuid = dialog.SelectedItem.Guid;
                            addToList.Enabled = true;
                        }
                    }

                    break;
                }
            }
        }

        private void baseTranstions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an index of at least 0 refers to an entry. At -1, Remove and Update are turned
            // off.
            if (baseTranstions.SelectedIndex >= 0)
            {
                removeFromList.Enabled = true;
                updateList.Enabled = true;
                // Each stored file reference is turned into a Guid and looked up in its G2DB
                // category to show its name.
                var terrainData = (TerrainFileData) baseTranstions.SelectedItem;
                entryModeDataList.SelectedItem = terrainData.DataMode;
                // Loading the entry's raw Guids into the fields lets Add or Update reuse them
                // without browsing again. A later browse replaces only the one field it picks.
                baseGuid = terrainData.Base;
                altitudeGuid = terrainData.Altitude;
                patternGuid = terrainData.Pattern;
                themeGuid = terrainData.Theme;

                var baseEntry =
                    Manager.G2DB.Find("Terrains", "Transitions")[terrainData.Base.ToGuid()];
                // Setting this raises baseFile_TextChanged, which re-enables the other browse
                // buttons.
                baseFile.Text = baseEntry.Name;
                var altitudeEntry = Manager.G2DB.Find("Terrains", "Altitudes")[terrainData.Altitude.ToGuid()];
                altitudeFile.Text = altitudeEntry.Name;
                var patternEntry =
                    Manager.G2DB.Find("Terrains", "Patterns")[terrainData.Pattern.ToGuid()];
                patternFile.Text = patternEntry.Name;

                transitionTo.Text = terrainData.TransitionTo.ToString();
                // An entry with an empty or null Theme is not looked up, and the box shows an
                // empty string instead.
                var themeEntry = string.IsNullOrEmpty(terrainData.Theme) ? null :
                    Manager.G2DB.Find("Statics", "Themes")[terrainData.Theme.ToGuid()];
                staticFile.Text = themeEntry == null ? "" : themeEntry.Name;
            }
            else
            {
                removeFromList.Enabled = false;
                updateList.Enabled = false;
            }
        }

        private void removeFromList_Click(object sender, EventArgs e)
        {
            var index = baseTranstions.SelectedIndex;
            // With no selection, Remove does nothing and the Base box keeps its text.
            if (index >= 0)
            {
                // Clearing the base name disables Add and the other browse buttons through
                // baseFile_TextChanged.
                baseFile.Clear();
                baseTranstions.Items.RemoveAt(index);
            }
        }

        private void addToList_Click(object sender, EventArgs e)
        {
            // An empty Base box means no base transition has been picked or selected. Returning
            // here keeps LoadTransition from running without a base.
            if (string.IsNullOrEmpty(baseFile.Text))
                return;
            var terrainData = new TerrainFileData();
            terrainData.Base = baseGuid;
            terrainData.Altitude = altitudeGuid;
            terrainData.Pattern = patternGuid;
            // Base must be assigned before this call. TransitionTo comes from the loaded map, not
            // from the read-only Transition To box.
            var transitionMap = terrainData.LoadTransition();
            terrainData.TransitionTo = transitionMap.TransitionTo;
            terrainData.Theme = themeGuid;
            terrainData.DataMode = (DataModeType) entryModeDataList.SelectedItem;
            // An unpicked pattern falls back to the single default and an unpicked altitude to the
            // default table.
            // An unpicked theme is stored as an empty string.
            if (string.IsNullOrEmpty(terrainData.Pattern))
                terrainData.Pattern = Manager.G2DB.DefaultSinglePattern.ToRaw();
            if (string.IsNullOrEmpty(terrainData.Altitude))
                terrainData.Altitude = Manager.G2DB.DefaultAltitude.ToRaw();
            // For the theme, the Theme box decides. An empty box stores an empty Theme even if
            // themeGuid still holds a value from an earlier pick. Update checks themeGuid instead.
            if (string.IsNullOrEmpty(staticFile.Text))
                terrainData.Theme = "";
            // Whether a duplicate is skipped depends on how TerrainFileData defines equality.
            if (!baseTranstions.Items.Contains(terrainData))
            {
                baseTranstions.Items.Add(terrainData);
            }
        }

        private void file_TextChanged(object sender, EventArgs e)
        {
            // This handler is wired to the altitude and pattern boxes. Non-empty text in the
            // changed box enables both Add and Update, and empty text disables both, whatever the
            // other boxes hold. Update can therefore be enabled with nothing selected, and
            // updateList_Click then returns on index -1.
            if (sender is Control)
            {
                var box = (Control) sender;
                if (box.Text != null && box.Text.Length > 0)
                {
                    addToList.Enabled = true;
                    updateList.Enabled = true;
                }
                else
                {
                    addToList.Enabled = false;
                    updateList.Enabled = false;
                }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            var fileData = new List<TerrainFileData>();
            // Every item is a TerrainFileData, because Load, Add and Update are the only places
            // that add items, so the cast holds.
            for (var i = 0; i < baseTranstions.Items.Count; i++)
            {
                fileData.Add((TerrainFileData) baseTranstions.Items[i]);
            }
            // The list order becomes the array order, and an empty list stores an empty array.
            currentTerrain.FileData = fileData.ToArray();
            // Only the in-memory terrain object is changed. Closing without Save leaves the
            // terrain's FileData as it was when the form loaded.
            MessageBox.Show("File Data applied to Terrain "+currentTerrain.Name);
        }

        private void TransitionManager_Load(object sender, EventArgs e)
        {
            // FileData must be non-null, or reading Length throws. Items start as the terrain's
            // own entries.
            for (var i = 0; i < currentTerrain.FileData.Length; i++)
            {
                baseTranstions.Items.Add(currentTerrain.FileData[i]);
            }
            // Binding the enum list replaces the designer's string items, so SelectedItem holds
            // DataModeType values that Add and Update cast back. The mode starts at Parent.
            entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();
            entryModeDataList.SelectedItem = DataModeType.Parent;
        }

        /// <summary>
        /// Pattern, altitude and theme can only be browsed once a base file is set. The designer
        /// starts those buttons disabled.
        /// </summary>
        private void baseFile_TextChanged(object sender, EventArgs e)
        {
            if (baseFile.Text != null && baseFile.Text.Length > 0)
            {
                addToList.Enabled = true;
                browseFile2.Enabled = true;
                browseFile3.Enabled = true;
                browseFile4.Enabled = true;
            }
            else
            {
                addToList.Enabled = false;
                browseFile2.Enabled = false;
                browseFile3.Enabled = false;
                browseFile4.Enabled = false;
            }
        }

        private void updateList_Click(object sender, EventArgs e)
        {
            // Update acts only when an entry is selected and a base name is shown. Otherwise the
            // list is left untouched.
            var index = baseTranstions.SelectedIndex;
            if (index >= 0)
            {
                if (string.IsNullOrEmpty(baseFile.Text))
                    return;
                // A new object replaces the selected entry rather than changing it, so the
                // terrain's own entry stays as it was until Save.
                var terrainData = new TerrainFileData();
                terrainData.Base = baseGuid;
                terrainData.Altitude = altitudeGuid;
                terrainData.Pattern = patternGuid;
                // As in Add, Base must already be set, and TransitionTo is taken from the loaded
                // map rather than from the box.
                var transitionMap = terrainData.LoadTransition();
                terrainData.TransitionTo = transitionMap.TransitionTo;
                terrainData.Theme = themeGuid;
                terrainData.DataMode = (DataModeType) entryModeDataList.SelectedItem;
                if (string.IsNullOrEmpty(terrainData.Pattern))
                    terrainData.Pattern = Manager.G2DB.DefaultSinglePattern.ToRaw();
                if (string.IsNullOrEmpty(terrainData.Altitude))
                    terrainData.Altitude = Manager.G2DB.DefaultAltitude.ToRaw();
                if (string.IsNullOrEmpty(terrainData.Theme))
                    terrainData.Theme = "";
                // Removing and then inserting at the same index keeps the entry's position. Unlike
                // Add, this does no duplicate check.
                baseTranstions.Items.RemoveAt(index);
                baseTranstions.Items.Insert(index, terrainData);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// cleans itself up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two header groups: the entry list on the left and the editing controls on the
        /// right. The Tags "0" to "3" on the browse buttons choose the dialog in browseFile_Click.
        /// Base, Altitude and Pattern have TextChanged handlers that control which buttons are
        /// enabled. The browse buttons for altitude, pattern and theme start disabled, as do Add,
        /// Update and Remove. Close has DialogResult Cancel, so it closes the form when the form is
        /// shown modally, without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseTranstions = new KryptonListBox();
            this.label5 = new KryptonLabel();
            this.staticFile = new KryptonTextBox();
            this.browseFile4 = new KryptonButton();
            this.updateList = new KryptonButton();
            this.label4 = new KryptonLabel();
            this.transitionTo = new KryptonTextBox();
            this.label3 = new KryptonLabel();
            this.patternFile = new KryptonTextBox();
            this.browseFile3 = new KryptonButton();
            this.label2 = new KryptonLabel();
            this.altitudeFile = new KryptonTextBox();
            this.browseFile2 = new KryptonButton();
            this.closeButton = new KryptonButton();
            this.saveButton = new KryptonButton();
            this.addToList = new KryptonButton();
            this.removeFromList = new KryptonButton();
            this.label1 = new KryptonLabel();
            this.baseFile = new KryptonTextBox();
            this.browseFile = new KryptonButton();
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.kryptonHeaderGroup2 = new KryptonHeaderGroup();
            this.entryModeDataList = new KryptonComboBox();
            this.kryptonLabel1 = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseTranstions
            // 
            this.baseTranstions.BackStyle = PaletteBackStyle.InputControlStandalone;
            this.baseTranstions.BorderStyle = PaletteBorderStyle.InputControlStandalone;
            this.baseTranstions.Dock = DockStyle.Fill;
            this.baseTranstions.FormattingEnabled = true;
            this.baseTranstions.HorizontalScrollbar = true;
            this.baseTranstions.ItemStyle = ButtonStyle.ListItem;
            this.baseTranstions.Location = new System.Drawing.Point(0, 0);
            this.baseTranstions.Name = "baseTranstions";
            this.baseTranstions.PaletteMode = PaletteMode.Global;
            this.baseTranstions.ScrollAlwaysVisible = true;
            this.baseTranstions.Size = new System.Drawing.Size(431, 335);
            this.baseTranstions.TabIndex = 0;
            this.baseTranstions.SelectedIndexChanged += new EventHandler(this.baseTranstions_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.LabelStyle = LabelStyle.NormalControl;
            this.label5.Location = new System.Drawing.Point(4, 185);
            this.label5.Name = "label5";
            this.label5.PaletteMode = PaletteMode.Global;
            this.label5.Size = new System.Drawing.Size(103, 20);
            this.label5.TabIndex = 18;
            this.label5.Text = "Static Theme File";
            this.label5.Values.ExtraText = "";
            this.label5.Values.Image = null;
            this.label5.Values.Text = "Static Theme File";
            // 
            // staticFile
            // 
            this.staticFile.InputControlStyle = InputControlStyle.Standalone;
            this.staticFile.Location = new System.Drawing.Point(4, 207);
            this.staticFile.Name = "staticFile";
            this.staticFile.PaletteMode = PaletteMode.Global;
            this.staticFile.ReadOnly = true;
            this.staticFile.Size = new System.Drawing.Size(187, 20);
            this.staticFile.TabIndex = 17;
            this.staticFile.Tag = "2";
            // 
            // browseFile4
            // 
            this.browseFile4.ButtonStyle = ButtonStyle.Standalone;
            this.browseFile4.Enabled = false;
            this.browseFile4.Location = new System.Drawing.Point(197, 207);
            this.browseFile4.Name = "browseFile4";
            this.browseFile4.PaletteMode = PaletteMode.Global;
            this.browseFile4.Size = new System.Drawing.Size(42, 26);
            this.browseFile4.TabIndex = 16;
            this.browseFile4.Tag = "3";
            this.browseFile4.Text = "...";
            this.browseFile4.Values.ExtraText = "";
            this.browseFile4.Values.Image = null;
            this.browseFile4.Values.ImageStates.ImageCheckedNormal = null;
            this.browseFile4.Values.ImageStates.ImageCheckedPressed = null;
            this.browseFile4.Values.ImageStates.ImageCheckedTracking = null;
            this.browseFile4.Values.Text = "...";
            this.browseFile4.Click += new EventHandler(this.browseFile_Click);
            // 
            // updateList
            // 
            this.updateList.ButtonStyle = ButtonStyle.Standalone;
            this.updateList.Enabled = false;
            this.updateList.Location = new System.Drawing.Point(124, 239);
            this.updateList.Name = "updateList";
            this.updateList.PaletteMode = PaletteMode.Global;
            this.updateList.Size = new System.Drawing.Size(115, 26);
            this.updateList.TabIndex = 15;
            this.updateList.Text = "Update";
            this.updateList.Values.ExtraText = "";
            this.updateList.Values.Image = null;
            this.updateList.Values.ImageStates.ImageCheckedNormal = null;
            this.updateList.Values.ImageStates.ImageCheckedPressed = null;
            this.updateList.Values.ImageStates.ImageCheckedTracking = null;
            this.updateList.Values.Text = "Update";
            this.updateList.Click += new EventHandler(this.updateList_Click);
            // 
            // label4
            // 
            this.label4.LabelStyle = LabelStyle.NormalControl;
            this.label4.Location = new System.Drawing.Point(4, 3);
            this.label4.Name = "label4";
            this.label4.PaletteMode = PaletteMode.Global;
            this.label4.Size = new System.Drawing.Size(81, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = "Transition To";
            this.label4.Values.ExtraText = "";
            this.label4.Values.Image = null;
            this.label4.Values.Text = "Transition To";
            // 
            // transitionTo
            // 
            this.transitionTo.InputControlStyle = InputControlStyle.Standalone;
            this.transitionTo.Location = new System.Drawing.Point(91, 3);
            this.transitionTo.Name = "transitionTo";
            this.transitionTo.PaletteMode = PaletteMode.Global;
            this.transitionTo.ReadOnly = true;
            this.transitionTo.Size = new System.Drawing.Size(148, 20);
            this.transitionTo.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.LabelStyle = LabelStyle.NormalControl;
            this.label3.Location = new System.Drawing.Point(3, 141);
            this.label3.Name = "label3";
            this.label3.PaletteMode = PaletteMode.Global;
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Pattern File";
            this.label3.Values.ExtraText = "";
            this.label3.Values.Image = null;
            this.label3.Values.Text = "Pattern File";
            // 
            // patternFile
            // 
            this.patternFile.InputControlStyle = InputControlStyle.Standalone;
            this.patternFile.Location = new System.Drawing.Point(3, 163);
            this.patternFile.Name = "patternFile";
            this.patternFile.PaletteMode = PaletteMode.Global;
            this.patternFile.ReadOnly = true;
            this.patternFile.Size = new System.Drawing.Size(187, 20);
            this.patternFile.TabIndex = 11;
            this.patternFile.Tag = "2";
            this.patternFile.TextChanged += new EventHandler(this.file_TextChanged);
            // 
            // browseFile3
            // 
            this.browseFile3.ButtonStyle = ButtonStyle.Standalone;
            this.browseFile3.Enabled = false;
            this.browseFile3.Location = new System.Drawing.Point(197, 163);
            this.browseFile3.Name = "browseFile3";
            this.browseFile3.PaletteMode = PaletteMode.Global;
            this.browseFile3.Size = new System.Drawing.Size(42, 26);
            this.browseFile3.TabIndex = 10;
            this.browseFile3.Tag = "2";
            this.browseFile3.Text = "...";
            this.browseFile3.Values.ExtraText = "";
            this.browseFile3.Values.Image = null;
            this.browseFile3.Values.ImageStates.ImageCheckedNormal = null;
            this.browseFile3.Values.ImageStates.ImageCheckedPressed = null;
            this.browseFile3.Values.ImageStates.ImageCheckedTracking = null;
            this.browseFile3.Values.Text = "...";
            this.browseFile3.Click += new EventHandler(this.browseFile_Click);
            // 
            // label2
            // 
            this.label2.LabelStyle = LabelStyle.NormalControl;
            this.label2.Location = new System.Drawing.Point(3, 99);
            this.label2.Name = "label2";
            this.label2.PaletteMode = PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Altitude File";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Altitude File";
            // 
            // altitudeFile
            // 
            this.altitudeFile.InputControlStyle = InputControlStyle.Standalone;
            this.altitudeFile.Location = new System.Drawing.Point(3, 121);
            this.altitudeFile.Name = "altitudeFile";
            this.altitudeFile.PaletteMode = PaletteMode.Global;
            this.altitudeFile.ReadOnly = true;
            this.altitudeFile.Size = new System.Drawing.Size(187, 20);
            this.altitudeFile.TabIndex = 8;
            this.altitudeFile.Tag = "1";
            this.altitudeFile.TextChanged += new EventHandler(this.file_TextChanged);
            // 
            // browseFile2
            // 
            this.browseFile2.ButtonStyle = ButtonStyle.Standalone;
            this.browseFile2.Enabled = false;
            this.browseFile2.Location = new System.Drawing.Point(197, 121);
            this.browseFile2.Name = "browseFile2";
            this.browseFile2.PaletteMode = PaletteMode.Global;
            this.browseFile2.Size = new System.Drawing.Size(42, 26);
            this.browseFile2.TabIndex = 7;
            this.browseFile2.Tag = "1";
            this.browseFile2.Text = "...";
            this.browseFile2.Values.ExtraText = "";
            this.browseFile2.Values.Image = null;
            this.browseFile2.Values.ImageStates.ImageCheckedNormal = null;
            this.browseFile2.Values.ImageStates.ImageCheckedPressed = null;
            this.browseFile2.Values.ImageStates.ImageCheckedTracking = null;
            this.browseFile2.Values.Text = "...";
            this.browseFile2.Click += new EventHandler(this.browseFile_Click);
            // 
            // closeButton
            // 
            this.closeButton.ButtonStyle = ButtonStyle.Standalone;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(124, 303);
            this.closeButton.Name = "closeButton";
            this.closeButton.PaletteMode = PaletteMode.Global;
            this.closeButton.Size = new System.Drawing.Size(115, 26);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.closeButton.Values.ExtraText = "";
            this.closeButton.Values.Image = null;
            this.closeButton.Values.ImageStates.ImageCheckedNormal = null;
            this.closeButton.Values.ImageStates.ImageCheckedPressed = null;
            this.closeButton.Values.ImageStates.ImageCheckedTracking = null;
            this.closeButton.Values.Text = "Close";
            // 
            // saveButton
            // 
            this.saveButton.ButtonStyle = ButtonStyle.Standalone;
            this.saveButton.Location = new System.Drawing.Point(4, 303);
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = PaletteMode.Global;
            this.saveButton.Size = new System.Drawing.Size(115, 26);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "Save";
            this.saveButton.Values.ExtraText = "";
            this.saveButton.Values.Image = null;
            this.saveButton.Values.ImageStates.ImageCheckedNormal = null;
            this.saveButton.Values.ImageStates.ImageCheckedPressed = null;
            this.saveButton.Values.ImageStates.ImageCheckedTracking = null;
            this.saveButton.Values.Text = "Save";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // addToList
            // 
            this.addToList.ButtonStyle = ButtonStyle.Standalone;
            this.addToList.Enabled = false;
            this.addToList.Location = new System.Drawing.Point(4, 239);
            this.addToList.Name = "addToList";
            this.addToList.PaletteMode = PaletteMode.Global;
            this.addToList.Size = new System.Drawing.Size(115, 26);
            this.addToList.TabIndex = 4;
            this.addToList.Text = "Add";
            this.addToList.Values.ExtraText = "";
            this.addToList.Values.Image = null;
            this.addToList.Values.ImageStates.ImageCheckedNormal = null;
            this.addToList.Values.ImageStates.ImageCheckedPressed = null;
            this.addToList.Values.ImageStates.ImageCheckedTracking = null;
            this.addToList.Values.Text = "Add";
            this.addToList.Click += new EventHandler(this.addToList_Click);
            // 
            // removeFromList
            // 
            this.removeFromList.ButtonStyle = ButtonStyle.Standalone;
            this.removeFromList.Enabled = false;
            this.removeFromList.Location = new System.Drawing.Point(4, 271);
            this.removeFromList.Name = "removeFromList";
            this.removeFromList.PaletteMode = PaletteMode.Global;
            this.removeFromList.Size = new System.Drawing.Size(235, 26);
            this.removeFromList.TabIndex = 3;
            this.removeFromList.Text = "Remove From List";
            this.removeFromList.Values.ExtraText = "";
            this.removeFromList.Values.Image = null;
            this.removeFromList.Values.ImageStates.ImageCheckedNormal = null;
            this.removeFromList.Values.ImageStates.ImageCheckedPressed = null;
            this.removeFromList.Values.ImageStates.ImageCheckedTracking = null;
            this.removeFromList.Values.Text = "Remove From List";
            this.removeFromList.Click += new EventHandler(this.removeFromList_Click);
            // 
            // label1
            // 
            this.label1.LabelStyle = LabelStyle.NormalControl;
            this.label1.Location = new System.Drawing.Point(4, 55);
            this.label1.Name = "label1";
            this.label1.PaletteMode = PaletteMode.Global;
            this.label1.Size = new System.Drawing.Size(57, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Base File";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "Base File";
            // 
            // baseFile
            // 
            this.baseFile.InputControlStyle = InputControlStyle.Standalone;
            this.baseFile.Location = new System.Drawing.Point(4, 77);
            this.baseFile.Name = "baseFile";
            this.baseFile.PaletteMode = PaletteMode.Global;
            this.baseFile.ReadOnly = true;
            this.baseFile.Size = new System.Drawing.Size(187, 20);
            this.baseFile.TabIndex = 1;
            this.baseFile.Tag = "0";
            this.baseFile.TextChanged += new EventHandler(this.baseFile_TextChanged);
            // 
            // browseFile
            // 
            this.browseFile.ButtonStyle = ButtonStyle.Standalone;
            this.browseFile.Location = new System.Drawing.Point(197, 77);
            this.browseFile.Name = "browseFile";
            this.browseFile.PaletteMode = PaletteMode.Global;
            this.browseFile.Size = new System.Drawing.Size(42, 26);
            this.browseFile.TabIndex = 0;
            this.browseFile.Tag = "0";
            this.browseFile.Text = "...";
            this.browseFile.Values.ExtraText = "";
            this.browseFile.Values.Image = null;
            this.browseFile.Values.ImageStates.ImageCheckedNormal = null;
            this.browseFile.Values.ImageStates.ImageCheckedPressed = null;
            this.browseFile.Values.ImageStates.ImageCheckedTracking = null;
            this.browseFile.Values.Text = "...";
            this.browseFile.Click += new EventHandler(this.browseFile_Click);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.CollapseTarget = HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup1.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup1.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup1.HeaderPositionSecondary = VisualOrientation.Top;
            this.kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderStyleSecondary = HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(12, 12);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.PaletteMode = PaletteMode.Global;
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.baseTranstions);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(433, 356);
            this.kryptonHeaderGroup1.TabIndex = 2;
            this.kryptonHeaderGroup1.Text = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Terrain File Data";
            this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.CollapseTarget = HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup2.GroupBackStyle = PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup2.GroupBorderStyle = PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup2.HeaderPositionSecondary = VisualOrientation.Top;
            this.kryptonHeaderGroup2.HeaderStylePrimary = HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderStyleSecondary = HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(451, 12);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.PaletteMode = PaletteMode.Global;
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.entryModeDataList);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.label5);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.label4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.staticFile);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.browseFile);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.browseFile4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.baseFile);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.updateList);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.label1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.removeFromList);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.transitionTo);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.addToList);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.label3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.saveButton);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.patternFile);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.closeButton);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.browseFile3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.browseFile2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.label2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.altitudeFile);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(244, 356);
            this.kryptonHeaderGroup2.TabIndex = 3;
            this.kryptonHeaderGroup2.Text = "Heading";
            this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Control";
            this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
            // 
            // entryModeDataList
            // 
            this.entryModeDataList.DropBackStyle = PaletteBackStyle.ControlClient;
            this.entryModeDataList.DropButtonStyle = ButtonStyle.InputControl;
            this.entryModeDataList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.entryModeDataList.DropDownWidth = 220;
            this.entryModeDataList.FormattingEnabled = true;
            this.entryModeDataList.InputControlStyle = InputControlStyle.Standalone;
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
            this.entryModeDataList.ItemStyle = ButtonStyle.ListItem;
            this.entryModeDataList.Location = new System.Drawing.Point(91, 28);
            this.entryModeDataList.Name = "entryModeDataList";
            this.entryModeDataList.PaletteMode = PaletteMode.Global;
            this.entryModeDataList.Size = new System.Drawing.Size(148, 21);
            this.entryModeDataList.TabIndex = 22;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(42, 29);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel1.TabIndex = 21;
            this.kryptonLabel1.Text = "Mode";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Mode";
            // 
            // TransitionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 373);
            this.Controls.Add(this.kryptonHeaderGroup2);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "TransitionManager";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StateCommon.Header.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text = "Transition Manager";
            this.Load += new EventHandler(this.TransitionManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
