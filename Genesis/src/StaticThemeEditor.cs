/*
 * A form for editing a static theme, which lives in Manager.G2DB and holds a grid terrain, a name,
 * a file mode and an ordered list of StaticSetMap entries. The theme's sets appear in
 * currentStaticList, mirrored by a dictionary keyed by set guid. availableStaticList shows
 * GuidEntry items from the "Statics"/"Sets" index. Selecting in either list previews that set's
 * pieces in the static viewer over the chosen terrain tile. Selecting a current entry loads its
 * density, chance and mode into the controls, and edits flow back through UpdateSet. The Load
 * handler must run first, because it loads the terrains and creates the empty theme that the open,
 * save and delete handlers use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.IO;

namespace Genesis
{
    /// <summary>
    /// Edits a StaticTheme: its grid terrain, name, file mode, and the static sets it holds with
    /// per-set density, chance and mode.
    /// </summary>
    public class StaticThemeEditor : BaseForm
    {
        #region Private
        /// <summary>
        /// This mirrors the items in currentStaticList, keyed by set guid. It filters the available
        /// list and blocks duplicates.
        /// </summary>
        private Dictionary<Guid, StaticSetMap> currentList;
        /// <summary>
        /// The theme being edited. Load, open and new replace it, save writes the form's values
        /// into it, and delete removes its record while keeping the object.
        /// </summary>
        private StaticTheme theme;
        /// <summary>
        /// Loaded once in the Load handler and null before that. It supplies the terrain combo
        /// items and the lookup by grid id used by open, and delete edits and saves it.
        /// </summary>
        private Terrains terrains;
        /// <summary>
        /// Guards against re-entry. Clearing one list's selection fires the other list's
        /// SelectedIndexChanged, and loading density or chance into the controls fires
        /// ValueChanged, which calls UpdateSet.
        /// </summary>
        private Boolean isSetting;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The preview area; the Load handler makes it view-only with no grid.
        /// </summary>
        protected internal Genesis.Drawing.StaticViewerControl staticViewer;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonHeaderGroup kryptonHeaderGroup3;
        private KryptonListBox currentStaticList;
        private KryptonListBox availableStaticList;
        /// <summary>
        /// Designer code starts this disabled; the Load handler enables it.
        /// </summary>
        private KryptonButton saveButton;
        private KryptonButton openButton;
        private KryptonButton closeButton;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox themeName;
        private KryptonButton newButton;
        /// <summary>
        /// Disabled until a theme has been opened or saved, and disabled again by new.
        /// </summary>
        private KryptonButton deleteButton;
        private KryptonComboBox terrainList;
        private KryptonLabel label2;
        private KryptonHeaderGroup kryptonHeaderGroup4;
        private KryptonLabel kryptonLabel2;
        /// <summary>
        /// Together with chanceValue and entryModeDataList, this edits the set selected in
        /// currentStaticList. The value controls are disabled while an available set is selected.
        /// </summary>
        private KryptonNumericUpDown densityValue;
        private KryptonNumericUpDown chanceValue;
        private KryptonLabel kryptonLabel3;
        /// <summary>
        /// Shown as "«". It copies the selected available set into the current list.
        /// </summary>
        private KryptonButton leftAddButton;
        /// <summary>
        /// Shown as "»". It removes the selected current set.
        /// </summary>
        private KryptonButton rightAddButton;
        private KryptonLabel kryptonLabel4;
        /// <summary>
        /// The theme's own file mode. entryModeDataList holds the mode of each set.
        /// </summary>
        private KryptonComboBox dataModeList;
        private KryptonComboBox entryModeDataList;
        private KryptonLabel kryptonLabel5;
        #endregion

        #region Constructors
        public StaticThemeEditor()
        {
            InitializeComponent();
            // Created after InitializeComponent and then only cleared, never replaced, so every
            // handler shares the same dictionary.
            currentList = new Dictionary<Guid, StaticSetMap>();
        }
        #endregion

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Static Theme Load/Save

        private void openButton_Click(object sender, EventArgs e)
        {
            // Each BeginUpdate here has its own EndUpdate further down, one after the dialog and
            // one after the available list is rebuilt.
            this.currentStaticList.BeginUpdate();
            this.availableStaticList.BeginUpdate();
            // The available list is cleared even if the dialog is cancelled, and it is rebuilt
            // from the database at the end either way.
            this.availableStaticList.Items.Clear();

            // NoCompile is raised while the dialog lists themes and is cleared once it closes,
            // whether a theme is accepted or not.
            StaticTheme.NoCompile = true;
            SelectFile<StaticTheme> load = new SelectFile<StaticTheme>();

            // The current theme and its list stay as they are unless another theme is accepted.
            if (load.ShowDialog() == System.Windows.Forms.DialogResult.OK && (load.SelectedItem != null))
            {
                // The list and the dictionary are cleared together so they stay mirrored.
                this.currentStaticList.Items.Clear();
                this.currentList.Clear();
                theme = load.SelectedItem;

                // This selects by value. It works because Load bound dataModeList to DataModeType
                // values.
                this.dataModeList.SelectedItem = theme.DataMode;

                for (int i = 0; i < theme.StaticMap.Count; i++)
                {
                    // Entries are keyed by the set reference, so a repeated reference in StaticMap
                    // keeps only its first entry.
                    if (!currentList.ContainsKey(theme.StaticMap[i].Ref.ToGuid()))
                    {
                        // For example, refs A, B, A show as A and B. Save rebuilds StaticMap from
                        // the list, so the second A is gone after the next save.
                        this.currentList[theme.StaticMap[i].Ref.ToGuid()] = theme.StaticMap[i];
                        this.currentStaticList.Items.Add(theme.StaticMap[i]);
                    }
                }

                themeName.Text = theme.Name;

                // If the theme's grid terrain is not found, the terrain selection is left
                // unchanged.
                if (terrains.TerrainDic.ContainsKey(theme.TerrainGrid))
                    terrainList.SelectedItem = terrains.TerrainDic[theme.TerrainGrid];

                // Delete becomes available only once a theme that exists in the database is
                // loaded.
                saveButton.Enabled = true;
                deleteButton.Enabled = true;
            }
            StaticTheme.NoCompile = false;
            load.Dispose();

            this.currentStaticList.EndUpdate();

            // This must run after currentList is filled. Available sets are every set whose guid
            // is not already in the current list.
            List<GuidEntry> list = Manager.G2DB.Find("Statics", "Sets").Entries.Where(entry => !this.currentList.ContainsKey(entry.Guid.ToGuid())).ToList();

            for (int i = 0; i < list.Count; i++)
            {
                this.availableStaticList.Items.Add(list[i]);
            }

            this.availableStaticList.EndUpdate();
        }

        /// <summary>
        /// Validates the name, then copies the mode, terrain, set list and name into theme, renames
        /// the index entry and saves.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // An empty name is rejected before the theme is modified.
            if (string.IsNullOrEmpty(this.themeName.Text))
            {
                MessageBox.Show("You must have a theme name");
                return;
            }

            theme.DataMode = (DataModeType)dataModeList.SelectedItem;
            // The terrain's ID is stored, and open later looks it up in TerrainDic.
            theme.TerrainGrid = ((TerrainMap)terrainList.SelectedItem).ID;
            // StaticMap is rebuilt from the list, so the saved order is the order shown in the
            // list.
            theme.StaticMap.Clear();

            // These are the same StaticSetMap objects that UpdateSet edited, so per-set changes
            // reach the theme here.
            for (int i = 0; i < currentStaticList.Items.Count; i++)
                theme.StaticMap.Add((StaticSetMap)currentStaticList.Items[i]);

            // An empty guid marks a theme that has not been saved yet. Only an existing theme has
            // an index entry to rename.
            if (theme.Guid.ToGuid() != Guid.Empty)
            {
                // Keeps the name on the "Statics"/"Themes" index entry in step with the theme's
                // new name.
                Manager.G2DB.Find("Statics", "Themes")[theme.Guid.ToGuid()].Name = themeName.Text;
            }

            theme.Name = themeName.Text;
            theme.Save(Manager.G2DB);

            MessageBox.Show(theme.Name + " theme was saved successfully.");
            // The theme now has a saved record, so it can be deleted.
            deleteButton.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Sets up the viewer, fills the terrain combo, creates a fresh theme and binds both mode
        /// combos. The open, save and delete handlers depend on the terrains and theme it creates.
        /// </summary>
        private void StaticThemeEditor_Load(object sender, EventArgs e)
        {
            this.staticViewer.Viewer.ViewerOnly = true;
            this.staticViewer.Viewer.ShowGrid = false;

            // Owner draw lets each TerrainMap draw its own list entry.
            this.terrainList.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.terrainList.ComboBox.DrawItem += new DrawItemEventHandler(terrainList_DrawItem);

            this.terrainList.BeginUpdate();
            this.terrainList.Items.Clear();

            this.terrains = Terrains.Load(Manager.G2DB);

            // Empty slots are skipped, so combo indexes do not line up with TerrainList indexes.
            // For that reason the combo holds TerrainMap objects and open looks terrains up in
            // TerrainDic.
            for (int i = 0; i < terrains.TerrainList.Length; i++)
            {
                if (!terrains.TerrainList[i].IsEmpty)
                {
                    this.terrainList.Items.Add(terrains.TerrainList[i]);
                }
            }

            terrainList.EndUpdate();
            // This needs at least one non-empty terrain; with none, index 0 is out of range and
            // this throws. Setting the index also fires terrainList_SelectedIndexChanged, which
            // updates the preview tile.
            terrainList.SelectedIndex = 0;

            // A fresh theme lets Save work before anything has been opened.
            theme = new StaticTheme();

            this.saveButton.Enabled = true;

            // After binding, SelectedItem holds DataModeType values, which open, save, the
            // selection handler and UpdateSet assign or cast.
            this.dataModeList.DataSource = Utility.GetEnumList<DataModeType>();
            this.entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();

            this.dataModeList.SelectedItem = DataModeType.Parent;
            // This can fire entryModeDataList_SelectedIndexChanged. With no current selection,
            // UpdateSet changes nothing.
            this.entryModeDataList.SelectedItem = DataModeType.Parent;
        }


        #region Draw Options
        private void terrainList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = terrainList.SelectedIndex;

            // Index is -1 after the combo's items are cleared, and then there is no terrain to
            // preview.
            if (index >= 0)
            {
                TerrainMap map = (TerrainMap)this.terrainList.SelectedItem;

                this.staticViewer.Viewer.TileID = map.TileID;
                this.staticViewer.Viewer.RandomAmount = map.Rnd;
                // Calculate runs after both TileID and RandomAmount are set, so the preview uses
                // the new terrain's values.
                this.staticViewer.Viewer.Calculate();
            }
        }

        /// <summary>
        /// Index is -1 when the edit area draws with no item, so there is no terrain to draw.
        /// </summary>
        void terrainList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                TerrainMap map = (TerrainMap)terrainList.Items[e.Index];
                map.DrawGraphicList(e);
            }
        }
        #endregion

        /// <summary>
        /// Resets the editor to an unsaved theme. The current list is empty, so the available list
        /// gets every set without filtering.
        /// </summary>
        private void newButton_Click(object sender, EventArgs e)
        {
            this.currentStaticList.BeginUpdate();
            this.currentStaticList.Items.Clear();
            this.currentStaticList.EndUpdate();
            this.currentList.Clear();

            this.themeName.Clear();

            List<GuidEntry> list = new List<GuidEntry>(Manager.G2DB.Find("Statics", "Sets").Entries);

            availableStaticList.BeginUpdate();
            availableStaticList.Items.Clear();

            for (int i = 0; i < list.Count; i++)
            {
                availableStaticList.Items.Add(list[i]);
            }

            availableStaticList.EndUpdate();

            // Unlike the theme created in Load, this one has its Type set to Custom.
            theme = new StaticTheme();
            theme.Type = GenesisType.Custom;
            this.dataModeList.SelectedItem = DataModeType.Parent;
            this.entryModeDataList.SelectedItem = DataModeType.Parent;
            // This fires terrainList_SelectedIndexChanged, which resets the preview to the first
            // terrain. It needs at least one terrain in the combo.
            this.terrainList.SelectedIndex = 0;

            // A new theme has no record yet, so there is nothing to delete.
            deleteButton.Enabled = false;
        }

        /// <summary>
        /// Runs only when the user answers Yes. It empties the editor, resets the available list to
        /// every set, detaches the theme from the terrains and then deletes its record.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want " +
                "to remove this theme?\r\nDoing this will remove a theme from any terrain " +
                "themes, and what not.  This cannot be reverted if you do this.", "Delete Theme",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.currentStaticList.BeginUpdate();
                this.currentStaticList.Items.Clear();
                this.currentStaticList.EndUpdate();
                this.currentList.Clear();

                this.availableStaticList.BeginUpdate();
                this.availableStaticList.Items.Clear();

                this.themeName.Clear();

                List<GuidEntry> list = new List<GuidEntry>(Manager.G2DB.Find("Statics", "Sets").Entries);

                for (int i = 0; i < list.Count; i++)
                {
                    availableStaticList.Items.Add(list[i]);
                }

                availableStaticList.EndUpdate();

                // Every terrain reference to this theme is cleared and the terrains are saved
                // before the theme record itself is deleted.
                foreach (TerrainMap map in terrains.TerrainDic.Values)
                {
                    // Matching entries are set to null rather than removed, so each terrain keeps
                    // the same number of FileData entries.
                    foreach (TerrainFileData data in map.FileData)
                    {
                        if (data.Theme == theme.Guid)
                            data.Theme = null;
                    }
                }

                // The terrains are saved once, after every reference has been cleared.
                terrains.Save(Manager.G2DB);

                XmlGenesis.Delete<StaticTheme>(Manager.G2DB, theme);
            }
        }

        #region List Updates
        /// <summary>
        /// Switches the editor into current-set mode: it clears the other list's selection,
        /// previews the set, enables remove and the value controls, and loads the map's values.
        /// </summary>
        private void currentStaticList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isSetting)
                return;

            this.isSetting = true;

            if (availableStaticList.SelectedIndex >= 0)
                availableStaticList.SelectedIndex = -1;

            // Loads the set from G2DB through map.Ref and draws its pieces.
            ShowStaticSet(true);
            leftAddButton.Enabled = false;
            rightAddButton.Enabled = true;
            densityValue.Enabled = true;
            chanceValue.Enabled = true;

            if (this.currentStaticList.SelectedIndex >= 0)
            {
                StaticSetMap map = (StaticSetMap)this.currentStaticList.SelectedItem;
                // This also fires entryModeDataList_SelectedIndexChanged. UpdateSet returns at
                // once because isSetting is still true.
                entryModeDataList.SelectedItem = map.DataMode;
                // These assignments fire ValueChanged. isSetting is still true here, so UpdateSet
                // returns at once and does not write a half-loaded set of values back into the
                // map.
                densityValue.Value = map.Density;
                chanceValue.Value = map.ChanceFixed;
            }

            this.isSetting = false;
        }

        /// <summary>
        /// When current is true, the preview comes from the selected current map's Ref, and
        /// otherwise from the selected available entry's guid. The set is loaded from G2DB on every
        /// call, and its pieces are placed relative to the viewer's CellCenter.
        /// </summary>
        public void ShowStaticSet(Boolean current)
        {
            // The preview is cleared first, so switching sets, or selecting nothing, never leaves
            // earlier pieces on screen.
            this.staticViewer.Viewer.ClearStatics();

            StaticSet set = null;

            if (current)
            {
                if (currentStaticList.SelectedItem != null)
                {
                    StaticSetMap map = (StaticSetMap)this.currentStaticList.SelectedItem;
                    set = XmlGenesis.Load<StaticSet>(Manager.G2DB, map.Ref.ToGuid());
                }
            }
            else
            {
                if (availableStaticList.SelectedItem != null)
                {
                    GuidEntry entry = (GuidEntry)this.availableStaticList.SelectedItem;
                    set = XmlGenesis.Load<StaticSet>(Manager.G2DB, entry.Guid.ToGuid());
                }
            }

            // With nothing selected, set stays null and the viewer is left empty after the clear
            // above.
            if (set != null)
            {
                for (int i = 0; i < set.Pieces.Count; i++)
                {
                    StaticPiece piece = set.Pieces[i];

                    // Offsets wrap around the viewer map. For example, a center of 5, an offset of
                    // 3 and a width of 7 give 8 % 7 = 1. A sum below zero stays negative, because
                    // % keeps the sign of the dividend.
                    int x = (this.staticViewer.Viewer.CellCenter.X + piece.XOffset) % this.staticViewer.Viewer.MapSize.Width;
                    int y = (this.staticViewer.Viewer.CellCenter.Y + piece.YOffset) % this.staticViewer.Viewer.MapSize.Height;

                    // Each piece is drawn at the location GetLocation gives for the wrapped cell,
                    // using the piece's tile, hue and Z. It is added at that same cell.
                    Drawing.MapStatic draw = new Drawing.MapStatic(this.staticViewer.Viewer, this.staticViewer.Viewer.GetLocation(x, y), piece.TileID, piece.Hue, piece.Z);
                    this.staticViewer.Viewer.AddStatic(x, y, draw);
                }
            }
        }

        private void availableStaticList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isSetting)
                return;

            // The guard covers only the clearing of the other list's selection. ShowStaticSet and
            // the control resets below must still run for this list.
            this.isSetting = true;
            if (currentStaticList.SelectedIndex >= 0)
                currentStaticList.SelectedIndex = -1;
            this.isSetting = false;

            ShowStaticSet(false);

            // The buttons swap roles here: add is enabled and remove is disabled.
            this.leftAddButton.Enabled = true;
            this.rightAddButton.Enabled = false;
            this.entryModeDataList.SelectedItem = DataModeType.Parent;
            // These zero assignments fire ValueChanged too. UpdateSet then finds no current
            // selection, so no map is touched.
            this.densityValue.Value = 0;
            this.chanceValue.Value = 0;
            this.densityValue.Enabled = false;
            this.chanceValue.Enabled = false;
        }

        /// <summary>
        /// Removes the selected map from both the dictionary and the list. The set is not added
        /// back to availableStaticList here; that list changes only when open, new or delete
        /// rebuild it.
        /// </summary>
        private void rightAddButton_Click(object sender, EventArgs e)
        {
            if (currentStaticList.SelectedIndex >= 0)
            {
                StaticSetMap map = (StaticSetMap)currentStaticList.SelectedItem;
                // The dictionary key is taken from the loaded set's Guid, so the set record must
                // still exist in G2DB.
                StaticSet set = XmlGenesis.Load<StaticSet>(Manager.G2DB, map.Ref.ToGuid());

                this.currentList.Remove(set.Guid.ToGuid());
                this.currentStaticList.Items.RemoveAt(currentStaticList.SelectedIndex);
            }
        }

        private void leftAddButton_Click(object sender, EventArgs e)
        {
            if (availableStaticList.SelectedIndex >= 0)
            {
                GuidEntry entry = (GuidEntry)availableStaticList.SelectedItem;

                // Adding does not remove the entry from the available list. This check is what
                // stops the same set from being added twice.
                if (!currentList.ContainsKey(entry.Guid.ToGuid()))
                {
                    StaticSet set = XmlGenesis.Load<StaticSet>(Manager.G2DB, entry.Guid.ToGuid());

					// A new entry starts from the set's own chance, density and group. DataMode is
					// left at its default until UpdateSet runs.
					StaticSetMap map = new StaticSetMap()
					{
						Chance = set.Chance,
						Density = set.Density,
						Ref = set.Guid,
						GroupID = set.GroupID
					};

                    // The dictionary and the list are updated together so they stay mirrored.
                    this.currentList[set.Guid.ToGuid()] = map;
                    // The new map goes to the end of the list and is not selected, so the value
                    // controls are not loaded from it.
                    this.currentStaticList.Items.Add(map);
                }
            }
        }

        /// <summary>
        /// Density, chance and mode edits all go through UpdateSet, which writes all three values
        /// at once.
        /// </summary>
        private void densityValue_ValueChanged(object sender, EventArgs e)
        {
            UpdateSet();
        }

        private void chanceValue_ValueChanged(object sender, EventArgs e)
        {
            UpdateSet();
        }

        private void entryModeDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSet();
        }

        /// <summary>
        /// Writes the three control values into the selected current map. It does nothing while
        /// isSetting is true or when no current entry is selected.
        /// </summary>
        public void UpdateSet()
        {
            if (this.isSetting)
                return;

            if (currentStaticList.SelectedIndex >= 0)
            {
                int index = currentStaticList.SelectedIndex;
                StaticSetMap map = (StaticSetMap)currentStaticList.SelectedItem;
                // The decimal values are cast to int, which truncates toward zero. For example,
                // 2.7 becomes 2.
                map.ChanceFixed = (int)chanceValue.Value;
                map.Density = (int)densityValue.Value;
                map.DataMode = (DataModeType)this.entryModeDataList.SelectedItem;

                // Removing and reinserting the same object makes the list show the changed values.
                // Reselecting the index runs currentStaticList_SelectedIndexChanged again, which
                // reloads the controls from this map under the guard.
                this.currentStaticList.Items.RemoveAt(index);
                this.currentStaticList.Items.Insert(index, map);
                this.currentStaticList.SelectedIndex = index;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only for an explicit dispose, and the base form is
            // disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticThemeEditor));
            this.staticViewer = new Genesis.Drawing.StaticViewerControl();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.terrainList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.themeName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.currentStaticList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.availableStaticList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.closeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.newButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chanceValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.densityValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.leftAddButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.rightAddButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dataModeList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.entryModeDataList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            this.SuspendLayout();
            // 
            // staticViewer
            // 
            this.staticViewer.Dock = System.Windows.Forms.DockStyle.Left;
            this.staticViewer.Location = new System.Drawing.Point(0, 0);
            this.staticViewer.Name = "staticViewer";
            this.staticViewer.Size = new System.Drawing.Size(413, 501);
            this.staticViewer.TabIndex = 8;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(419, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.dataModeList);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.terrainList);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.label2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.themeName);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(357, 75);
            this.kryptonHeaderGroup1.TabIndex = 9;
            this.kryptonHeaderGroup1.Text = "Theme Settings";
            this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Theme Settings";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Description";
            this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
            // 
            // terrainList
            // 
            this.terrainList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.terrainList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.terrainList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.terrainList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.terrainList.DropDownWidth = 133;
            this.terrainList.FormattingEnabled = true;
            this.terrainList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.terrainList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.terrainList.Location = new System.Drawing.Point(91, 3);
            this.terrainList.Name = "terrainList";
            this.terrainList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.terrainList.Size = new System.Drawing.Size(134, 21);
            this.terrainList.TabIndex = 2;
            this.terrainList.SelectedIndexChanged += new System.EventHandler(this.terrainList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label2.Location = new System.Drawing.Point(10, 4);
            this.label2.Name = "label2";
            this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Grid Terrain";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Grid Terrain";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(10, 29);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel1.TabIndex = 1;
            this.kryptonLabel1.Text = "Name";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Name";
            // 
            // themeName
            // 
            this.themeName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.themeName.Location = new System.Drawing.Point(59, 29);
            this.themeName.MaxLength = 40;
            this.themeName.Name = "themeName";
            this.themeName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.themeName.Size = new System.Drawing.Size(166, 20);
            this.themeName.TabIndex = 0;
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(419, 81);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.currentStaticList);
            this.kryptonHeaderGroup2.Panel.Padding = new System.Windows.Forms.Padding(2);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(162, 235);
            this.kryptonHeaderGroup2.TabIndex = 10;
            this.kryptonHeaderGroup2.Text = "Current Statics";
            this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Current Statics";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Description";
            this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
            // 
            // currentStaticList
            // 
            this.currentStaticList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.currentStaticList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.currentStaticList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentStaticList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.currentStaticList.Location = new System.Drawing.Point(2, 2);
            this.currentStaticList.Name = "currentStaticList";
            this.currentStaticList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.currentStaticList.ScrollAlwaysVisible = true;
            this.currentStaticList.Size = new System.Drawing.Size(156, 210);
            this.currentStaticList.TabIndex = 0;
            this.currentStaticList.SelectedIndexChanged += new System.EventHandler(this.currentStaticList_SelectedIndexChanged);
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup3.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup3.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(614, 81);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            this.kryptonHeaderGroup3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.availableStaticList);
            this.kryptonHeaderGroup3.Panel.Padding = new System.Windows.Forms.Padding(2);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(162, 351);
            this.kryptonHeaderGroup3.TabIndex = 11;
            this.kryptonHeaderGroup3.Text = "Available Statics";
            this.kryptonHeaderGroup3.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Available Statics";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup3.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup3.ValuesSecondary.Heading = "Description";
            this.kryptonHeaderGroup3.ValuesSecondary.Image = null;
            // 
            // availableStaticList
            // 
            this.availableStaticList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.availableStaticList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.availableStaticList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableStaticList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.availableStaticList.Location = new System.Drawing.Point(2, 2);
            this.availableStaticList.Name = "availableStaticList";
            this.availableStaticList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.availableStaticList.ScrollAlwaysVisible = true;
            this.availableStaticList.Size = new System.Drawing.Size(156, 326);
            this.availableStaticList.TabIndex = 0;
            this.availableStaticList.SelectedIndexChanged += new System.EventHandler(this.availableStaticList_SelectedIndexChanged);
            // 
            // saveButton
            // 
            this.saveButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(525, 469);
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.saveButton.Size = new System.Drawing.Size(100, 25);
            this.saveButton.TabIndex = 12;
            this.saveButton.Text = "Save Theme";
            this.saveButton.Values.ExtraText = "";
            this.saveButton.Values.Image = null;
            this.saveButton.Values.ImageStates.ImageCheckedNormal = null;
            this.saveButton.Values.ImageStates.ImageCheckedPressed = null;
            this.saveButton.Values.ImageStates.ImageCheckedTracking = null;
            this.saveButton.Values.Text = "Save Theme";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // openButton
            // 
            this.openButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.openButton.Location = new System.Drawing.Point(419, 469);
            this.openButton.Name = "openButton";
            this.openButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.openButton.Size = new System.Drawing.Size(100, 25);
            this.openButton.TabIndex = 13;
            this.openButton.Text = "Open Theme";
            this.openButton.Values.ExtraText = "";
            this.openButton.Values.Image = null;
            this.openButton.Values.ImageStates.ImageCheckedNormal = null;
            this.openButton.Values.ImageStates.ImageCheckedPressed = null;
            this.openButton.Values.ImageStates.ImageCheckedTracking = null;
            this.openButton.Values.Text = "Open Theme";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.closeButton.Location = new System.Drawing.Point(631, 438);
            this.closeButton.Name = "closeButton";
            this.closeButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.closeButton.Size = new System.Drawing.Size(145, 56);
            this.closeButton.TabIndex = 14;
            this.closeButton.Text = "Close";
            this.closeButton.Values.ExtraText = "";
            this.closeButton.Values.Image = null;
            this.closeButton.Values.ImageStates.ImageCheckedNormal = null;
            this.closeButton.Values.ImageStates.ImageCheckedPressed = null;
            this.closeButton.Values.ImageStates.ImageCheckedTracking = null;
            this.closeButton.Values.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // newButton
            // 
            this.newButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.newButton.Location = new System.Drawing.Point(419, 438);
            this.newButton.Name = "newButton";
            this.newButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.newButton.Size = new System.Drawing.Size(100, 25);
            this.newButton.TabIndex = 15;
            this.newButton.Text = "New Theme";
            this.newButton.Values.ExtraText = "";
            this.newButton.Values.Image = null;
            this.newButton.Values.ImageStates.ImageCheckedNormal = null;
            this.newButton.Values.ImageStates.ImageCheckedPressed = null;
            this.newButton.Values.ImageStates.ImageCheckedTracking = null;
            this.newButton.Values.Text = "New Theme";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(525, 438);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.deleteButton.Size = new System.Drawing.Size(100, 25);
            this.deleteButton.TabIndex = 16;
            this.deleteButton.Text = "Delete Theme";
            this.deleteButton.Values.ExtraText = "";
            this.deleteButton.Values.Image = null;
            this.deleteButton.Values.ImageStates.ImageCheckedNormal = null;
            this.deleteButton.Values.ImageStates.ImageCheckedPressed = null;
            this.deleteButton.Values.ImageStates.ImageCheckedTracking = null;
            this.deleteButton.Values.Text = "Delete Theme";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup4.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup4.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup4.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(419, 322);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            this.kryptonHeaderGroup4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.entryModeDataList);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.chanceValue);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.densityValue);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(189, 110);
            this.kryptonHeaderGroup4.TabIndex = 17;
            this.kryptonHeaderGroup4.Text = "Static Set Setting";
            this.kryptonHeaderGroup4.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Static Set Setting";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup4.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup4.ValuesSecondary.Heading = "Description";
            this.kryptonHeaderGroup4.ValuesSecondary.Image = null;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel3.Location = new System.Drawing.Point(2, 31);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel3.Size = new System.Drawing.Size(51, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Text = "Chance";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Chance";
            // 
            // chanceValue
            // 
            this.chanceValue.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.chanceValue.Location = new System.Drawing.Point(54, 31);
            this.chanceValue.Name = "chanceValue";
            this.chanceValue.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.chanceValue.Size = new System.Drawing.Size(130, 22);
            this.chanceValue.TabIndex = 2;
            this.chanceValue.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.chanceValue.ValueChanged += new System.EventHandler(this.chanceValue_ValueChanged);
            // 
            // densityValue
            // 
            this.densityValue.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.densityValue.Location = new System.Drawing.Point(54, 3);
            this.densityValue.Name = "densityValue";
            this.densityValue.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.densityValue.Size = new System.Drawing.Size(130, 22);
            this.densityValue.TabIndex = 1;
            this.densityValue.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.densityValue.ValueChanged += new System.EventHandler(this.densityValue_ValueChanged);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel2.Location = new System.Drawing.Point(3, 3);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel2.Size = new System.Drawing.Size(51, 20);
            this.kryptonLabel2.TabIndex = 0;
            this.kryptonLabel2.Text = "Density";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Density";
            // 
            // leftAddButton
            // 
            this.leftAddButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.leftAddButton.Enabled = false;
            this.leftAddButton.Location = new System.Drawing.Point(584, 136);
            this.leftAddButton.Name = "leftAddButton";
            this.leftAddButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.leftAddButton.Size = new System.Drawing.Size(27, 60);
            this.leftAddButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.leftAddButton.TabIndex = 18;
            this.leftAddButton.Text = "«";
            this.leftAddButton.Values.ExtraText = "";
            this.leftAddButton.Values.Image = null;
            this.leftAddButton.Values.ImageStates.ImageCheckedNormal = null;
            this.leftAddButton.Values.ImageStates.ImageCheckedPressed = null;
            this.leftAddButton.Values.ImageStates.ImageCheckedTracking = null;
            this.leftAddButton.Values.Text = "«";
            this.leftAddButton.Click += new System.EventHandler(this.leftAddButton_Click);
            // 
            // rightAddButton
            // 
            this.rightAddButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.rightAddButton.Enabled = false;
            this.rightAddButton.Location = new System.Drawing.Point(584, 202);
            this.rightAddButton.Name = "rightAddButton";
            this.rightAddButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.rightAddButton.Size = new System.Drawing.Size(27, 60);
            this.rightAddButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.rightAddButton.TabIndex = 19;
            this.rightAddButton.Text = "»";
            this.rightAddButton.Values.ExtraText = "";
            this.rightAddButton.Values.Image = null;
            this.rightAddButton.Values.ImageStates.ImageCheckedNormal = null;
            this.rightAddButton.Values.ImageStates.ImageCheckedPressed = null;
            this.rightAddButton.Values.ImageStates.ImageCheckedTracking = null;
            this.rightAddButton.Values.Text = "»";
            this.rightAddButton.Click += new System.EventHandler(this.rightAddButton_Click);
            // 
            // dataModeList
            // 
            this.dataModeList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataModeList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.dataModeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataModeList.DropDownWidth = 84;
            this.dataModeList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.dataModeList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.dataModeList.Location = new System.Drawing.Point(231, 28);
            this.dataModeList.Name = "dataModeList";
            this.dataModeList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.dataModeList.Size = new System.Drawing.Size(121, 21);
            this.dataModeList.TabIndex = 17;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel4.Location = new System.Drawing.Point(231, 4);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel4.Size = new System.Drawing.Size(64, 20);
            this.kryptonLabel4.TabIndex = 18;
            this.kryptonLabel4.Text = "File Mode";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "File Mode";
            // 
            // entryModeDataList
            // 
            this.entryModeDataList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.entryModeDataList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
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
            this.entryModeDataList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.entryModeDataList.Location = new System.Drawing.Point(54, 57);
            this.entryModeDataList.Name = "entryModeDataList";
            this.entryModeDataList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.entryModeDataList.Size = new System.Drawing.Size(130, 21);
            this.entryModeDataList.TabIndex = 20;
            this.entryModeDataList.SelectedIndexChanged += new System.EventHandler(this.entryModeDataList_SelectedIndexChanged);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel5.Location = new System.Drawing.Point(5, 60);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel5.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel5.TabIndex = 19;
            this.kryptonLabel5.Text = "Mode";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Mode";
            // 
            // StaticThemeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 501);
            this.Controls.Add(this.rightAddButton);
            this.Controls.Add(this.leftAddButton);
            this.Controls.Add(this.kryptonHeaderGroup4);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.kryptonHeaderGroup3);
            this.Controls.Add(this.kryptonHeaderGroup2);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Controls.Add(this.staticViewer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StaticThemeEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StateCommon.Header.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.Text = "Static Theme Editor";
            this.Load += new System.EventHandler(this.StaticThemeEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
