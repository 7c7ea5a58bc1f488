/*
 * A tool window for editing transitions: it lists registry entries, turns the first 'A'-keyed
 * pattern of the chosen entry into transition items, and lets land and static art IDs be dragged
 * from an art viewer onto the selected item's tile lists. Selecting an entry builds the items from
 * the terrain file data's pattern list and from the TransitionMap found or added under the normal
 * ID, and keeps that map and file data in fields. Selecting an item fills the two tile lists and
 * paints the transition grid from terrain tiles. Update copies the lists back into the items. Save
 * then gathers every item's tiles into the map, saves it, links the file data to it and saves the
 * terrains. Save reads only the items, not the lists, so list edits are stored only after Update
 * has run.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using ComponentFactory.Krypton.Toolkit;
using Genesis.Ultima;
using Genesis.Drawing;

namespace Genesis
{
    /// <summary>
    /// Edits the land and static tiles of each transition pattern of a registry entry and saves
    /// them together with the terrain's file data.
    /// </summary>
    public class TransitionEditor : BaseForm
    {
        /// <summary>
        /// Limits Search to a single wrap-around retry.
        /// </summary>
        Boolean alreadySearching = false;
        /// <summary>
        /// Last hovered or selected position in the viewer's Items, compared in
        /// ArtViewer_MouseDown.
        /// </summary>
        Int32 index = 0;
        /// <summary>
        /// Loaded once in TransitionEditor_Load and only read afterwards; supplies the entries
        /// shown in registryList.
        /// </summary>
        Registry reg;
        /// <summary>
        /// Loaded together with reg. Its TerrainDic supplies file data, tile IDs and colours, and
        /// Save writes the whole set back.
        /// </summary>
        Terrains terrains;
        /// <summary>
        /// Set when a registry entry with an 'A' pattern is selected and written back by Save.
        /// </summary>
        TransitionMap currentTransition;
        /// <summary>
        /// Either an entry already held by the terrain map, or a new one that only Save attaches to
        /// the map's FileData.
        /// </summary>
        TerrainFileData filedata;
        /// <summary>
        /// Holds designer-created components that are not controls; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Items are RegisterEntry objects, cast back from SelectedItem by every handler that reads
        /// the selection.
        /// </summary>
        private KryptonListBox registryList;
        /// <summary>
        /// Items are boxed Int32 land art IDs.
        /// </summary>
        private KryptonListBox mapList;
        /// <summary>
        /// Items are boxed Int32 static art IDs.
        /// </summary>
        private KryptonListBox staticList;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonPanel panel1;
        private KryptonLabel label5;
        private KryptonComboBox selectType;
        private KryptonLabel label6;
        private KryptonComboBox searchTileList;
        /// <summary>
        /// Owner-drawn list whose items are Transition objects; each is 40 pixels high and painted
        /// by transitionList_DrawItem.
        /// </summary>
        private ListBox transitionList;
        private KryptonTextBox transitionName;
        private KryptonButton updateTransition;
        private KryptonLabel label3;
        private KryptonTextBox staticDirection;
        private KryptonLabel label2;
        private KryptonTextBox mapDirection;
        private KryptonLabel label1;
        private KryptonLabel itemInfo;
        private ArtViewerControl artViewer;
        /// <summary>
        /// Addressed in this class by slot index 0 to 20, one slot per pattern sequence position;
        /// static art is drawn over it separately.
        /// </summary>
        private TransitionGrid transitionGrid;
        private KryptonButton saveButton;
        private KryptonButton button1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonHeaderGroup kryptonHeaderGroup3;
        private KryptonHeaderGroup kryptonHeaderGroup4;
        private KryptonHeaderGroup kryptonHeaderGroup5;
        private KryptonLabel label9;
        private KryptonLabel label8;
        private KryptonLabel label7;
        private KryptonLabel label4;
        private KryptonHeaderGroup kryptonHeaderGroup6;
        private KryptonHeaderGroup kryptonHeaderGroup7;
        private KryptonHeaderGroup kryptonHeaderGroup8;
        private KryptonHeaderGroup kryptonHeaderGroup9;
        /// <summary>
        /// The designer fills it with letters, but Load rebinds it to DataModeType values, which is
        /// the type Save casts SelectedItem back to.
        /// </summary>
        private KryptonComboBox entryModeDataList;
        private KryptonLabel kryptonLabel1;

        /// <summary>
        /// The viewer events are hooked after InitializeComponent because artViewer is created
        /// there.
        /// </summary>
        public TransitionEditor()
        {
            // Creates artViewer and every other control, and wires the designer-declared handlers.
            InitializeComponent();

            // The hover, leave and selection handlers all keep index and itemInfo current, so
            // MouseDown can tell whether the pointer is over the selected item.
            artViewer.ArtViewer.ArtHover += new ArtViewer.HoverArtEventHandler(ArtViewer_ArtHover);
            artViewer.ArtViewer.ArtSelectedChanged += new ArtViewer.ArtSelectionEventHandler(ArtViewer_ArtSelectedChanged);
            artViewer.ArtViewer.ArtLeave += new ArtViewer.HoverArtEventHandler(ArtViewer_ArtLeave);
            artViewer.ArtViewer.MouseDown += new MouseEventHandler(ArtViewer_MouseDown);
        }

        private void ArtViewer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A drag starts only on a left press over the item that is already selected.
            if (index == artViewer.ArtViewer.SelectedIndex && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The ArtEntry is the payload. Both DragEnter handlers look for typeof(ArtEntry),
                // and Copy is the only effect they grant.
                this.DoDragDrop(artViewer.ArtViewer.SelectedItem, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Selects the viewer item whose art ID equals the given entry's, scrolls it into view, and
        /// allows at most one nested retry.
        /// </summary>
        private void Search(ArtEntry art)
        {
            // startIndex is used only to decide whether the wrap-around retry may run; the scan
            // itself ignores it.
            Int32 startIndex;
            Int32 found = -1;
            if (artViewer.ArtViewer.SelectedIndex == -1)
                startIndex = 0;
            else
                startIndex = artViewer.ArtViewer.SelectedIndex;

            // FindIndex scans all of Items from position 0 and matches on art ID, not on position.
            found = Array.FindIndex<ArtEntry>(artViewer.ArtViewer.Items, delegate(ArtEntry entry) { return entry.Index == art.Index; });

            // Do a wrap around since an exact match was not found
            if (found == -1 & startIndex > 0 && !alreadySearching)
            {
                // Resetting the selection to 0 makes startIndex 0 inside the nested call, so that
                // call cannot recurse again even apart from the flag.
                artViewer.ArtViewer.SelectedIndex = 0;
                alreadySearching = true;
                Search(art);
            }

            // The match is applied by art ID through SelectedArtIndex, which in turn moves
            // SelectedIndex to that item.
            if (found != -1)
                artViewer.ArtViewer.SelectedArtIndex = artViewer.ArtViewer.Items[found].Index;

            // Scrolls to the row holding the selection: position 25 with 8 columns gives row 3.
            // The scroll handler is called directly because setting Value alone does not raise
            // Scroll.
            artViewer.ScrollBar.Value = artViewer.ArtViewer.SelectedIndex / artViewer.TotalCols;
            // With no match and no prior selection, the view scrolls to row 0, because
            // SelectedIndex -1 divided by the column count truncates to 0.
            artViewer.vScrollBar_Scroll(artViewer.ScrollBar, null);
            // Cleared after every call, the nested one included, so the next search may wrap
            // again.
            alreadySearching = false;
        }

        private void ArtViewer_ArtLeave(object sender, ArtViewer.HoverArtEventArgs e)
        {
            this.index = e.Index;
            // The info text keeps showing the item the pointer just left. Art ID 1234 shows as
            // "1234 (0x04D2)".
            itemInfo.Text = String.Format("Name: {0}\r\nArtID: {1} (0x{1:X4})\r\nSize: ({2}x{3})", e.Item.Name, e.Item.Index, e.Item.Width, e.Item.Height);
        }

        private void ArtViewer_ArtHover(object sender, ArtViewer.HoverArtEventArgs e)
        {
            this.index = e.Index;
            // Uses the same text format as ArtViewer_ArtLeave and ArtViewer_ArtSelectedChanged, so
            // all three show one layout.
            itemInfo.Text = String.Format("Name: {0}\r\nArtID: {1} (0x{1:X4})\r\nSize: ({2}x{3})", e.Item.Name, e.Item.Index, e.Item.Width, e.Item.Height);
        }

        /// <summary>
        /// Shows the newly selected art and previews it in the grid: land replaces a grid slot,
        /// while static art is laid over the grid.
        /// </summary>
        private void ArtViewer_ArtSelectedChanged(object sender, ArtViewer.ArtSelectionEventArgs e)
        {
            // NewIndex is a position in Items, not an art ID.
            ArtEntry art = (sender as ArtViewer).Items[e.NewIndex];
            // Recording the new position here lets an immediate second press on the same item
            // start a drag.
            this.index = e.NewIndex;
            itemInfo.Text = String.Format("Name: {0}\r\nArtID: {1} (0x{1:X4})\r\nSize: ({2}x{3})", art.Name, art.Index, art.Width, art.Height);

            // Land art goes into grid slot 4; static art is overlaid with the offset below.
            if (artViewer.ArtType == ArtType.Land)
                transitionGrid.Recache(4, (UInt16)art.Index);
            else
            {
                // Sizes come from ArtCache while the image comes from Art.GetStatic. Unlike
                // staticList_SelectedIndexChanged, no try block surrounds these lookups.
                Int32 w = ArtCache.StaticArts[art.Index].Width;
                Int32 h = ArtCache.StaticArts[art.Index].Height;
                // Centres the art on a 44-pixel-wide cell and lifts it by whatever height exceeds
                // 44, so its bottom edge sits on the cell's bottom edge. A 44x44 image gets (0,
                // 0); a 60x100 image gets (8, -56).
                Int32 x = (w >> 1) - 22;
                Int32 y = -(h - 44);

                transitionGrid.SetStaticArt(Art.GetStatic(art.Index), new System.Drawing.Point(x, y));
            }
        }

        private void selectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means land and 1 means static, matching the designer items "Land" and
            // "Static"; any other index changes nothing.
            switch (selectType.SelectedIndex)
            {
                case 0:
                    artViewer.ArtType = Ultima.ArtType.Land;
                    // The search box gets its own list of the cached entries, shown and keyed by
                    // their art ID.
                    searchTileList.DataSource = new List<ArtEntry>(ArtCache.LandArts.Values);
                    searchTileList.DisplayMember = "Index";
                    searchTileList.ValueMember = "Index";
                    break;
                case 1:
                    artViewer.ArtType = Ultima.ArtType.Static;
                    searchTileList.DataSource = new List<ArtEntry>(ArtCache.StaticArts.Values);
                    searchTileList.DisplayMember = "Index";
                    searchTileList.ValueMember = "Index";
                    break;
            }
        }

        /// <summary>
        /// Setting Effect to None stops WinForms from raising DragDrop on this list, so the checks
        /// here guard ObjectDragDrop.
        /// </summary>
        private void staticList_DragEnter(object sender, DragEventArgs e)
        {
            // Static tiles are accepted only while the viewer shows statics and both a registry
            // entry and a transition are selected.
            if (selectType.SelectedIndex == 1 && e.Data.GetDataPresent(typeof(ArtEntry)) && registryList.SelectedIndex >= 0 && transitionList.SelectedIndex >= 0)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Shared drop handler for both tile lists. The DragEnter checks have already matched the
        /// art type to the list.
        /// </summary>
        void ObjectDragDrop(object sender, DragEventArgs e)
        {
            if (sender is ListBox)
            {
                ListBox list = (sender as ListBox);
                // The dropped ArtEntry is the one passed to DoDragDrop in ArtViewer_MouseDown.
                ArtEntry art = (ArtEntry)e.Data.GetData(typeof(ArtEntry));
                // The lists hold art IDs as Int32; the selection handlers and
                // updateTransition_Click unbox items as Int32, so nothing else may be added.
                list.Items.Add(art.Index);
            }
        }

        /// <summary>
        /// Uses the same checks as staticList_DragEnter, but with SelectedIndex 0 in place of 1.
        /// </summary>
        private void mapList_DragEnter(object sender, DragEventArgs e)
        {
            // Land tiles likewise need the viewer on land art.
            if (selectType.SelectedIndex == 0 && e.Data.GetDataPresent(typeof(ArtEntry)) && registryList.SelectedIndex >= 0 && transitionList.SelectedIndex >= 0)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Wires drag and drop, styles the form, loads the registry and terrains, and fills the
        /// registry, search and mode lists.
        /// </summary>
        private void TransitionEditor_Load(object sender, EventArgs e)
        {
            // Hooked on the inner ListBox, which is the sender ObjectDragDrop checks for.
            mapList.ListBox.AllowDrop = true;
            // The drop handlers attach here rather than in the designer because the inner ListBox
            // exists only at run time.
            mapList.ListBox.DragDrop += new DragEventHandler(ObjectDragDrop);
            mapList.ListBox.DragEnter += new DragEventHandler(mapList_DragEnter);

            staticList.ListBox.AllowDrop = true;
            staticList.ListBox.DragDrop += new DragEventHandler(ObjectDragDrop);
            staticList.ListBox.DragEnter += new DragEventHandler(staticList_DragEnter);

            // Applies the application's default style to this form.
            Config.UseDefaultStyle(this);

            // Setting the index raises selectType_SelectedIndexChanged, which switches the viewer
            // to land art.
            selectType.SelectedIndex = 0;

            // Both must be loaded before the registry list is filled, because selecting an entry
            // reads terrains.
            reg = Registry.Load(Manager.G2DB);
            // Both loads read from the same Manager.G2DB that Save later writes back to.
            terrains = Terrains.Load(Manager.G2DB);

            // This repeats the land list that selectType_SelectedIndexChanged already bound when
            // the index was set to 0.
            searchTileList.DataSource = new List<ArtEntry>(ArtCache.LandArts.Values);
            searchTileList.DisplayMember = "Index";
            searchTileList.ValueMember = "Index";

            // BeginUpdate and EndUpdate suppress repaints while the entries are added one by one.
            registryList.BeginUpdate();
            registryList.Items.Clear();
            for (Int32 i = 0; i < reg.Entries.Length; i++)
            {
                RegisterEntry entry = reg.Entries[i];
                // The list shows each entry through its string form, and
                // registryList_SelectedIndexChanged casts the selection back to RegisterEntry.
                registryList.Items.Add(entry);
            }
            registryList.EndUpdate();

            // Set the Transition Mode Data Source
            entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();
            // Set after DataSource so the item is in the list.
            entryModeDataList.SelectedItem = DataModeType.Parent;
        }

        /// <summary>
        /// Shows the chosen static ID in the viewer and lays its art over the grid.
        /// </summary>
        private void staticList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (staticList.SelectedIndex >= 0)
            {
                // Switching to statics first lets SelectedArtIndex find the ID among static art.
                selectType.SelectedIndex = 1;
                // The unbox to Int32 matches how ObjectDragDrop and
                // transitionList_SelectedIndexChanged add the IDs.
                artViewer.ArtViewer.SelectedArtIndex = (Int32)staticList.SelectedItem;
                // Same row calculation as Search: position 17 with 4 columns gives row 4.
                artViewer.ScrollBar.Value = artViewer.ArtViewer.SelectedIndex / artViewer.TotalCols;
                artViewer.vScrollBar_Scroll(artViewer.ScrollBar, null);
                // Any failure here leaves the grid's static art as it was.
                try
                {
                    Int32 id = artViewer.ArtViewer.SelectedArtIndex;
                    Int32 w = ArtCache.StaticArts[id].Width;
                    Int32 h = ArtCache.StaticArts[id].Height;
                    // Same offset as in ArtViewer_ArtSelectedChanged: a 44x44 image lands at (0,
                    // 0), a 60x100 image at (8, -56).
                    Int32 x = (w >> 1) - 22;
                    Int32 y = -(h - 44);
                    
                    transitionGrid.SetStaticArt(Art.GetStatic(artViewer.ArtViewer.SelectedArtIndex), new System.Drawing.Point(x, y));
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows the chosen land ID in the viewer and previews it in grid slot 4, as
        /// ArtViewer_ArtSelectedChanged does for land art.
        /// </summary>
        private void mapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mapList.SelectedIndex >= 0)
            {
                // Switching to land first lets the ID be found among land art.
                selectType.SelectedIndex = 0;
                artViewer.ArtViewer.SelectedArtIndex = (Int32)mapList.SelectedItem;
                artViewer.ScrollBar.Value = artViewer.ArtViewer.SelectedIndex / artViewer.TotalCols;
                artViewer.vScrollBar_Scroll(artViewer.ScrollBar, null);

                // The ID read back from the viewer is narrowed to UInt16 for Recache.
                transitionGrid.Recache(4, (UInt16)artViewer.ArtViewer.SelectedArtIndex);
            }
        }

        private void searchTileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (searchTileList.SelectedIndex >= 0)
            {
                // The cast holds because the search list is bound to a List<ArtEntry>.
                Search((ArtEntry)searchTileList.SelectedItem);
            }
        }

        /// <summary>
        /// Draws each search entry using the entry's "ID" format, inset 3 pixels from the item's
        /// left edge.
        /// </summary>
        private void searchTileList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                ArtEntry entry = (ArtEntry)searchTileList.Items[e.Index];
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor);

                e.DrawBackground();

                e.Graphics.DrawString(entry.ToString("ID"), e.Font, brush, e.Bounds.X + 3, e.Bounds.Y);

                e.DrawFocusRectangle();
                // The brush is created and disposed on every draw.
                brush.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds transitionList for the chosen entry and loads the map and file data that later
        /// updates and saves work on.
        /// </summary>
        private void registryList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Taken before the list is cleared and restored below only if that index still exists.
            Int32 selectedIndex = transitionList.SelectedIndex;

            if (registryList.SelectedIndex >= 0)
            {
                // Cleared even when the entry has no 'A' pattern, which leaves the list empty.
                transitionList.BeginUpdate();
                transitionList.Items.Clear();
                // Set again below only for an entry with an 'A' pattern.
                currentTransition = null;
                filedata = null;

                //Create listbox items
                RegisterEntry re = (RegisterEntry)registryList.SelectedItem;

                // The normal ID is the second pattern's ID, or the first when there is only one.
                // Patterns with IDs 3, 7, 9 give 7; a single pattern with ID 3 gives 3. The entry
                // needs at least one pattern.
                Byte tNormalID;

                // Peek the Normal Transition ID
                if (re.TransitionPatterns.Count <= 1)
                    tNormalID = re.TransitionPatterns[0].ID;
                else
                    tNormalID = re.TransitionPatterns[1].ID;


                // Patterns are scanned in order, so a non-'A' pattern may come before the 'A' one.
                for (int m = 0; m < re.TransitionPatterns.Count; ++m)
                {
                    TransitionPattern entry = re.TransitionPatterns[m];

                    // Only the first pattern keyed 'A' builds the list; the break below skips any
                    // later 'A' pattern.
                    if (entry.PatternKey == 'A')
                    {
                        // The terrain is looked up by the 'A' pattern's own ID, while its file
                        // data and map are looked up by the normal ID.
                        TerrainMap map = terrains.TerrainDic[entry.ID];

                        //
                        // File data
                        //
                        filedata = map.FindFileData(tNormalID);
                        if (filedata == null)
                            filedata = new TerrainFileData();

                        // An entry with exactly one pattern gets the single default pattern; any
                        // other count gets the generic one.
                        if (String.IsNullOrEmpty(filedata.Pattern))
                        {
                            if (re.TransitionPatterns.Count == 1)
                                filedata.Pattern = Manager.G2DB.DefaultSinglePattern.ToRaw();
                            else
                                filedata.Pattern = Manager.G2DB.DefaultGenericPattern.ToRaw();
                        }

                        // An empty altitude gets the database default, just as an empty pattern
                        // does.
                        if (String.IsNullOrEmpty(filedata.Altitude))
                            filedata.Altitude = Manager.G2DB.DefaultAltitude.ToRaw();

                        //
                        // File data pattern serialization
                        //
                        currentTransition = map.FindOrAdd(tNormalID);

                        // These assignments can raise the mode-change and name-change handlers,
                        // which enable or disable saveButton from the loaded name.
                        entryModeDataList.SelectedItem = currentTransition.DataMode;
                        transitionName.Text = currentTransition.Name;

                        // A null or empty pattern list leaves transitionList empty for this entry.
                        Patterns p = filedata.LoadPattern();

                        if (p != null && p.PatternList.Length > 0)
                        {
                            for (Int32 cnt = 0; cnt < p.PatternList.Length; ++cnt)
                            {
                                // Each parsed pattern becomes one list item.
                                Transition t = new Transition(null, p.PatternList[cnt]);

                                // Peek the Normal Transition ID
                                if (re.TransitionPatterns.Count <= 1)
                                    tNormalID = re.TransitionPatterns[0].ID;
                                else
                                    tNormalID = re.TransitionPatterns[1].ID;

                                // Because TransitionTo was just set to tNormalID, the second
                                // condition in the loops below always holds, and only the
                                // direction decides.
                                t.TransitionTo = tNormalID;

                                //
                                // Map Tiles
                                //
                                List<TransitionData> mdata = new List<TransitionData>();

                                for (Int32 mtcnt = 0; mtcnt < currentTransition.MapTiles.Length; mtcnt++)
                                {
                                    TransitionData data = currentTransition.MapTiles[mtcnt];

                                    // Tiles are matched to an item by direction alone, so items
                                    // that share a direction receive the same entries.
                                    if (data.Direction == t.Pattern.MapTileDirection && t.TransitionTo == tNormalID)
                                        mdata.Add(data);
                                }

                                // Items whose direction matches no tile get an empty array, which
                                // later shows as an empty mapList.
                                t.MapTiles = mdata.ToArray();

                                //
                                // Static tiles
                                //
                                List<TransitionData> sdata = new List<TransitionData>();

                                // Static tiles are matched the same way, using the static
                                // direction instead of the map direction.
                                for (Int32 stcnt = 0; stcnt < currentTransition.StaticTiles.Length; stcnt++)
                                {
                                    TransitionData data = currentTransition.StaticTiles[stcnt];

                                    if (data.Direction == t.Pattern.StaticTileDirection && t.TransitionTo == tNormalID)
                                        sdata.Add(data);
                                }

                                t.StaticTiles = sdata.ToArray();

                                // Add Item
                                transitionList.Items.Add(t);
                            }
                        }
                        // Stops after the first 'A' pattern, whether or not it produced any items.
                        break;
                    }
                }
                transitionList.EndUpdate();

                // With a previous selection of 5 and a new entry that yields only 3 items, nothing
                // is selected afterwards.
                if (selectedIndex >= 0 && selectedIndex < transitionList.Items.Count)
                    transitionList.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Paints one transition item, colouring each sequence position by the terrain of the
        /// pattern whose key it holds.
        /// </summary>
        private void transitionList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0 && registryList.SelectedIndex >= 0)
            {
                // The casts match the item types that registryList_SelectedIndexChanged adds to
                // both lists.
                Transition t = (Transition)transitionList.Items[e.Index];
                RegisterEntry re = (RegisterEntry)registryList.SelectedItem;

                e.DrawBackground();

                // One colour per sequence position, 21 slots; positions whose key matches no
                // pattern keep Color.Empty. The sequence must not be longer than 21.
                System.Drawing.Color[] colors = new System.Drawing.Color[7 * 3];

                // Patterns are applied in order, so a later pattern with the same key overwrites
                // an earlier colour. With keys 'A' and 'B' and a sequence starting "AAB",
                // positions 0 and 1 take A's terrain colour and position 2 takes B's.
                for (int i = 0; i < re.TransitionPatterns.Count; ++i)
                {
                    TransitionPattern entry = re.TransitionPatterns[i];

                    // Format the pattern AFTER the back was drawn.
                    for (Int32 cnt = 0; cnt < t.Pattern.Sequence.Length; ++cnt)
                    {
                        if (entry.PatternKey.Equals(t.Pattern.Sequence[cnt]))
                            colors[cnt] = terrains.TerrainDic[entry.ID].Color.ToColor();
                    }
                }


                // The item, the event arguments, the value 7 and the colour array are handed to
                // the pattern, which draws the item.
                t.Pattern.DrawItemList(t, e, 7, colors);

                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Loads the selected item into the tile lists, the direction boxes and the grid, and sets
        /// the two buttons.
        /// </summary>
        private void transitionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // We need to disable them if no item is selected
            updateTransition.Enabled = false;
            // Both buttons start disabled so that a cleared selection leaves them off.
            saveButton.Enabled = false;

            if (transitionList.SelectedIndex >= 0 && registryList.SelectedIndex >= 0)
            {
                // Enable the button
                updateTransition.Enabled = true;

                // Enable the save button only if name has something in it
                if (!String.IsNullOrEmpty(transitionName.Text))
                    saveButton.Enabled = true;

                RegisterEntry re = (RegisterEntry)registryList.SelectedItem;
                Transition t = (Transition)transitionList.SelectedItem;

                mapList.BeginUpdate();
                mapList.Items.Clear();
                for (int m = 0; m < t.MapTiles.Length; m++)
                    mapList.Items.Add((Int32)t.MapTiles[m].Cell.TileID);
                mapList.EndUpdate();

                staticList.BeginUpdate();
                staticList.Items.Clear();
                for (int s = 0; s < t.StaticTiles.Length; s++)
                    staticList.Items.Add((Int32)t.StaticTiles[s].Cell.TileID);
                staticList.EndUpdate();

                // The direction boxes are read-only and only display the pattern's directions.
                mapDirection.Text = t.Pattern.MapTileDirection.ToString();
                staticDirection.Text = t.Pattern.StaticTileDirection.ToString();



                // Runs over all 21 positions once per pattern. A position whose key matches no
                // pattern is never recached and keeps the tile from the previous selection.
                for (int i = 0; i < re.TransitionPatterns.Count; ++i)
                {
                    TransitionPattern entry = re.TransitionPatterns[i];

                    // A sequence of length 9 throws at positions 9 to 20, so those slots are set
                    // to -1, once for each pattern.
                    for (Int32 cnt = 0; cnt < 7 * 3; cnt++)
                    {
                        // Any failure reading the sequence or the terrain sets that grid slot to
                        // -1.
                        try
                        {
                            if (t.Pattern.Sequence[cnt] == entry.PatternKey)
                            {
                                TerrainMap tmap = terrains.TerrainDic[entry.ID];
                                // Each matching position shows the terrain's base tile.
                                transitionGrid.Recache(cnt, tmap.TileID);
                            }
                        }
                        catch
                        {
                            transitionGrid.Recache(cnt, -1);
                        }
                    }
                }

                // A newly selected transition always starts without static art in the grid.
                transitionGrid.ClearStaticArt();
            }
        }

        /// <summary>
        /// Writes the edited map and its file data back to the database; does nothing but toggle
        /// Update when no entry is selected or filedata is null.
        /// </summary>
        private void Save()
        {
            // Update stays disabled while the save runs, on the UI thread.
            updateTransition.Enabled = false;

            // currentTransition and filedata are null while the selected registry entry has no
            // 'A' pattern; nothing is saved for such an entry.
            if (currentTransition == null)
                currentTransition = new TransitionMap();

            // filedata is null until registryList_SelectedIndexChanged has found an 'A' pattern.
            if (registryList.SelectedIndex >= 0 && filedata != null)
            {
                // Peek the Normal Transition ID
                RegisterEntry re = (RegisterEntry)registryList.SelectedItem;
                Byte tNormalID;
                if (re.TransitionPatterns.Count <= 1)
                    tNormalID = re.TransitionPatterns[0].ID;
                else
                    tNormalID = re.TransitionPatterns[1].ID;

                // The cast matches the DataModeType values bound in Load.
                currentTransition.DataMode = (DataModeType)entryModeDataList.SelectedItem;
                currentTransition.Name = transitionName.Text;
                // The map is stored under the first pattern's ID and points at the normal ID.
                currentTransition.ID = re.TransitionPatterns[0].ID;
                currentTransition.TransitionTo = tNormalID;


                // Save reads tiles from the transition items only. Changes still sitting in
                // mapList or staticList are left out until Update copies them in.
                List<TransitionData> map = new List<TransitionData>();
                List<TransitionData> statics = new List<TransitionData>();

                // Items sharing a direction can hold the same tile entries, so Contains keeps each
                // entry once in the saved arrays.
                for (int i = 0; i < transitionList.Items.Count; i++)
                {
                    Transition transition = (Transition)transitionList.Items[i];

                    for (int m = 0; m < transition.MapTiles.Length; m++)
                    {
                        // Entries that items share by reference, as
                        // registryList_SelectedIndexChanged assigns them, are stored only once.
                        if (!map.Contains(transition.MapTiles[m]))
                            map.Add(transition.MapTiles[m]);
                    }

                    for (int s = 0; s < transition.StaticTiles.Length; s++)
                    {
                        if (!statics.Contains(transition.StaticTiles[s]))
                            statics.Add(transition.StaticTiles[s]);
                    }

                }

                // The map's tile arrays are replaced wholesale by the union of all the items'
                // tiles.
                currentTransition.MapTiles = map.ToArray();
                currentTransition.StaticTiles = statics.ToArray();

                // Saved before the file data is touched; the file data then takes its Guid as
                // Base.
                currentTransition.Save(Manager.G2DB);

                // Modify filedata
                filedata.TransitionTo = tNormalID;
                filedata.Base = currentTransition.Guid;
                

                // Looked up by the first pattern's ID. This is the terrain filedata was taken from
                // only when the first pattern is the 'A' pattern.
                TerrainMap ftmap = terrains.TerrainDic[currentTransition.ID];
                // The array is copied to a list, extended, and replaced, because arrays cannot
                // grow.
                List<TerrainFileData> tdata = ftmap.FileData.ToList();

                // Added only when the terrain does not already hold it, as when FindFileData
                // returned an existing entry.
                if (!tdata.Contains(filedata))
                    tdata.Add(filedata);

                ftmap.FileData = tdata.ToArray();

                // Writes every loaded terrain, not just the one that changed.
                terrains.Save(Manager.G2DB);

                // Wait for this so Database can store files.
                Thread.Sleep(100);
            }

            // Re-enabled even when no registry entry is selected.
            updateTransition.Enabled = true;
        }

        /// <summary>
        /// Copies the tile lists into the items. Every item with the selected item's map direction
        /// gets new map tiles built from mapList, and every item with its static direction gets new
        /// static tiles from staticList.
        /// </summary>
        private void updateTransition_Click(object sender, EventArgs e)
        {
            if (registryList.SelectedIndex >= 0 && transitionList.SelectedIndex >= 0)
            {
                RegisterEntry re = (RegisterEntry)registryList.SelectedItem;
                Transition t = (Transition)transitionList.SelectedItem;
                // Saved because reinserting the items below clears the selection.
                Int32 selectedIndex = transitionList.SelectedIndex;
                // Keyed by list position so that each item is reinserted where it was.
                Dictionary<Int32, Transition> titems = new Dictionary<int, Transition>();

                // Peek the Normal Transition ID
                Byte tNormalID;
                if (re.TransitionPatterns.Count <= 1)
                    tNormalID = re.TransitionPatterns[0].ID;
                else
                    tNormalID = re.TransitionPatterns[1].ID;

                // Every item whose map direction equals the selected item's gets the mapList
                // tiles, and likewise for statics, so one update can change several items. Items
                // with other directions keep their own tiles.
                for (int i = 0; i < transitionList.Items.Count; i++)
                {
                    Transition transition = (Transition)transitionList.Items[i];
                    // Every item is pointed at the normal ID, whichever directions it matches.
                    transition.TransitionTo = tNormalID;

                    // Starts from a copy of the item's current tiles, which survive unchanged when
                    // the direction differs.
                    List<TransitionData> map = new List<TransitionData>(transition.MapTiles);

                    if (transition.Pattern.MapTileDirection == t.Pattern.MapTileDirection)
                    {
                        // A matching item loses all of its old map tiles, even ones that mapList
                        // no longer shows.
                        map.Clear();

                        for (int m = 0; m < mapList.Items.Count; m++)
                        {
                            // The unbox depends on the list holding only boxed Int32 values.
                            Int32 tileID = (Int32)mapList.Items[m];

                            TransitionData data = new TransitionData();
                            // The cast to UInt16 keeps only the low 16 bits, so an ID of 65536
                            // would be stored as 0.
                            data.Cell = new MapDataCell((UInt16)tileID);
                            // The direction is taken from the item itself, which here equals the
                            // selected item's direction.
                            data.Direction = transition.Pattern.MapTileDirection;
                            map.Add(data);
                        }
                    }

                    // Statics are handled the same way, keyed on StaticTileDirection.
                    List<TransitionData> statics = new List<TransitionData>(transition.StaticTiles);

                    if (transition.Pattern.StaticTileDirection == t.Pattern.StaticTileDirection)
                    {
                        statics.Clear();

                        for (int s = 0; s < staticList.Items.Count; s++)
                        {
                            Int32 tileID = (Int32)staticList.Items[s];

                            TransitionData data = new TransitionData();
                            // The same 16-bit narrowing as for map tiles.
                            data.Cell = new MapDataCell((UInt16)tileID);
                            data.Direction = transition.Pattern.StaticTileDirection;
                            statics.Add(data);
                        }
                    }

                    transition.MapTiles = map.ToArray();
                    transition.StaticTiles = statics.ToArray();

                    // Every item is recorded, including those whose tiles did not change.
                    titems[i] = transition;
                }

                // Add the items back into the item list
                transitionList.BeginUpdate();

                // The items were already changed in place; removing and reinserting each at its
                // own index makes the owner-drawn list repaint them. Removing the selected item
                // drops the selection, which is why selectedIndex is set again afterwards.
                foreach (KeyValuePair<Int32, Transition> entry in titems)
                {
                    // Within one BeginUpdate and EndUpdate pair, the list repaints once at the
                    // end.
                    transitionList.Items.RemoveAt(entry.Key);
                    transitionList.Items.Insert(entry.Key, entry.Value);
                }

                transitionList.EndUpdate();
                // Setting the index again raises transitionList_SelectedIndexChanged, which
                // reloads both lists and the grid from the updated item.
                transitionList.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Removes a land or static tile
        /// </summary>
        private void RemoveTile(object sender, KeyEventArgs e)
        {
            // KeyData equals Keys.Delete only when no modifier key is held.
            if (sender is ListBox && e.KeyData == Keys.Delete)
            {
                // Removal changes only the list. The item keeps its tiles until
                // updateTransition_Click copies the list back.
                ListBox list = (sender as ListBox);
                // Tag is "0" on mapList and "1" on staticList, set in the designer.
                Int32 type = Convert.ToInt32(list.Tag);
                // The removal relies on an item being selected in the list.
                Int32 selectedIndex = -1;

                if (type == 0)
                {
                    selectedIndex = mapList.SelectedIndex;
                    mapList.Items.RemoveAt(selectedIndex);
                }
                else
                    if (type == 1)
                    {
                        selectedIndex = staticList.SelectedIndex;
                        staticList.Items.RemoveAt(selectedIndex);
                    }
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Save runs whether or not Update has run since the last edit.
            Save();
        }

        /// <summary>
        /// Save is allowed only with a non-empty name.
        /// </summary>
        private void transitionName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, and also when registryList_SelectedIndexChanged loads a
            // name.
            if (String.IsNullOrEmpty(transitionName.Text))
                saveButton.Enabled = false;
            else
                saveButton.Enabled = true;
        }

        /// <summary>
        /// A mode change re-checks the same name rule.
        /// </summary>
        private void entryModeDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode value itself plays no part in the check.
            if (String.IsNullOrEmpty(transitionName.Text))
                saveButton.Enabled = false;
            else
                saveButton.Enabled = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from the finalizer.
            if (disposing && (components != null))
                components.Dispose();

            // The base form disposes the controls and its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransitionEditor));
            this.registryList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.transitionList = new System.Windows.Forms.ListBox();
            this.updateTransition = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.transitionGrid = new TransitionGrid();
            this.mapList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.staticList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.searchTileList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.selectType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.artViewer = new Genesis.Drawing.ArtViewerControl();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.staticDirection = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.mapDirection = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.transitionName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.itemInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.button1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.entryModeDataList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.label9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup7 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup8 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup9 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            ((System.ComponentModel.ISupportInitialize)(this.transitionGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).BeginInit();
            this.kryptonHeaderGroup5.Panel.SuspendLayout();
            this.kryptonHeaderGroup5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).BeginInit();
            this.kryptonHeaderGroup6.Panel.SuspendLayout();
            this.kryptonHeaderGroup6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7.Panel)).BeginInit();
            this.kryptonHeaderGroup7.Panel.SuspendLayout();
            this.kryptonHeaderGroup7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8.Panel)).BeginInit();
            this.kryptonHeaderGroup8.Panel.SuspendLayout();
            this.kryptonHeaderGroup8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup9.Panel)).BeginInit();
            this.kryptonHeaderGroup9.Panel.SuspendLayout();
            this.kryptonHeaderGroup9.SuspendLayout();
            this.SuspendLayout();
            // 
            // registryList
            // 
            this.registryList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.registryList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.registryList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registryList.FormattingEnabled = true;
            this.registryList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.registryList.Location = new System.Drawing.Point(0, 0);
            this.registryList.Name = "registryList";
            this.registryList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.registryList.ScrollAlwaysVisible = true;
            this.registryList.Size = new System.Drawing.Size(264, 161);
            this.registryList.TabIndex = 0;
            this.registryList.SelectedIndexChanged += new System.EventHandler(this.registryList_SelectedIndexChanged);
            // 
            // transitionList
            // 
            this.transitionList.BackColor = System.Drawing.Color.Black;
            this.transitionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transitionList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.transitionList.FormattingEnabled = true;
            this.transitionList.ItemHeight = 40;
            this.transitionList.Location = new System.Drawing.Point(0, 0);
            this.transitionList.Name = "transitionList";
            this.transitionList.ScrollAlwaysVisible = true;
            this.transitionList.Size = new System.Drawing.Size(262, 324);
            this.transitionList.TabIndex = 1;
            this.transitionList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.transitionList_DrawItem);
            this.transitionList.SelectedIndexChanged += new System.EventHandler(this.transitionList_SelectedIndexChanged);
            // 
            // updateTransition
            // 
            this.updateTransition.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.updateTransition.Enabled = false;
            this.updateTransition.Location = new System.Drawing.Point(3, 181);
            this.updateTransition.Name = "updateTransition";
            this.updateTransition.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.updateTransition.Size = new System.Drawing.Size(75, 26);
            this.updateTransition.TabIndex = 10;
            this.updateTransition.Text = "Update";
            this.updateTransition.Values.ExtraText = "";
            this.updateTransition.Values.Image = null;
            this.updateTransition.Values.ImageStates.ImageCheckedNormal = null;
            this.updateTransition.Values.ImageStates.ImageCheckedPressed = null;
            this.updateTransition.Values.ImageStates.ImageCheckedTracking = null;
            this.updateTransition.Values.Text = "Update";
            this.updateTransition.Click += new System.EventHandler(this.updateTransition_Click);
            // 
            // transitionGrid
            // 
            this.transitionGrid.Location = new System.Drawing.Point(-1, -1);
            this.transitionGrid.MaximumSize = new System.Drawing.Size(176, 176);
            this.transitionGrid.MinimumSize = new System.Drawing.Size(176, 176);
            this.transitionGrid.Name = "transitionGrid";
            this.transitionGrid.Size = new System.Drawing.Size(176, 176);
            this.transitionGrid.TabIndex = 0;
            this.transitionGrid.TabStop = false;
            // 
            // mapList
            // 
            this.mapList.AllowDrop = true;
            this.mapList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.mapList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.mapList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapList.FormattingEnabled = true;
            this.mapList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.mapList.Location = new System.Drawing.Point(0, 0);
            this.mapList.Name = "mapList";
            this.mapList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.mapList.ScrollAlwaysVisible = true;
            this.mapList.Size = new System.Drawing.Size(83, 240);
            this.mapList.TabIndex = 0;
            this.mapList.Tag = "0";
            this.mapList.SelectedIndexChanged += new System.EventHandler(this.mapList_SelectedIndexChanged);
            this.mapList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RemoveTile);
            // 
            // staticList
            // 
            this.staticList.AllowDrop = true;
            this.staticList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.staticList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.staticList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staticList.FormattingEnabled = true;
            this.staticList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.staticList.Location = new System.Drawing.Point(0, 0);
            this.staticList.Name = "staticList";
            this.staticList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.staticList.ScrollAlwaysVisible = true;
            this.staticList.Size = new System.Drawing.Size(82, 247);
            this.staticList.TabIndex = 1;
            this.staticList.Tag = "1";
            this.staticList.SelectedIndexChanged += new System.EventHandler(this.staticList_SelectedIndexChanged);
            this.staticList.DragEnter += new System.Windows.Forms.DragEventHandler(this.staticList_DragEnter);
            this.staticList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RemoveTile);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.artViewer, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.68233F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.31767F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(213, 483);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.searchTileList);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.selectType);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 416);
            this.panel1.Name = "panel1";
            this.panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.panel1.Size = new System.Drawing.Size(207, 64);
            this.panel1.TabIndex = 1;
            // 
            // searchTileList
            // 
            this.searchTileList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.searchTileList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.searchTileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchTileList.DropDownWidth = 148;
            this.searchTileList.FormattingEnabled = true;
            this.searchTileList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.searchTileList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.searchTileList.Location = new System.Drawing.Point(56, 30);
            this.searchTileList.Name = "searchTileList";
            this.searchTileList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.searchTileList.Size = new System.Drawing.Size(148, 21);
            this.searchTileList.TabIndex = 13;
            this.searchTileList.SelectedIndexChanged += new System.EventHandler(this.searchTileList_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.label6.Location = new System.Drawing.Point(3, 7);
            this.label6.Name = "label6";
            this.label6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 12;
            this.label6.Text = "Type";
            this.label6.Values.ExtraText = "";
            this.label6.Values.Image = null;
            this.label6.Values.Text = "Type";
            // 
            // selectType
            // 
            this.selectType.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.selectType.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.selectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectType.DropDownWidth = 148;
            this.selectType.FormattingEnabled = true;
            this.selectType.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.selectType.Items.AddRange(new object[] {
            "Land",
            "Static"});
            this.selectType.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.selectType.Location = new System.Drawing.Point(56, 4);
            this.selectType.Name = "selectType";
            this.selectType.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.selectType.Size = new System.Drawing.Size(148, 21);
            this.selectType.TabIndex = 11;
            this.selectType.SelectedIndexChanged += new System.EventHandler(this.selectType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.label5.Location = new System.Drawing.Point(3, 33);
            this.label5.Name = "label5";
            this.label5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label5.Size = new System.Drawing.Size(47, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Search";
            this.label5.Values.ExtraText = "";
            this.label5.Values.Image = null;
            this.label5.Values.Text = "Search";
            // 
            // artViewer
            // 
            this.artViewer.BackColor = System.Drawing.Color.White;
            this.artViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.artViewer.GridColor = System.Drawing.Color.Black;
            this.artViewer.Location = new System.Drawing.Point(3, 3);
            this.artViewer.Name = "artViewer";
            this.artViewer.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.artViewer.SelectionColorBorder = System.Drawing.Color.Green;
            this.artViewer.Size = new System.Drawing.Size(207, 407);
            this.artViewer.TabIndex = 2;
            // 
            // saveButton
            // 
            this.saveButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(94, 181);
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.saveButton.Size = new System.Drawing.Size(75, 26);
            this.saveButton.TabIndex = 11;
            this.saveButton.Text = "Save";
            this.saveButton.Values.ExtraText = "";
            this.saveButton.Values.Image = null;
            this.saveButton.Values.ImageStates.ImageCheckedNormal = null;
            this.saveButton.Values.ImageStates.ImageCheckedPressed = null;
            this.saveButton.Values.ImageStates.ImageCheckedTracking = null;
            this.saveButton.Values.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // label3
            // 
            this.label3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.label3.Location = new System.Drawing.Point(3, 94);
            this.label3.Name = "label3";
            this.label3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label3.Size = new System.Drawing.Size(93, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Static Direction";
            this.label3.Values.ExtraText = "";
            this.label3.Values.Image = null;
            this.label3.Values.Text = "Static Direction";
            // 
            // staticDirection
            // 
            this.staticDirection.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.staticDirection.Location = new System.Drawing.Point(3, 116);
            this.staticDirection.Name = "staticDirection";
            this.staticDirection.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.staticDirection.ReadOnly = true;
            this.staticDirection.Size = new System.Drawing.Size(166, 20);
            this.staticDirection.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.label2.Location = new System.Drawing.Point(2, 48);
            this.label2.Name = "label2";
            this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(88, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Map Direction";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Map Direction";
            // 
            // mapDirection
            // 
            this.mapDirection.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.mapDirection.Location = new System.Drawing.Point(3, 70);
            this.mapDirection.Name = "mapDirection";
            this.mapDirection.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.mapDirection.ReadOnly = true;
            this.mapDirection.Size = new System.Drawing.Size(166, 20);
            this.mapDirection.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label1.Size = new System.Drawing.Size(43, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "Name";
            // 
            // transitionName
            // 
            this.transitionName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.transitionName.Location = new System.Drawing.Point(3, 25);
            this.transitionName.Name = "transitionName";
            this.transitionName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.transitionName.Size = new System.Drawing.Size(168, 20);
            this.transitionName.TabIndex = 0;
            this.transitionName.TextChanged += new System.EventHandler(this.transitionName_TextChanged);
            // 
            // itemInfo
            // 
            this.itemInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemInfo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.itemInfo.Location = new System.Drawing.Point(0, 0);
            this.itemInfo.Name = "itemInfo";
            this.itemInfo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.itemInfo.Size = new System.Drawing.Size(174, 74);
            this.itemInfo.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.itemInfo.TabIndex = 0;
            this.itemInfo.Values.ExtraText = "";
            this.itemInfo.Values.Image = null;
            this.itemInfo.Values.Text = "";
            // 
            // button1
            // 
            this.button1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(553, 521);
            this.button1.Name = "button1";
            this.button1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.button1.Size = new System.Drawing.Size(215, 24);
            this.button1.TabIndex = 9;
            this.button1.Text = "Close";
            this.button1.Values.ExtraText = "";
            this.button1.Values.Image = null;
            this.button1.Values.ImageStates.ImageCheckedNormal = null;
            this.button1.Values.ImageStates.ImageCheckedPressed = null;
            this.button1.Values.ImageStates.ImageCheckedTracking = null;
            this.button1.Values.Text = "Close";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup1.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(12, 12);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.registryList);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(266, 182);
            this.kryptonHeaderGroup1.TabIndex = 10;
            this.kryptonHeaderGroup1.Text = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Registry List";
            this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup3.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup3.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup3.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(13, 200);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            this.kryptonHeaderGroup3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.transitionList);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(264, 345);
            this.kryptonHeaderGroup3.TabIndex = 11;
            this.kryptonHeaderGroup3.Text = "Heading";
            this.kryptonHeaderGroup3.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup3.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup3.ValuesSecondary.Heading = "Transitions";
            this.kryptonHeaderGroup3.ValuesSecondary.Image = null;
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup4.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup4.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup4.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup4.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup4.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(283, 12);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            this.kryptonHeaderGroup4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.entryModeDataList);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.saveButton);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.label1);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.updateTransition);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.transitionName);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.label3);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.mapDirection);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.staticDirection);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.label2);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(176, 231);
            this.kryptonHeaderGroup4.TabIndex = 12;
            this.kryptonHeaderGroup4.Text = "Heading";
            this.kryptonHeaderGroup4.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup4.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup4.ValuesSecondary.Heading = "Transition Information";
            this.kryptonHeaderGroup4.ValuesSecondary.Image = null;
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
            this.entryModeDataList.Location = new System.Drawing.Point(51, 147);
            this.entryModeDataList.Name = "entryModeDataList";
            this.entryModeDataList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.entryModeDataList.Size = new System.Drawing.Size(120, 21);
            this.entryModeDataList.TabIndex = 20;
            this.entryModeDataList.SelectedIndexChanged += new System.EventHandler(this.entryModeDataList_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(3, 149);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel1.TabIndex = 19;
            this.kryptonLabel1.Text = "Mode";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Mode";
            // 
            // kryptonHeaderGroup5
            // 
            this.kryptonHeaderGroup5.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup5.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup5.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup5.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup5.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup5.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup5.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup5.Location = new System.Drawing.Point(283, 249);
            this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
            this.kryptonHeaderGroup5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup5.Panel
            // 
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.label9);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.label8);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.label7);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.label4);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.transitionGrid);
            this.kryptonHeaderGroup5.Size = new System.Drawing.Size(176, 195);
            this.kryptonHeaderGroup5.TabIndex = 13;
            this.kryptonHeaderGroup5.Text = "Heading";
            this.kryptonHeaderGroup5.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup5.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup5.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup5.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup5.ValuesSecondary.Heading = "Transition Pattern";
            this.kryptonHeaderGroup5.ValuesSecondary.Image = null;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.label9.Location = new System.Drawing.Point(145, 146);
            this.label9.Name = "label9";
            this.label9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label9.Size = new System.Drawing.Size(17, 20);
            this.label9.TabIndex = 8;
            this.label9.Text = "E";
            this.label9.Values.ExtraText = "";
            this.label9.Values.Image = null;
            this.label9.Values.Text = "E";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label8.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.label8.Location = new System.Drawing.Point(12, 145);
            this.label8.Name = "label8";
            this.label8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label8.Size = new System.Drawing.Size(17, 20);
            this.label8.TabIndex = 7;
            this.label8.Text = "S";
            this.label8.Values.ExtraText = "";
            this.label8.Values.Image = null;
            this.label8.Values.Text = "S";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.label7.Location = new System.Drawing.Point(10, 12);
            this.label7.Name = "label7";
            this.label7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label7.Size = new System.Drawing.Size(22, 20);
            this.label7.TabIndex = 6;
            this.label7.Text = "W";
            this.label7.Values.ExtraText = "";
            this.label7.Values.Image = null;
            this.label7.Values.Text = "W";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.label4.Location = new System.Drawing.Point(145, 12);
            this.label4.Name = "label4";
            this.label4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label4.Size = new System.Drawing.Size(20, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "N";
            this.label4.Values.ExtraText = "";
            this.label4.Values.Image = null;
            this.label4.Values.Text = "N";
            // 
            // kryptonHeaderGroup6
            // 
            this.kryptonHeaderGroup6.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup6.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup6.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup6.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup6.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup6.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup6.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup6.Location = new System.Drawing.Point(283, 450);
            this.kryptonHeaderGroup6.Name = "kryptonHeaderGroup6";
            this.kryptonHeaderGroup6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup6.Panel
            // 
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.itemInfo);
            this.kryptonHeaderGroup6.Size = new System.Drawing.Size(176, 95);
            this.kryptonHeaderGroup6.TabIndex = 14;
            this.kryptonHeaderGroup6.Text = "Heading";
            this.kryptonHeaderGroup6.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup6.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup6.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup6.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup6.ValuesSecondary.Heading = "Art Information";
            this.kryptonHeaderGroup6.ValuesSecondary.Image = null;
            // 
            // kryptonHeaderGroup7
            // 
            this.kryptonHeaderGroup7.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup7.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup7.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup7.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup7.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup7.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup7.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup7.Location = new System.Drawing.Point(464, 12);
            this.kryptonHeaderGroup7.Name = "kryptonHeaderGroup7";
            this.kryptonHeaderGroup7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup7.Panel
            // 
            this.kryptonHeaderGroup7.Panel.Controls.Add(this.mapList);
            this.kryptonHeaderGroup7.Size = new System.Drawing.Size(85, 261);
            this.kryptonHeaderGroup7.TabIndex = 15;
            this.kryptonHeaderGroup7.Text = "Heading";
            this.kryptonHeaderGroup7.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup7.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup7.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup7.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup7.ValuesSecondary.Heading = "Map Tiles";
            this.kryptonHeaderGroup7.ValuesSecondary.Image = null;
            // 
            // kryptonHeaderGroup8
            // 
            this.kryptonHeaderGroup8.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup8.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup8.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup8.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup8.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup8.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup8.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup8.Location = new System.Drawing.Point(464, 277);
            this.kryptonHeaderGroup8.Name = "kryptonHeaderGroup8";
            this.kryptonHeaderGroup8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup8.Panel
            // 
            this.kryptonHeaderGroup8.Panel.Controls.Add(this.staticList);
            this.kryptonHeaderGroup8.Size = new System.Drawing.Size(84, 268);
            this.kryptonHeaderGroup8.TabIndex = 16;
            this.kryptonHeaderGroup8.Text = "Heading";
            this.kryptonHeaderGroup8.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup8.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup8.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup8.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup8.ValuesSecondary.Heading = "Static Tiles";
            this.kryptonHeaderGroup8.ValuesSecondary.Image = null;
            // 
            // kryptonHeaderGroup9
            // 
            this.kryptonHeaderGroup9.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup9.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup9.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup9.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup9.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup9.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup9.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup9.Location = new System.Drawing.Point(554, 12);
            this.kryptonHeaderGroup9.Name = "kryptonHeaderGroup9";
            this.kryptonHeaderGroup9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup9.Panel
            // 
            this.kryptonHeaderGroup9.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonHeaderGroup9.Size = new System.Drawing.Size(215, 504);
            this.kryptonHeaderGroup9.TabIndex = 17;
            this.kryptonHeaderGroup9.Text = "Heading";
            this.kryptonHeaderGroup9.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup9.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup9.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup9.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup9.ValuesSecondary.Heading = "Tiles";
            this.kryptonHeaderGroup9.ValuesSecondary.Image = null;
            // 
            // TransitionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 546);
            this.Controls.Add(this.kryptonHeaderGroup9);
            this.Controls.Add(this.kryptonHeaderGroup8);
            this.Controls.Add(this.kryptonHeaderGroup7);
            this.Controls.Add(this.kryptonHeaderGroup6);
            this.Controls.Add(this.kryptonHeaderGroup5);
            this.Controls.Add(this.kryptonHeaderGroup4);
            this.Controls.Add(this.kryptonHeaderGroup3);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TransitionEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StateCommon.Header.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text = "Transition Editor";
            this.Load += new System.EventHandler(this.TransitionEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.transitionGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).EndInit();
            this.kryptonHeaderGroup5.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup5.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).EndInit();
            this.kryptonHeaderGroup5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).EndInit();
            this.kryptonHeaderGroup6.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup6.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).EndInit();
            this.kryptonHeaderGroup6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7.Panel)).EndInit();
            this.kryptonHeaderGroup7.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup7)).EndInit();
            this.kryptonHeaderGroup7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8.Panel)).EndInit();
            this.kryptonHeaderGroup8.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup8)).EndInit();
            this.kryptonHeaderGroup8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup9.Panel)).EndInit();
            this.kryptonHeaderGroup9.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup9)).EndInit();
            this.kryptonHeaderGroup9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
