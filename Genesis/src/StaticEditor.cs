/*
 * Edits static sets, which are groups of art pieces placed at cell offsets from the centre cell of
 * a grid viewer. On load the form fills the terrain, art search, hue and group lists. Selecting a
 * group runs Filter, which reads one page of up to 20 sets from Manager.G2DB and adds each through
 * CreateSet into both the tree and the sets list. Filter then rebuilds the side panels between
 * BeginUpdatePanels and EndUpdatePanels. Selecting a tree node redraws the grid from that set's
 * pieces, and clicks on grid cells add or move pieces depending on which viewer-menu mode is
 * checked. The property grid edits a set directly, or a clone of a piece that is written back when
 * a value changes, while sets, selectedSet, updating, lastIndex and the three-slot panel cache tie
 * these steps together.
 */
namespace Genesis
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Navigator;
    using ComponentFactory.Krypton.Toolkit;
    using Genesis.Data;
    using Genesis.Drawing;

    /// <summary>
    /// Inherits BaseForm. The fields below are the designer controls, followed by the editor state
    /// that the handlers share.
    /// </summary>
    public class StaticEditor : BaseForm
    {
        /// <summary>
        /// Number of reusable set panels. UpdateSetPanels shows at most this many sets at once,
        /// however many the page holds.
        /// </summary>
        public const int CacheBufferLength = 3;
        private IContainer components;
        private KryptonPanel panel2;
        private KryptonPanel panel1;
        private KryptonComboBox searchTileList;
        private KryptonLabel label5;
        private KryptonLabel itemInfo;
        private KryptonComboBox terrainList;
        private ContextMenuStrip viewerContextMenu;
        private ToolStripMenuItem showGridToolStripMenuItem;
        private KryptonNavigator staticInfoTabs;
        private KryptonPage staticListTab;
        private KryptonPage staticPropertyTab;
        private KryptonButton button2;
        private ContextMenuStrip staticListContextMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private KryptonPanel panel3;
        private KryptonPanel panel4;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem addToolStripMenuItem1;
        private ToolStripMenuItem removeToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem selectToolStripMenuItem;
        private ToolStripMenuItem doItToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// Art picker whose selected item supplies the TileID of every piece added in Add mode.
        /// </summary>
        private ArtViewerControl artViewer;
        private KryptonComboBox hueList;
        private KryptonLabel label1;
        private KryptonLabel label2;
        private KryptonPage staticMapPage;
        protected internal PropertyGrid staticProperty;
        protected internal KryptonTreeView staticList;
        /// <summary>
        /// Grid of cells where pieces are drawn. Its Viewer.CellCenter is the reference cell for
        /// every piece offset used in this form.
        /// </summary>
        protected internal StaticViewerControl staticViewerControl;
        protected internal ToolStripMenuItem saveToolStripMenuItem;
        protected internal ToolStripMenuItem addToolStripMenuItem;
        protected internal ToolStripMenuItem removeToolStripMenuItem;
        protected internal KryptonButton removeSet;
        protected internal KryptonButton addSet;
        private ToolStripMenuItem renameToolStripMenuItem;
        private KryptonPanel panel6;
        private KryptonButton browseForFile;
        private KryptonPanel panel5;
        /// <summary>
        /// Its value is the number of the set shown in the top panel. EndUpdatePanels sets its
        /// range from the set count.
        /// </summary>
        protected internal VScrollBar vScrollBar;
        protected internal KryptonPanel mappingPanel;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        /// <summary>
        /// Group filter. Each change resets the page and reloads the list through Filter.
        /// </summary>
        private KryptonComboBox groupList;
        private KryptonLabel kryptonLabel1;
        /// <summary>
        /// Enabled and disabled only by Filter, according to the current page.
        /// </summary>
        private KryptonButton previousPageButton;
        private KryptonButton nextPageButton;
        /// <summary>
        /// Zero-based page of 20 set entries that Filter loads. It is reset to 0 on a group change
        /// and moved by one by the page buttons.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Sets of the current page, in the order their nodes were added to the tree. Positions in
        /// this list are the set numbers used by the scroll bar and UpdateSetPanels.
        /// </summary>
        protected internal List<StaticSet> sets;
        /// <summary>
        /// Stops Search from retrying more than once. It is set just before the retry and cleared
        /// at the end of each Search.
        /// </summary>
        private bool alreadySearching;
        /// <summary>
        /// Art viewer list position from the latest hover, leave or selection event.
        /// </summary>
        private int index;
        /// <summary>
        /// Set whose pieces are currently drawn on the grid. AfterSelect rebuilds the grid when a
        /// piece of a different set is chosen, and Move Piece acts only on pieces of this set.
        /// </summary>
        private StaticSet selectedSet;
        /// <summary>
        /// True between BeginUpdatePanels and EndUpdatePanels. While it is true, UpdateSetPanels
        /// always rebuilds and vScrollBar_Scroll does nothing.
        /// </summary>
        private bool updating;
        /// <summary>
        /// Terrain table read from Manager.G2DB in Load. Its non-empty entries fill terrainList.
        /// </summary>
        private Terrains terrains;

        /// <summary>
        /// Disposing components also disposes the set panels that GetFromCache registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the controls, the two context menus and the three navigator
        /// pages, and wires most event handlers. viewerContextMenu belongs to the grid viewer, and
        /// staticListContextMenu to both the navigator and the tree. Add Piece starts checked and
        /// Remove Piece starts hidden, and Remove Piece shares removeSet_Click with the Remove
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.doItToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.showGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.artViewer = new Genesis.Drawing.ArtViewerControl();
            this.panel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.hueList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.itemInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.searchTileList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.terrainList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.staticInfoTabs = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.staticListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staticListTab = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.panel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.staticList = new ComponentFactory.Krypton.Toolkit.KryptonTreeView();
            this.panel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.removeSet = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSet = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.staticPropertyTab = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.staticProperty = new System.Windows.Forms.PropertyGrid();
            this.staticMapPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.mappingPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panel6 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.browseForFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panel5 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.button2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.staticViewerControl = new Genesis.Drawing.StaticViewerControl();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.groupList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.previousPageButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.nextPageButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.viewerContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticInfoTabs)).BeginInit();
            this.staticInfoTabs.SuspendLayout();
            this.staticListContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticListTab)).BeginInit();
            this.staticListTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticPropertyTab)).BeginInit();
            this.staticPropertyTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticMapPage)).BeginInit();
            this.staticMapPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mappingPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).BeginInit();
            this.panel5.SuspendLayout();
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
            // viewerContextMenu
            // 
            this.viewerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doItToolStripMenuItem,
            this.toolStripSeparator4,
            this.selectToolStripMenuItem,
            this.addToolStripMenuItem1,
            this.removeToolStripMenuItem1,
            this.toolStripSeparator5,
            this.clearToolStripMenuItem,
            this.toolStripSeparator6,
            this.showGridToolStripMenuItem});
            this.viewerContextMenu.Name = "viewerContextMenu";
            this.viewerContextMenu.Size = new System.Drawing.Size(171, 154);
            // 
            // doItToolStripMenuItem
            // 
            this.doItToolStripMenuItem.Name = "doItToolStripMenuItem";
            this.doItToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.doItToolStripMenuItem.Text = "Do It";
            this.doItToolStripMenuItem.Click += new System.EventHandler(this.doItToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(167, 6);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.selectToolStripMenuItem.Text = "Move Piece";
            this.selectToolStripMenuItem.ToolTipText = "Move an Art allows you to move the art to another cell.";
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // addToolStripMenuItem1
            // 
            this.addToolStripMenuItem1.Checked = true;
            this.addToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.addToolStripMenuItem1.Name = "addToolStripMenuItem1";
            this.addToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.addToolStripMenuItem1.Text = "Add Piece";
            this.addToolStripMenuItem1.ToolTipText = "Adds the selected art from the static art list onto a certain cell.";
            this.addToolStripMenuItem1.Click += new System.EventHandler(this.addToolStripMenuItem1_Click);
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.removeToolStripMenuItem1.Text = "Remove Piece";
            this.removeToolStripMenuItem1.ToolTipText = "Removes the piece from the cell board, you once you have selected all the pieces " +
    "you want to remove you can call \"Do It\" and it will clear those pieces.";
            this.removeToolStripMenuItem1.Visible = false;
            this.removeToolStripMenuItem1.Click += new System.EventHandler(this.removeSet_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(167, 6);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(167, 6);
            // 
            // showGridToolStripMenuItem
            // 
            this.showGridToolStripMenuItem.Checked = true;
            this.showGridToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showGridToolStripMenuItem.Name = "showGridToolStripMenuItem";
            this.showGridToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.showGridToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.showGridToolStripMenuItem.Text = "Show Grid";
            this.showGridToolStripMenuItem.ToolTipText = "Enables and disables the grid";
            this.showGridToolStripMenuItem.Click += new System.EventHandler(this.showGridToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.artViewer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.panel2.Size = new System.Drawing.Size(199, 583);
            this.panel2.TabIndex = 1;
            // 
            // artViewer
            // 
            this.artViewer.ArtType = Genesis.Ultima.ArtType.Static;
            this.artViewer.BackColor = System.Drawing.Color.White;
            this.artViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.artViewer.GridColor = System.Drawing.Color.Black;
            this.artViewer.Location = new System.Drawing.Point(0, 0);
            this.artViewer.Name = "artViewer";
            this.artViewer.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.artViewer.SelectionColorBorder = System.Drawing.Color.Green;
            this.artViewer.Size = new System.Drawing.Size(199, 583);
            this.artViewer.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.hueList);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.itemInfo);
            this.panel1.Controls.Add(this.searchTileList);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 583);
            this.panel1.Name = "panel1";
            this.panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.panel1.Size = new System.Drawing.Size(199, 132);
            this.panel1.TabIndex = 0;
            // 
            // hueList
            // 
            this.hueList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.hueList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.hueList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.hueList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hueList.DropDownWidth = 139;
            this.hueList.FormattingEnabled = true;
            this.hueList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.hueList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.hueList.Location = new System.Drawing.Point(56, 33);
            this.hueList.Name = "hueList";
            this.hueList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.hueList.Size = new System.Drawing.Size(139, 21);
            this.hueList.TabIndex = 18;
            this.hueList.SelectedIndexChanged += new System.EventHandler(this.hueList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label1.Location = new System.Drawing.Point(17, 36);
            this.label1.Name = "label1";
            this.label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label1.Size = new System.Drawing.Size(33, 20);
            this.label1.TabIndex = 17;
            this.label1.Text = "Hue";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "Hue";
            // 
            // itemInfo
            // 
            this.itemInfo.AutoSize = false;
            this.itemInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.itemInfo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.itemInfo.Location = new System.Drawing.Point(0, 65);
            this.itemInfo.Name = "itemInfo";
            this.itemInfo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.itemInfo.Size = new System.Drawing.Size(199, 67);
            this.itemInfo.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.itemInfo.TabIndex = 16;
            this.itemInfo.Values.ExtraText = "";
            this.itemInfo.Values.Image = null;
            this.itemInfo.Values.Text = "";
            // 
            // searchTileList
            // 
            this.searchTileList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.searchTileList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.searchTileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchTileList.DropDownWidth = 139;
            this.searchTileList.FormattingEnabled = true;
            this.searchTileList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.searchTileList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.searchTileList.Location = new System.Drawing.Point(56, 6);
            this.searchTileList.Name = "searchTileList";
            this.searchTileList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.searchTileList.Size = new System.Drawing.Size(139, 21);
            this.searchTileList.TabIndex = 15;
            this.searchTileList.SelectedIndexChanged += new System.EventHandler(this.searchTileList_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label5.Location = new System.Drawing.Point(3, 9);
            this.label5.Name = "label5";
            this.label5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label5.Size = new System.Drawing.Size(47, 20);
            this.label5.TabIndex = 14;
            this.label5.Text = "Search";
            this.label5.Values.ExtraText = "";
            this.label5.Values.Image = null;
            this.label5.Values.Text = "Search";
            // 
            // label2
            // 
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label2.Location = new System.Drawing.Point(16, 8);
            this.label2.Name = "label2";
            this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Grid Terrain";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Grid Terrain";
            // 
            // terrainList
            // 
            this.terrainList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.terrainList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.terrainList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.terrainList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.terrainList.DropDownWidth = 133;
            this.terrainList.FormattingEnabled = true;
            this.terrainList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.terrainList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.terrainList.Location = new System.Drawing.Point(97, 7);
            this.terrainList.Name = "terrainList";
            this.terrainList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.terrainList.Size = new System.Drawing.Size(133, 21);
            this.terrainList.TabIndex = 0;
            this.terrainList.SelectedIndexChanged += new System.EventHandler(this.terrainList_SelectedIndexChanged);
            // 
            // staticInfoTabs
            // 
            this.staticInfoTabs.Button.CloseButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.staticInfoTabs.Button.CloseButton.ExtraText = "";
            this.staticInfoTabs.Button.CloseButton.Image = null;
            this.staticInfoTabs.Button.CloseButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.staticInfoTabs.Button.CloseButton.Text = "";
            this.staticInfoTabs.Button.CloseButton.UniqueName = "A096203CC4C64297A096203CC4C64297";
            this.staticInfoTabs.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.staticInfoTabs.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Logic;
            this.staticInfoTabs.Button.ContextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.staticInfoTabs.Button.ContextButton.ExtraText = "";
            this.staticInfoTabs.Button.ContextButton.Image = null;
            this.staticInfoTabs.Button.ContextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.staticInfoTabs.Button.ContextButton.Text = "";
            this.staticInfoTabs.Button.ContextButton.UniqueName = "288C48A4C2F4437B288C48A4C2F4437B";
            this.staticInfoTabs.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.staticInfoTabs.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Logic;
            this.staticInfoTabs.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.staticInfoTabs.Button.NextButton.ExtraText = "";
            this.staticInfoTabs.Button.NextButton.Image = null;
            this.staticInfoTabs.Button.NextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.staticInfoTabs.Button.NextButton.Text = "";
            this.staticInfoTabs.Button.NextButton.UniqueName = "BC8DF49EA30D42BEBC8DF49EA30D42BE";
            this.staticInfoTabs.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.staticInfoTabs.Button.PreviousButton.ExtraText = "";
            this.staticInfoTabs.Button.PreviousButton.Image = null;
            this.staticInfoTabs.Button.PreviousButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.staticInfoTabs.Button.PreviousButton.Text = "";
            this.staticInfoTabs.Button.PreviousButton.UniqueName = "6568BCB5F7974AB46568BCB5F7974AB4";
            this.staticInfoTabs.ContextMenuStrip = this.staticListContextMenu;
            this.staticInfoTabs.Header.HeaderValuesPrimary.Description = "";
            this.staticInfoTabs.Header.HeaderValuesPrimary.Heading = "(Empty)";
            this.staticInfoTabs.Header.HeaderValuesPrimary.Image = null;
            this.staticInfoTabs.Header.HeaderValuesSecondary.Description = "";
            this.staticInfoTabs.Header.HeaderValuesSecondary.Heading = " ";
            this.staticInfoTabs.Header.HeaderValuesSecondary.Image = null;
            this.staticInfoTabs.Location = new System.Drawing.Point(616, 89);
            this.staticInfoTabs.Name = "staticInfoTabs";
            this.staticInfoTabs.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupOutside;
            this.staticInfoTabs.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.staticListTab,
            this.staticPropertyTab,
            this.staticMapPage});
            this.staticInfoTabs.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.staticInfoTabs.SelectedIndex = 0;
            this.staticInfoTabs.Size = new System.Drawing.Size(242, 567);
            this.staticInfoTabs.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.staticInfoTabs.TabIndex = 4;
            // 
            // staticListContextMenu
            // 
            this.staticListContextMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.staticListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.toolStripSeparator2,
            this.addToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.toolStripSeparator3,
            this.removeToolStripMenuItem});
            this.staticListContextMenu.Name = "staticListContextMenu";
            this.staticListContextMenu.Size = new System.Drawing.Size(169, 104);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.saveToolStripMenuItem.Text = "Save ...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
            this.addToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addSet_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.EditNodeLabel);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Enabled = false;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.RButton)));
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeSet_Click);
            // 
            // staticListTab
            // 
            this.staticListTab.Controls.Add(this.panel3);
            this.staticListTab.Controls.Add(this.panel4);
            this.staticListTab.LastVisibleSet = true;
            this.staticListTab.MinimumSize = new System.Drawing.Size(50, 50);
            this.staticListTab.Name = "staticListTab";
            this.staticListTab.Padding = new System.Windows.Forms.Padding(3);
            this.staticListTab.Size = new System.Drawing.Size(240, 538);
            this.staticListTab.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.staticListTab.Text = "Static List";
            this.staticListTab.ToolTipTitle = "Page ToolTip";
            this.staticListTab.UniqueName = "7133078ED07340067133078ED0734006";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.staticList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.panel3.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.panel3.Size = new System.Drawing.Size(234, 471);
            this.panel3.TabIndex = 0;
            // 
            // staticList
            // 
            this.staticList.ContextMenuStrip = this.staticListContextMenu;
            this.staticList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staticList.DrawFocus = false;
            this.staticList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.staticList.EnableVistaCheckBoxes = true;
            this.staticList.EnableVistaSigns = true;
            this.staticList.EnableVisualSigns = true;
            this.staticList.FlatDesign = false;
            this.staticList.FlatDesignColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this.staticList.FlatDesignColorLostFocus = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.staticList.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.staticList.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.staticList.GradientEndColorLostFocus = System.Drawing.Color.LightGray;
            this.staticList.GradientEndColorStyled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(77)))));
            this.staticList.GradientMiddleColor = System.Drawing.Color.Black;
            this.staticList.GradientMiddleColorLostFocus = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.staticList.GradientMiddleColorStyled = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(224)))), ((int)(((byte)(133)))));
            this.staticList.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(108)))), ((int)(((byte)(135)))));
            this.staticList.GradientStartColorLostFocus = System.Drawing.Color.WhiteSmoke;
            this.staticList.GradientStartColorStyled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(215)))));
            this.staticList.Location = new System.Drawing.Point(0, 0);
            this.staticList.Name = "staticList";
            this.staticList.NodeFocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this.staticList.NodeTextColor = System.Drawing.Color.White;
            this.staticList.PersistentColors = false;
            this.staticList.Size = new System.Drawing.Size(234, 471);
            this.staticList.TabIndex = 1;
            this.staticList.UseStyledColors = false;
            this.staticList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.EditLabel);
            this.staticList.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.staticList_AfterLabelEdit);
            this.staticList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.staticList_AfterSelect);
            this.staticList.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.staticList_BeforeLabelEdit);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.removeSet);
            this.panel4.Controls.Add(this.addSet);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 474);
            this.panel4.Name = "panel4";
            this.panel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.panel4.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.panel4.Size = new System.Drawing.Size(234, 61);
            this.panel4.TabIndex = 1;
            // 
            // removeSet
            // 
            this.removeSet.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.removeSet.Enabled = false;
            this.removeSet.Location = new System.Drawing.Point(3, 35);
            this.removeSet.Name = "removeSet";
            this.removeSet.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.removeSet.Size = new System.Drawing.Size(221, 26);
            this.removeSet.TabIndex = 2;
            this.removeSet.Text = "Remove";
            this.removeSet.Values.ExtraText = "";
            this.removeSet.Values.Image = null;
            this.removeSet.Values.ImageStates.ImageCheckedNormal = null;
            this.removeSet.Values.ImageStates.ImageCheckedPressed = null;
            this.removeSet.Values.ImageStates.ImageCheckedTracking = null;
            this.removeSet.Values.Text = "Remove";
            this.removeSet.Click += new System.EventHandler(this.removeSet_Click);
            // 
            // addSet
            // 
            this.addSet.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.addSet.Location = new System.Drawing.Point(3, 6);
            this.addSet.Name = "addSet";
            this.addSet.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.addSet.Size = new System.Drawing.Size(221, 26);
            this.addSet.TabIndex = 0;
            this.addSet.Text = "Add";
            this.addSet.Values.ExtraText = "";
            this.addSet.Values.Image = null;
            this.addSet.Values.ImageStates.ImageCheckedNormal = null;
            this.addSet.Values.ImageStates.ImageCheckedPressed = null;
            this.addSet.Values.ImageStates.ImageCheckedTracking = null;
            this.addSet.Values.Text = "Add";
            this.addSet.Click += new System.EventHandler(this.addSet_Click);
            // 
            // staticPropertyTab
            // 
            this.staticPropertyTab.Controls.Add(this.staticProperty);
            this.staticPropertyTab.LastVisibleSet = true;
            this.staticPropertyTab.MinimumSize = new System.Drawing.Size(50, 50);
            this.staticPropertyTab.Name = "staticPropertyTab";
            this.staticPropertyTab.Padding = new System.Windows.Forms.Padding(3);
            this.staticPropertyTab.Size = new System.Drawing.Size(240, 465);
            this.staticPropertyTab.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.staticPropertyTab.Text = "Property";
            this.staticPropertyTab.ToolTipTitle = "Page ToolTip";
            this.staticPropertyTab.UniqueName = "9C5BC4F3C56C42739C5BC4F3C56C4273";
            // 
            // staticProperty
            // 
            this.staticProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staticProperty.Location = new System.Drawing.Point(3, 3);
            this.staticProperty.Name = "staticProperty";
            this.staticProperty.Size = new System.Drawing.Size(234, 459);
            this.staticProperty.TabIndex = 0;
            this.staticProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.staticProperty_PropertyValueChanged);
            // 
            // staticMapPage
            // 
            this.staticMapPage.Controls.Add(this.mappingPanel);
            this.staticMapPage.Controls.Add(this.panel6);
            this.staticMapPage.Controls.Add(this.panel5);
            this.staticMapPage.LastVisibleSet = true;
            this.staticMapPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.staticMapPage.Name = "staticMapPage";
            this.staticMapPage.Size = new System.Drawing.Size(240, 465);
            this.staticMapPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.staticMapPage.Text = "Static Mapping";
            this.staticMapPage.ToolTipTitle = "Page ToolTip";
            this.staticMapPage.UniqueName = "9D336A88882741059D336A8888274105";
            // 
            // mappingPanel
            // 
            this.mappingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mappingPanel.Location = new System.Drawing.Point(0, 0);
            this.mappingPanel.Name = "mappingPanel";
            this.mappingPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.mappingPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.mappingPanel.Size = new System.Drawing.Size(222, 441);
            this.mappingPanel.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.browseForFile);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 441);
            this.panel6.Name = "panel6";
            this.panel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.panel6.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.panel6.Size = new System.Drawing.Size(222, 24);
            this.panel6.TabIndex = 1;
            // 
            // browseForFile
            // 
            this.browseForFile.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.browseForFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browseForFile.Location = new System.Drawing.Point(0, 0);
            this.browseForFile.Name = "browseForFile";
            this.browseForFile.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.browseForFile.Size = new System.Drawing.Size(222, 24);
            this.browseForFile.TabIndex = 6;
            this.browseForFile.Text = "Load from List";
            this.browseForFile.Values.ExtraText = "";
            this.browseForFile.Values.Image = null;
            this.browseForFile.Values.ImageStates.ImageCheckedNormal = null;
            this.browseForFile.Values.ImageStates.ImageCheckedPressed = null;
            this.browseForFile.Values.ImageStates.ImageCheckedTracking = null;
            this.browseForFile.Values.Text = "Load from List";
            this.browseForFile.Click += new System.EventHandler(this.BrowseFile);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.vScrollBar);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(222, 0);
            this.panel5.Name = "panel5";
            this.panel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.panel5.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.panel5.Size = new System.Drawing.Size(18, 465);
            this.panel5.TabIndex = 0;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar.Enabled = false;
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(0, 0);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(18, 465);
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // button2
            // 
            this.button2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(616, 696);
            this.button2.Name = "button2";
            this.button2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.button2.Size = new System.Drawing.Size(242, 40);
            this.button2.TabIndex = 6;
            this.button2.Text = "Close";
            this.button2.Values.ExtraText = "";
            this.button2.Values.Image = null;
            this.button2.Values.ImageStates.ImageCheckedNormal = null;
            this.button2.Values.ImageStates.ImageCheckedPressed = null;
            this.button2.Values.ImageStates.ImageCheckedTracking = null;
            this.button2.Values.Text = "Close";
            // 
            // staticViewerControl
            // 
            this.staticViewerControl.ContextMenuStrip = this.viewerContextMenu;
            this.staticViewerControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.staticViewerControl.Location = new System.Drawing.Point(0, 0);
            this.staticViewerControl.Name = "staticViewerControl";
            this.staticViewerControl.Size = new System.Drawing.Size(400, 738);
            this.staticViewerControl.TabIndex = 7;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlAlternate;
            this.kryptonHeaderGroup1.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(616, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.groupList);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.terrainList);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.label2);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(241, 83);
            this.kryptonHeaderGroup1.TabIndex = 8;
            this.kryptonHeaderGroup1.Text = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Static Settings";
            this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
            // 
            // groupList
            // 
            this.groupList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.groupList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.groupList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.groupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupList.DropDownWidth = 133;
            this.groupList.FormattingEnabled = true;
            this.groupList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.groupList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.groupList.Location = new System.Drawing.Point(97, 34);
            this.groupList.Name = "groupList";
            this.groupList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.groupList.Size = new System.Drawing.Size(133, 21);
            this.groupList.TabIndex = 3;
            this.groupList.SelectedIndexChanged += new System.EventHandler(this.groupList_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(46, 34);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(45, 20);
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Text = "Group";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Group";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.kryptonHeaderGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlAlternate;
            this.kryptonHeaderGroup2.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(406, 0);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.panel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.panel1);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(201, 736);
            this.kryptonHeaderGroup2.TabIndex = 9;
            this.kryptonHeaderGroup2.Text = "Heading";
            this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Static Piece List";
            this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
            // 
            // previousPageButton
            // 
            this.previousPageButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.previousPageButton.Enabled = false;
            this.previousPageButton.Location = new System.Drawing.Point(616, 662);
            this.previousPageButton.Name = "previousPageButton";
            this.previousPageButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.previousPageButton.Size = new System.Drawing.Size(118, 28);
            this.previousPageButton.TabIndex = 10;
            this.previousPageButton.Text = "Previous Page";
            this.previousPageButton.Values.ExtraText = "";
            this.previousPageButton.Values.Image = null;
            this.previousPageButton.Values.ImageStates.ImageCheckedNormal = null;
            this.previousPageButton.Values.ImageStates.ImageCheckedPressed = null;
            this.previousPageButton.Values.ImageStates.ImageCheckedTracking = null;
            this.previousPageButton.Values.Text = "Previous Page";
            this.previousPageButton.Click += new System.EventHandler(this.previousPageButton_Click);
            // 
            // nextPageButton
            // 
            this.nextPageButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.nextPageButton.Enabled = false;
            this.nextPageButton.Location = new System.Drawing.Point(739, 662);
            this.nextPageButton.Name = "nextPageButton";
            this.nextPageButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.nextPageButton.Size = new System.Drawing.Size(118, 28);
            this.nextPageButton.TabIndex = 11;
            this.nextPageButton.Text = "Next Page";
            this.nextPageButton.Values.ExtraText = "";
            this.nextPageButton.Values.Image = null;
            this.nextPageButton.Values.ImageStates.ImageCheckedNormal = null;
            this.nextPageButton.Values.ImageStates.ImageCheckedPressed = null;
            this.nextPageButton.Values.ImageStates.ImageCheckedTracking = null;
            this.nextPageButton.Values.Text = "Next Page";
            this.nextPageButton.Click += new System.EventHandler(this.nextPageButton_Click);
            // 
            // StaticEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 738);
            this.Controls.Add(this.kryptonHeaderGroup2);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Controls.Add(this.staticViewerControl);
            this.Controls.Add(this.staticInfoTabs);
            this.Controls.Add(this.previousPageButton);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.nextPageButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "StaticEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StateCommon.Header.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text = "Static Editor";
            this.Load += new System.EventHandler(this.StaticEditor_Load);
            this.viewerContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticInfoTabs)).EndInit();
            this.staticInfoTabs.ResumeLayout(false);
            this.staticListContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.staticListTab)).EndInit();
            this.staticListTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.staticPropertyTab)).EndInit();
            this.staticPropertyTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.staticMapPage)).EndInit();
            this.staticMapPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mappingPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Number of panels filled by the last UpdateSetPanels rebuild, from 0 up to
        /// CacheBufferLength.
        /// </summary>
        protected internal int listLength = 1;
        /// <summary>
        /// Set number placed in the top panel by the last rebuild. It is compared with each new
        /// scroll position so that an unchanged position skips the rebuild.
        /// </summary>
        private int lastIndex = -1;
        /// <summary>
        /// One slot per on-screen set panel, indexed by visible position and not by set number.
        /// </summary>
        private Genesis.Drawing.StaticSetPanel[] cacheBuffer = new Genesis.Drawing.StaticSetPanel[StaticEditor.CacheBufferLength];

        /// <summary>
        /// Connects the art viewer's hover, leave and selection events to the info label, and grid
        /// cell clicks to Viewer_CellClick. The list contents are filled later, in Load.
        /// </summary>
        public StaticEditor()
        {
            this.InitializeComponent();
            // Handlers are attached after InitializeComponent because the viewer controls exist
            // only from then on.
            this.artViewer.ArtViewer.ArtHover += new Genesis.Drawing.ArtViewer.HoverArtEventHandler(this.ArtViewer_ArtHover);
            this.artViewer.ArtViewer.ArtSelectedChanged += new Genesis.Drawing.ArtViewer.ArtSelectionEventHandler(this.ArtViewer_ArtSelectedChanged);
            this.artViewer.ArtViewer.ArtLeave += new Genesis.Drawing.ArtViewer.HoverArtEventHandler(this.ArtViewer_ArtLeave);
            this.staticViewerControl.Viewer.CellClick += new EventHandler<Genesis.Drawing.CellEventArgs>(Viewer_CellClick);
        }

        /// <summary>
        /// Each item is a TerrainMap, which draws its own entry. An index of -1 means there is no
        /// item to draw, so nothing is drawn.
        /// </summary>
        private void terrainList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                TerrainMap t = (TerrainMap)this.terrainList.Items[e.Index];
                t.DrawGraphicList(e);
            }
        }

        /// <summary>
        /// Copies the chosen terrain's tile ID and random amount into the viewer. A selection of -1
        /// leaves the grid as it is.
        /// </summary>
        private void terrainList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.terrainList.SelectedIndex;
            if (index >= 0)
            {
                TerrainMap map = (TerrainMap)this.terrainList.SelectedItem;
                this.staticViewerControl.Viewer.TileID = map.TileID;
                this.staticViewerControl.Viewer.RandomAmount = map.Rnd;
                // Recalculates so the grid is drawn with the chosen terrain tile.
                this.staticViewerControl.Viewer.Calculate();
            }
        }

        private void Search(Genesis.Ultima.ArtEntry art)
        {
            // oldIndex only decides whether a retry from the first item is worth making. No
            // selection (-1) counts as 0, which allows no retry.
            int oldIndex;
            int newIndex;
            if (this.artViewer.ArtViewer.SelectedIndex != -1)
                oldIndex = this.artViewer.ArtViewer.SelectedIndex;
            else
                oldIndex = 0;

            // The match is found by art ID, not by list position.
            newIndex = Array.FindIndex<Genesis.Ultima.ArtEntry>(this.artViewer.ArtViewer.Items, (entry) => entry.Index == art.Index);
            // If the art is missing while the selection is past the start, the selection is moved
            // to 0 and the search is repeated once. alreadySearching stops a second repeat.
            if (newIndex == -1 && oldIndex > 0 && !alreadySearching)
            {
                this.artViewer.ArtViewer.SelectedIndex = 0;
                alreadySearching = true;
                Search(art);
            }

            // When a match is found, the viewer selection is set by the art ID of the matching
            // item.
            if (newIndex != -1)
            {
                this.artViewer.ArtViewer.SelectedArtIndex = this.artViewer.ArtViewer.Items[newIndex].Index;
            }

            // Scrolls to the row holding the selection. For example, index 25 with 8 columns is
            // row 3.
            this.artViewer.ScrollBar.Value = (this.artViewer.ArtViewer.SelectedIndex) / this.artViewer.TotalCols;
            // The handler is called directly because setting ScrollBar.Value from code does not
            // raise Scroll.
            this.artViewer.vScrollBar_Scroll(this.artViewer.ScrollBar, null);
            // Cleared at the end of both the retry call and the outer call, so the next search may
            // retry again.
            this.alreadySearching = false;
        }

        /// <summary>
        /// Each item is an ArtEntry added in Load, and choosing one jumps the art viewer to that
        /// art. A selection of -1 is ignored.
        /// </summary>
        private void searchTileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.searchTileList.SelectedIndex;
            if (index >= 0)
            {
                this.Search((Genesis.Ultima.ArtEntry)this.searchTileList.SelectedItem);
            }
        }

        /// <summary>
        /// Keeps itemInfo in step when the pointer leaves the art viewer, using the same text
        /// format as hover and selection.
        /// </summary>
        private void ArtViewer_ArtLeave(object sender, Genesis.Drawing.ArtViewer.HoverArtEventArgs e)
        {
            this.index = e.Index;
            // The viewer leaves with no item while none is selected.
            if (e.Item == null)
                return;
            // The ID is shown in decimal and hex: 1234 is shown as "1234 (0x04D2)".
            this.itemInfo.Text = string.Format("Name: {0}\r\nArtID: {1} (0x{1:X4})\r\nSize: ({2}x{3})", new object[]{
                e.Item.Name,
                e.Item.Index,
                e.Item.Width,
                e.Item.Height});
        }

        /// <summary>
        /// Fills itemInfo with the hovered art's name, ID and size, and records its list position
        /// in index.
        /// </summary>
        private void ArtViewer_ArtHover(object sender, Genesis.Drawing.ArtViewer.HoverArtEventArgs e)
        {
            this.index = e.Index;
            this.itemInfo.Text = string.Format("Name: {0}\r\nArtID: {1} (0x{1:X4})\r\nSize: ({2}x{3})", new object[]{
                e.Item.Name,
                e.Item.Index,
                e.Item.Width,
                e.Item.Height});
        }

        /// <summary>
        /// The item is looked up in the sender's Items by e.NewIndex, so NewIndex is a list
        /// position, not an art ID.
        /// </summary>
        private void ArtViewer_ArtSelectedChanged(object sender, Genesis.Drawing.ArtViewer.ArtSelectionEventArgs e)
        {
            Genesis.Ultima.ArtEntry item = ((Genesis.Drawing.ArtViewer)sender).Items[e.NewIndex];
            this.index = e.NewIndex;
            this.itemInfo.Text = string.Format("Name: {0}\r\nArtID: {1} (0x{1:X4})\r\nSize: ({2}x{3})", new object[]{
                item.Name,
                item.Index,
                item.Width,
                item.Height});
        }

        /// <summary>
        /// Draws each search entry as the text from ArtEntry.ToString("ID"), 3 pixels in from the
        /// left edge.
        /// </summary>
        private void searchTileList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                Genesis.Ultima.ArtEntry entry = (Genesis.Ultima.ArtEntry)this.searchTileList.Items[e.Index];
                // The brush uses the item's fore colour, so a highlighted row uses the highlight
                // text colour. The brush is disposed after drawing.
                SolidBrush brush = new SolidBrush(e.ForeColor);
                e.DrawBackground();
                e.Graphics.DrawString(entry.ToString("ID"), e.Font, brush, (e.Bounds.X + 3), e.Bounds.Y);
                e.DrawFocusRectangle();
                brush.Dispose();
            }
        }

        /// <summary>
        /// Flips the menu check mark and Viewer.ShowGrid in the same branch, so the two always
        /// agree.
        /// </summary>
        private void showGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.showGridToolStripMenuItem.Checked)
            {
                this.showGridToolStripMenuItem.Checked = false;
                this.staticViewerControl.Viewer.ShowGrid = false;
                // Calculate redraws the grid with the new setting.
                this.staticViewerControl.Viewer.Calculate();
            }
            else
            {
                this.showGridToolStripMenuItem.Checked = true;
                this.staticViewerControl.Viewer.ShowGrid = true;
                this.staticViewerControl.Viewer.Calculate();
            }
        }

        /// <summary>
        /// Creates a set with an enabled flag and a default chance, then adds it through CreateSet
        /// inside a panel batch. That way the tree, the sets list, the scroll bar and the panels
        /// change together. The new set is written to the database only by Save.
        /// </summary>
        private void addSet_Click(object sender, EventArgs e)
        {
            StaticSet set = new StaticSet("New Set", 1);
            set.Enabled = true;
            // Default chance 0.05, shown as 5 in the set's panel.
            set.Chance = .05f;

            // The node text comes from set.ToString, which may differ from the bare name.
            // EditLabel puts the bare name in before editing.
            TreeNode node = new TreeNode(set.ToString());
            node.Tag = set;

            // The batch makes EndUpdatePanels rebuild the panels from set 0 and reset the scroll
            // range.
            BeginUpdatePanels();
            this.CreateSet(node);
            EndUpdatePanels();
        }

        /// <summary>
        /// Shared by the Remove button, the list menu's Remove and the viewer menu's Remove Piece.
        /// A selected set is removed through its panel, while a selected piece is only marked or
        /// unmarked for a later "Do It".
        /// </summary>
        private void removeSet_Click(object sender, EventArgs e)
        {
            if (this.staticList.SelectedNode != null)
            {
                TreeNode node = this.staticList.SelectedNode;
                if (node.Tag is StaticSet)
                {
                    // Relies on set.Tag holding the set's panel, which UpdateSetPanels sets when
                    // the set is shown, so the panels are first scrolled to start at this set.
                    StaticSet set = (StaticSet)node.Tag;
                    this.UpdateSetPanels(this.sets.IndexOf(set));
                    ((Genesis.Drawing.StaticSetPanel)set.Tag).Remove();
                }
                else if (node.Tag is StaticPiece)
                {
                    StaticPiece piece = (StaticPiece)node.Tag;
                    int x, y;
                    // The cell is the grid centre plus the piece offsets, the same cell the piece
                    // was placed on. This lets ClearRemove and MarkRemove find the same static.
                    x = this.staticViewerControl.Viewer.CellCenter.X + piece.XOffset;
                    y = this.staticViewerControl.Viewer.CellCenter.Y + piece.YOffset;
                    // For pieces this only toggles the removal mark; pieces are deleted later by
                    // "Do It". Each press flips the state.
                    if (node.Checked)
                    {
                        node.Checked = false;
                        this.staticViewerControl.Viewer.ClearRemove(x, y, piece);
                        node.Text = piece.ToString();
                    }
                    else
                    {
                        node.Checked = true;
                        this.staticViewerControl.Viewer.MarkRemove(x, y, piece, Genesis.Drawing.StaticViewer.OrangeHue, Genesis.Drawing.StaticViewer.RedHue);
                        node.Text = piece.ToString() + " (Deleting)";
                    }
                }
            }
            // With no sets left, save and remove are disabled again.
            if (this.staticList.Nodes.Count == 0)
            {
                this.saveToolStripMenuItem.Enabled = false;
                this.removeSet.Enabled = false;
                this.removeToolStripMenuItem.Enabled = false;
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form is disabled during saving so it takes no input while the loop runs.
            this.Enabled = false;
            // Saves only the sets in the list, which is the current page.
            for (int i = 0; i < sets.Count; i++)
            {
                // Each set writes itself to Manager.G2DB, in list order.
                sets[i].Save(Manager.G2DB);
            }
            this.Enabled = true;
            MessageBox.Show("All Sets saved!");
        }

        /// <summary>
        /// Clears only the statics drawn on the grid. Tree nodes and the sets' piece lists stay
        /// unchanged, so selecting a set again redraws its pieces.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.staticViewerControl.Viewer.ClearStatics();
        }

        /// <summary>
        /// The checked viewer-menu item chooses the action. Add Piece places the selected art as a
        /// new piece of the selected set at the clicked cell, and Move Piece moves the selected
        /// piece there. Without a selected tree node, a click does nothing.
        /// </summary>
        private void Viewer_CellClick(object sender, Genesis.Drawing.CellEventArgs e)
        {
            if (this.staticList.SelectedNode != null)
            {
                TreeNode node = this.staticList.SelectedNode;
                if (this.addToolStripMenuItem1.Checked)
                {
                    // In Add mode the selected node must be a set, not a piece, and some art must
                    // be selected in the art viewer.
                    if (node.Tag is StaticSet && this.artViewer.ArtViewer.SelectedItem != null)
                    {
                        StaticSet set = (StaticSet)node.Tag;
                        StaticPiece piece = new StaticPiece();
                        // Index 0 is "No Hue", so the piece keeps its default hue.
                        if (this.hueList.SelectedIndex >= 1)
                        {
                            Genesis.Ultima.Hue hue = (Genesis.Ultima.Hue)this.hueList.SelectedItem;
                            // Stores the same number that hueList_DrawItem shows for this entry,
                            // which is Index + 1.
                            piece.Hue = (ushort)(hue.Index + 1);
                        }
                        // Offsets are relative to the grid's centre cell. The sbyte cast keeps
                        // only the low 8 bits, so they must stay within -128..127.
                        piece.XOffset = (sbyte)(e.X - this.staticViewerControl.Viewer.CellCenter.X);
                        // Example: with centre cell (10,10), a click on (12,8) gives offsets 2 and
                        // -2.
                        piece.YOffset = (sbyte)(e.Y - this.staticViewerControl.Viewer.CellCenter.Y);
                        // New pieces start at height 0.
                        piece.Z = 0;
                        // TileID is the art ID of the selected item, not its list position.
                        piece.TileID = (ushort)this.artViewer.ArtViewer.SelectedItem.Index;
                        TreeNode pieceNode = new TreeNode(piece.ToString());
                        pieceNode.Tag = piece;
                        // Duplicates, as judged by set.Pieces.Contains, add nothing to the tree,
                        // the viewer or the set.
                        if (!set.Pieces.Contains(piece))
                        {
                            node.Nodes.Add(pieceNode);
                            // The grid static is built from the same TileID, Hue and Z as the
                            // piece, so the grid and the set match.
                            this.staticViewerControl.Viewer.AddStatic(e.X, e.Y, new Genesis.Drawing.MapStatic(this.staticViewerControl.Viewer, this.staticViewerControl.Viewer.GetLocation(e.X, e.Y), piece.TileID, piece.Hue, piece.Z));
                            set.Pieces.Add(piece);
                            // Keeps the set node selected and shows the set itself in the property
                            // grid, not a clone.
                            this.staticList.SelectedNode = node;
                            this.staticProperty.SelectedObject = set;
                        }
                        // Expands the set node even when the piece was a duplicate, so its pieces
                        // stay visible.
                        node.Expand();
                    }
                }
                else if (this.selectToolStripMenuItem.Checked)
                {
                    // In Move mode the selected node must be a piece whose parent node holds a
                    // set.
                    if (node.Tag is StaticPiece)
                    {
                        if (node.Parent != null && node.Parent.Tag is StaticSet)
                        {
                            StaticSet set = (StaticSet)node.Parent.Tag;
                            // Only pieces of the set shown in the viewer can be moved, because
                            // only that set's statics are on the grid.
                            if (set == this.selectedSet)
                            {
                                StaticPiece oldPiece = (StaticPiece)node.Tag;
                                StaticPiece newPiece = oldPiece;
                                // The old cell must be read before the offsets are overwritten
                                // below.
                                int oldX = this.staticViewerControl.Viewer.CellCenter.X + newPiece.XOffset;
                                int oldY = this.staticViewerControl.Viewer.CellCenter.Y + newPiece.YOffset;
                                // On a failed move nothing is updated.
                                if (this.staticViewerControl.Viewer.MoveStatic(oldX, oldY, e.X, e.Y, newPiece))
                                {
                                    // Same offset calculation as Add: a move to (12,8) with centre
                                    // (10,10) stores 2 and -2.
                                    newPiece.XOffset = (sbyte)(e.X - this.staticViewerControl.Viewer.CellCenter.X);
                                    newPiece.YOffset = (sbyte)(e.Y - this.staticViewerControl.Viewer.CellCenter.Y);
                                    // Storing the piece back in node.Tag is what later handlers
                                    // read the new position from.
                                    node.Tag = newPiece;
                                    // Keeps the " (Deleting)" suffix for pieces that are marked
                                    // for removal.
                                    node.Text = newPiece.ToString() + (node.Checked ? " (Deleting)" : "");
                                    this.staticList.SelectedNode = node;
                                    // The grid edits a clone, so changes reach the node's piece
                                    // only through staticProperty_PropertyValueChanged.
                                    this.staticProperty.SelectedObject = newPiece.Clone();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes Move Piece the only checked mode, which Viewer_CellClick reads. Clicking a mode
        /// that is already checked changes nothing, so one mode always stays checked.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.selectToolStripMenuItem.Checked)
            {
                this.selectToolStripMenuItem.Checked = true;
                this.addToolStripMenuItem1.Checked = false;
                this.removeToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// Makes Add Piece the only checked mode, in the same way as selectToolStripMenuItem_Click.
        /// Add is the mode checked at start-up.
        /// </summary>
        private void addToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!this.addToolStripMenuItem1.Checked)
            {
                this.selectToolStripMenuItem.Checked = false;
                this.addToolStripMenuItem1.Checked = true;
                this.removeToolStripMenuItem1.Checked = false;
            }
        }

        private void removeToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies pending removals. The viewer drops its marked statics, then the checked piece
        /// nodes of each top-level set are removed from the tree and from that set.
        /// </summary>
        private void doItToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.staticList.Nodes)
            {
                if (node.Tag is StaticSet)
                {
                    StaticSet set = (StaticSet)node.Tag;
                    // RemoveMarked is called once for each set that has pieces. Empty sets are
                    // skipped.
                    if (set.Pieces.Count > 0)
                    {
                        // RemoveMarked works on the whole viewer, not on this one set.
                        this.staticViewerControl.Viewer.RemoveMarked();
                        // Walks the children from the end, so removing a node does not shift the
                        // ones still to visit.
                        for (int i = node.Nodes.Count - 1; i >= 0; i--)
                        {
                            if (node.Nodes[i].Tag is StaticPiece)
                            {
                                StaticPiece piece = (StaticPiece)node.Nodes[i].Tag;
                                if (node.Nodes[i].Checked)
                                {
                                    // Checked pieces are removed from both the tree and the set's
                                    // piece list.
                                    node.Nodes[i].Remove();
                                    set.Pieces.Remove(piece);
                                }
                            }
                        }
                    }
                }
            }
            // Repaints the grid once, after all sets have been processed.
            this.staticViewerControl.Viewer.Invalidate();
        }

        private void hueList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Owner-draw handler for the hue list, attached in Load. It draws a four-digit number at
        /// the left and a swatch from 50 pixels in to the right edge. For example, an item whose
        /// Hue.Index is 4 is labelled 0005.
        /// </summary>
        private void hueList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Entry 0 is drawn as the grey "No Hue" swatch below; all other entries show their hue
            // spectrum.
            if (e.Index >= 1)
            {
                SolidBrush brush = new SolidBrush(e.ForeColor);
                Genesis.Ultima.Hue hue = (Genesis.Ultima.Hue)this.hueList.Items[e.Index];
                e.DrawBackground();
                // Example: for an item 139 pixels wide starting at x 0, the swatch covers x 50 to
                // 139.
                hue.GetSpectrum(e.Graphics, new Rectangle(e.Bounds.X + 50, e.Bounds.Y, e.Bounds.Width - 50, this.hueList.ItemHeight));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(e.Bounds.X + 50, e.Bounds.Y, e.Bounds.Width - 50, this.hueList.ItemHeight));
                // Shows Index + 1, the same number Viewer_CellClick stores as the piece hue.
                e.Graphics.DrawString(string.Format("{0:D4}", (hue.Index + 1)), e.Font, brush, (e.Bounds.X + 3), e.Bounds.Y);
                e.DrawFocusRectangle();
                brush.Dispose();
            }
            else if (e.Index == 0)
            {
                SolidBrush brush = new SolidBrush(e.ForeColor);
                e.DrawBackground();
                e.Graphics.FillRectangle(Brushes.Gray, new Rectangle(e.Bounds.X + 50, e.Bounds.Y, e.Bounds.Width - 50, this.hueList.ItemHeight));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(e.Bounds.X + 50, e.Bounds.Y, e.Bounds.Width - 50, this.hueList.ItemHeight));
                e.Graphics.DrawString("No Hue", e.Font, brush, (e.Bounds.X + 3), e.Bounds.Y);
                e.DrawFocusRectangle();
                brush.Dispose();
            }
        }

        /// <summary>
        /// Writes a property-grid edit back into the selected node. A set's name, chance and
        /// density go to its node and, if that panel is still live, to its panel. A piece replaces
        /// the old one in the viewer, in the node and in its set's piece list.
        /// </summary>
        private void staticProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            TreeNode node = this.staticList.SelectedNode;
            if (node == null)
                return;
            if (node.Tag is StaticSet)
            {
                // Sets are edited in the grid directly, not cloned, so the grid object is the set
                // itself.
                StaticSet set = (StaticSet)this.staticProperty.SelectedObject;
                node.Tag = set;
                // The node text becomes the bare name here, whereas new nodes take set.ToString.
                node.Text = set.Name;
                if (set.Tag is Genesis.Drawing.StaticSetPanel)
                {
                    Genesis.Drawing.StaticSetPanel panel = (Genesis.Drawing.StaticSetPanel)set.Tag;
                    if (!panel.IsDisposed)
                    {
                        // Chance is a fraction and the panel shows a percentage: 0.05 is shown as
                        // 5.
                        panel.chanceValue.Value = (decimal)(set.Chance * 100f);
                        // Density is copied as it is, with no scaling, unlike chance.
                        panel.densityValue.Value = set.Density;
                        panel.staticGroupBox.Text = set.Name;
                        panel.Header = set.Name;
                    }
                }
            }
            else if (node.Tag is StaticPiece)
            {
                StaticPiece oldPiece = (StaticPiece)node.Tag;
                StaticPiece newPiece = (StaticPiece)this.staticProperty.SelectedObject;
                int x, y;
                // The position comes from the old piece. Offsets are then copied back, so offset
                // edits made in the grid are dropped; moving goes through Move Piece.
                x = this.staticViewerControl.Viewer.CellCenter.X + oldPiece.XOffset;
                y = this.staticViewerControl.Viewer.CellCenter.Y + oldPiece.YOffset;
                this.staticViewerControl.Viewer.Update(x, y, oldPiece, newPiece);
                newPiece.XOffset = oldPiece.XOffset;
                newPiece.YOffset = oldPiece.YOffset;
                node.Tag = newPiece;
                List<StaticPiece> pieces = ((StaticSet)node.Parent.Tag).Pieces;
                // The new piece goes into the position IndexOf reports for the old one, so the
                // order of the set's pieces is kept.
                pieces[pieces.IndexOf(oldPiece)] = newPiece;
                node.Text = newPiece.ToString();
                // A fresh clone goes back into the grid so the next edit again starts detached
                // from the node.
                this.staticProperty.SelectedObject = newPiece.Clone();
            }
        }

        /// <summary>
        /// Keeps the grid and the property grid in step with the tree selection.
        /// </summary>
        private void staticList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            if (node != null && node.Tag is StaticSet)
            {
                // Selecting a set rebuilds the grid from that set's piece nodes, keeping the
                // removal marks of checked nodes.
                this.staticViewerControl.Viewer.ClearStatics();
                this.staticProperty.SelectedObject = node.Tag;
                StaticSet set = (StaticSet)node.Tag;
                this.selectedSet = set;
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    TreeNode pieceNode = node.Nodes[i];
                    if (pieceNode.Tag is StaticPiece)
                    {
                        StaticPiece piece = (StaticPiece)pieceNode.Tag;
                        // The modulo wraps a cell past the grid size back into range. For example,
                        // a width of 20, centre 10 and offset 12 give 22 % 20 = 2. In C#, % keeps
                        // the sign, so a negative sum stays negative.
                        int x = (this.staticViewerControl.Viewer.CellCenter.X + piece.XOffset) % this.staticViewerControl.Viewer.MapSize.Width;
                        int y = (this.staticViewerControl.Viewer.CellCenter.Y + piece.YOffset) % this.staticViewerControl.Viewer.MapSize.Height;
                        Genesis.Drawing.MapStatic map = new Genesis.Drawing.MapStatic(this.staticViewerControl.Viewer, this.staticViewerControl.Viewer.GetLocation(x, y), piece.TileID, piece.Hue, piece.Z);
                        if (pieceNode.Checked)
                        {
                            map.Remove(Genesis.Drawing.StaticViewer.OrangeHue, Genesis.Drawing.StaticViewer.RedHue);
                        }
                        this.staticViewerControl.Viewer.AddStatic(x, y, map);
                    }
                }
            }
            else if (node != null && node.Tag is StaticPiece)
            {
                // Here the grid is rebuilt from set.Pieces, while removal marks are read from
                // node.Parent.Nodes at the same index. The tree's piece nodes must therefore stay
                // in the same order as set.Pieces.
                if (node.Parent != null && node.Parent.Tag is StaticSet)
                {
                    StaticSet set = (StaticSet)node.Parent.Tag;
                    // The grid is rebuilt only when the piece belongs to a set other than the one
                    // shown.
                    if (this.selectedSet != set)
                    {
                        this.selectedSet = set;
                        this.staticViewerControl.Viewer.ClearStatics();
                        for (int i = 0; i < set.Pieces.Count; i++)
                        {
                            StaticPiece piece = set.Pieces[i];
                            int pX = (this.staticViewerControl.Viewer.CellCenter.X + piece.XOffset) % this.staticViewerControl.Viewer.MapSize.Width;
                            int pY = (this.staticViewerControl.Viewer.CellCenter.Y + piece.YOffset) % this.staticViewerControl.Viewer.MapSize.Height;
                            Genesis.Drawing.MapStatic map = new Genesis.Drawing.MapStatic(this.staticViewerControl.Viewer, this.staticViewerControl.Viewer.GetLocation(pX, pY), piece.TileID, piece.Hue, piece.Z);
                            if (node.Parent.Nodes[i].Checked)
                            {
                                map.Remove(Genesis.Drawing.StaticViewer.OrangeHue, Genesis.Drawing.StaticViewer.RedHue);
                            }
                            this.staticViewerControl.Viewer.AddStatic(pX, pY, map);
                        }
                    }
                    StaticPiece selectedPiece = (StaticPiece)node.Tag;
                    // As in Move Piece, the grid receives a clone, so edits reach the piece only
                    // through PropertyValueChanged.
                    this.staticProperty.SelectedObject = selectedPiece.Clone();
                    int x = this.staticViewerControl.Viewer.CellCenter.X + selectedPiece.XOffset;
                    int y = this.staticViewerControl.Viewer.CellCenter.Y + selectedPiece.YOffset;
                    // Only one piece is highlighted at a time.
                    this.staticViewerControl.Viewer.ClearSelected();
                    this.staticViewerControl.Viewer.Select(x, y, selectedPiece, Genesis.Drawing.StaticViewer.YellowHue);
                }
            }
        }

        /// <summary>
        /// Adds a set node to the tree and its set to sets, keeping both in the same order, and
        /// enables save and remove. Panels are not rebuilt here, so callers wrap it in
        /// BeginUpdatePanels and EndUpdatePanels.
        /// </summary>
        public bool CreateSet(TreeNode node)
        {
            if (node.Tag is StaticSet)
            {
                StaticSet set = (StaticSet)node.Tag;
                // Returns false, adding nothing, when the tag is not a StaticSet or List.Contains
                // already finds the set.
                if (!this.sets.Contains(set))
                {
                    this.staticList.Nodes.Add(node);
                    // set.Node is what UpdateSetPanels later passes to the set's panel through
                    // SetNode.
                    set.Node = node;
                    node.ExpandAll();
                    // Uses the count from before the add, so this only enables the bar once at
                    // least one set was already present.
                    this.vScrollBar.Enabled = this.sets.Count > 0;
                    this.sets.Add(set);
                    this.saveToolStripMenuItem.Enabled = true;
                    this.removeSet.Enabled = true;
                    this.removeToolStripMenuItem.Enabled = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts a batch: the tree stops repainting and the updating flag takes effect. It must be
        /// paired with EndUpdatePanels, which ends the tree update.
        /// </summary>
        public void BeginUpdatePanels()
        {
            this.updating = true;
            this.staticList.BeginUpdate();
        }

        /// <summary>
        /// Ends a batch. It rebuilds the panels from the first set, resizes the scroll bar to the
        /// set count and resumes tree painting.
        /// </summary>
        public void EndUpdatePanels()
        {
            // Runs while updating is still true, so the panels are rebuilt even if the index is
            // unchanged.
            UpdateSetPanels(0);
            this.updating = false;
            // One scroll step per set, since LargeChange is 1. With 5 sets the bar runs 0..4; with
            // none, Maximum is -1.
            this.vScrollBar.Maximum = this.sets.Count - 1;
            // Scrolling is enabled only from two sets up.
            this.vScrollBar.Enabled = this.vScrollBar.Maximum > 0;
            this.staticList.EndUpdate();
        }

        /// <summary>
        /// Lets the user pick a stored set in a SelectFile dialog and adds it to the current list.
        /// A set already in sets is not added again, and the dialog is disposed whatever the
        /// result.
        /// </summary>
        private void BrowseFile(object sender, EventArgs e)
        {
            SelectFile<StaticSet> file = new SelectFile<StaticSet>();
            if (file.ShowDialog() == DialogResult.OK)
            {
                if (file.SelectedItem != null)
                {
                    TreeNode node = new TreeNode(file.SelectedItem.ToString());
                    node.Tag = file.SelectedItem;
                    BeginUpdatePanels();
                    this.CreateSet(node);
                    EndUpdatePanels();
                }
            }
            file.Dispose();
        }

        /// <summary>
        /// Runs before the tree starts editing a label.
        /// </summary>
        private void staticList_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only set names can be edited; piece labels are derived from the piece.
            if (!(e.Node.Tag is StaticSet))
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Applies a finished rename to the set and to every place its name is shown: the node
        /// text, the property grid and, if still live, its panel.
        /// </summary>
        private void staticList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node.Tag is StaticSet)
            {
                StaticSet set = (StaticSet)e.Node.Tag;
                // Label is null when the user cancels the edit, so the name is kept.
                if (e.Label != null)
                {
                    set.Name = e.Label;
                    e.Node.Tag = set;
                    // Ends the edit and keeps the typed label.
                    e.Node.EndEdit( false );
                }
                // Restores the plain name even after a cancelled edit.
                e.Node.Text = set.Name;
                // The property grid is refreshed only when the renamed set is the selected node
                // and the grid is showing a set. A piece clone in the grid is left alone.
                if (this.staticList.SelectedNode != null && this.staticList.SelectedNode.Tag is StaticSet && (StaticSet)this.staticList.SelectedNode.Tag == set)
                {
                    if (this.staticProperty.SelectedObject is StaticSet)
                    {
                        this.staticProperty.SelectedObject = set;
                    }
                }
                // set.Tag stays null until UpdateSetPanels has placed the set in a panel.
                if (set.Tag != null)
                {
                    if (!((Genesis.Drawing.StaticSetPanel)set.Tag).IsDisposed)
                    {
                        ((Genesis.Drawing.StaticSetPanel)set.Tag).Header = set.Name;
                        ((Genesis.Drawing.StaticSetPanel)set.Tag).staticGroupBox.Text = set.Name;
                    }
                }

                // Label editing is switched on only for one edit, by double-click or Rename, and
                // off again here.
                this.staticList.LabelEdit = false;
            }
        }

        /// <summary>
        /// Double-click handler. It starts renaming a set node, and piece nodes are ignored.
        /// </summary>
        private void EditLabel(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is StaticSet)
            {
                this.staticList.LabelEdit = true;
                StaticSet set = (StaticSet)e.Node.Tag;
                // Node text comes from ToString when created, so the editor is first given the
                // bare name.
                e.Node.Text = set.Name;
                if (!e.Node.IsEditing)
                {
                    e.Node.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Rename menu handler. It does the same as EditLabel, but for the currently selected node.
        /// </summary>
        private void EditNodeLabel(object sender, EventArgs e)
        {
            TreeNode node = this.staticList.SelectedNode;
            if (node != null && node.Tag is StaticSet)
            {
                this.staticList.LabelEdit = true;
                StaticSet set = (StaticSet)node.Tag;
                node.Text = set.Name;
                if (!node.IsEditing)
                {
                    node.BeginEdit();
                }
            }
        }

        /// <summary>
        /// The new scroll value is the set number to place in the top panel.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Scroll events during a batch are ignored; EndUpdatePanels rebuilds the panels once
            // at the end.
            if (this.updating)
                return;

            this.UpdateSetPanels(e.NewValue);
        }

        /// <summary>
        /// Creates panels lazily. Each new panel is added to components, so the form's Dispose also
        /// disposes it, and to mappingPanel so it is drawn.
        /// </summary>
        private Genesis.Drawing.StaticSetPanel GetFromCache(int index)
        {
            // Returns the panel already in the slot when there is one, so each slot builds its
            // panel once until Clear resets the array. index must be 0 to CacheBufferLength - 1.
            if (this.cacheBuffer[index] != null)
            {
                return this.cacheBuffer[index];
            }

            this.cacheBuffer[index] = new Genesis.Drawing.StaticSetPanel(this);
            this.components.Add(this.cacheBuffer[index]);
            this.mappingPanel.Controls.Add(this.cacheBuffer[index]);

            return this.cacheBuffer[index];
        }

        /// <summary>
        /// Rebuilds the visible set panels starting at set number index. It runs when the scroll
        /// position changes or when a batch update forces it; that second case matters because
        /// EndUpdatePanels always passes 0, which may equal lastIndex.
        /// </summary>
        private void UpdateSetPanels(int index)
        {
            // lastIndex starts at -1 so the first call always builds the panels.
            if (index != this.lastIndex || this.updating)
            {
                this.lastIndex = index;
                int visibleCount = 0;
                int startPos = 0;

                // All cached panels are hidden first. The loop below shows only the slots it
                // fills, so unused slots stay hidden.
                for (int i = 0; i < this.cacheBuffer.Length; i++)
                {
                    if (this.cacheBuffer[i] != null && !this.cacheBuffer[i].IsDisposed)
                    {
                        this.cacheBuffer[i].Visible = false;
                    }
                }

                int counter = 0;
                // The loop can run up to sets.Count times, but counter caps the panels at
                // CacheBufferLength.
                for (int i = 0; i < this.sets.Count; i++)
                {
                    // A panel is placed only while a fully expanded panel would still fit below
                    // startPos, while a cached panel is left, and only for set numbers inside the
                    // list. With 10 sets and index 8, only sets 8 and 9 qualify.
                    if ((startPos + Genesis.Drawing.StaticSetPanel.ExpandedHeight) < (this.mappingPanel.Height) && counter < StaticEditor.CacheBufferLength && ((index + i) >= 0 && (index + i) < this.sets.Count))
                    {
                        StaticSet set = this.sets[(index + i)];

                        // Slots are taken in turn: counter 0, 1, 2 take slots 0, 1, 2.
                        Genesis.Drawing.StaticSetPanel panel = this.GetFromCache(counter % StaticEditor.CacheBufferLength);

                        panel.Visible = true;
                        // Panels are stacked from the top with no gap. For example, three panels
                        // 100 high are placed at 0, 100 and 200.
                        panel.Location = new Point(1, startPos);
                        // The width follows mappingPanel, while the height is kept from the panel
                        // itself.
                        panel.Size = new Size(this.mappingPanel.Width - 1, panel.Height);
                        // set.Tag now points at the panel showing it; removal, property edits and
                        // renaming reach the panel through this link.
                        set.Tag = panel;

                        panel.SetNode(set, set.Node);

                        startPos += panel.Height;
                        visibleCount += 1;
                        counter += 1;
                    }
                }

                this.listLength = visibleCount;
            }
        }

        /// <summary>
        /// Fills the terrain, search, hue and group lists, sets the default selections and, through
        /// the group selection, loads the first page of sets. Order matters: each list is filled
        /// before its index is set, and groupList comes last because selecting it calls Filter.
        /// </summary>
        private void StaticEditor_Load( object sender, EventArgs e )
        {
            // Owner drawing is set on the inner ComboBox; the DrawItem handlers are attached here,
            // not in InitializeComponent.
            this.hueList.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.hueList.ComboBox.DrawItem += new DrawItemEventHandler( this.hueList_DrawItem );
            this.terrainList.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.terrainList.ComboBox.DrawItem += new DrawItemEventHandler( this.terrainList_DrawItem );
            // Applies the application's default style to the form.
            Config.UseDefaultStyle(this);

            this.terrainList.BeginUpdate();
            this.terrainList.Items.Clear();
            this.terrains = Terrains.Load( Manager.G2DB );
            // Empty terrain entries are skipped, so list positions do not match TerrainList
            // indexes.
            for ( int i = 0; i < this.terrains.TerrainList.Length; i++ )
            {
                if ( !this.terrains.TerrainList[ i ].IsEmpty )
                    this.terrainList.Items.Add( this.terrains.TerrainList[ i ] );
            }
            this.terrainList.EndUpdate();

            this.searchTileList.BeginUpdate();
            this.searchTileList.Items.Clear();
            // Every cached static art entry becomes a search item, and the item itself is what
            // Search later receives.
            foreach ( Genesis.Ultima.ArtEntry entry in Genesis.Ultima.ArtCache.StaticArts.Values )
            {
                this.searchTileList.Items.Add( entry );
            }
            this.searchTileList.EndUpdate();

            this.hueList.BeginUpdate();
            this.hueList.Items.Clear();
            // Entry 0 is "No Hue" and entries 1..2999 follow. Missing hues get a placeholder so
            // each list position stays i.
            this.hueList.Items.Add( new Genesis.Ultima.Hue( 0 ) );
            for ( int i = 1; i < 3000; i++ )
            {
                Genesis.Ultima.Hue hue = Core.Hues[ i ];
                if ( hue == null )
                    hue = new Genesis.Ultima.Hue(i);
                this.hueList.Items.Add( hue );
            }
            this.hueList.EndUpdate();

            // Selects the second non-empty terrain. ComboBox throws if fewer than two were loaded.
            this.terrainList.SelectedIndex = 1;
            this.hueList.SelectedIndex = 0;

            this.groupList.BeginUpdate();
            this.groupList.Items.Clear();
            // The two built-in entries use IDs -2 and -1 and come before the stored groups, which
            // keep their load order.
            this.groupList.Items.Add(new StaticSetGroup(-2, "Show All"));
            this.groupList.Items.Add(new StaticSetGroup(-1, "None"));
            var groups = StaticSetGroups.Load(Manager.G2DB);
            foreach (var group in groups.Groups)
                this.groupList.Items.Add(group);
            this.groupList.EndUpdate();
            // Changing the selection here raises groupList_SelectedIndexChanged, which loads the
            // first page.
            this.groupList.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads the list with the current page of the selected group. It clears the view, finds
        /// the set entries in the database, reads up to 20 sets and adds them in one panel batch.
        /// It runs on a group change and on each page move.
        /// </summary>
        public void Filter()
        {
            // Clear runs first because it disposes the cached panels and empties the tree before
            // the page is rebuilt.
            this.Clear();
            // sets is first created here. Load selects group 0, which runs Filter before any add,
            // load or save can use sets.
            if (this.sets == null)
                this.sets = new List<StaticSet>();
            this.sets.Clear();

            // Entries come from the "Statics"/"Sets" listing in Manager.G2DB and are copied into a
            // list before filtering.
            List<GuidEntry> entries = new List<GuidEntry>(Manager.G2DB.Find("Statics", "Sets").Entries);
            List<StaticSet> setList = new List<StaticSet>();

            // "-2" is the "Show All" group and matches every entry. Other groups match when an
            // entry's Extra text equals the group ID as a string, so "None" matches Extra "-1".
            string filterGroup = "-2";
            if (this.groupList.SelectedItem != null)
                filterGroup = ((StaticSetGroup)this.groupList.SelectedItem).ID.ToString();
            // Pages hold 20 entries. Page 2 skips 40 entries and takes up to 20.
            var pageEntries = entries.Where(e => e.Extra == filterGroup || filterGroup == "-2").Skip(this.page * 20).Take(20).ToList();

            // Counts every entry regardless of group. For example, 45 entries give 3 pages.
            int totalPages = (int)Math.Ceiling((double)entries.Count / 20);
            // Next is offered only below the last page and only when this page came back full.
            this.nextPageButton.Enabled = this.page < (totalPages - 1) && pageEntries.Count == 20;
            // Previous is offered on every page after the first.
            this.previousPageButton.Enabled = this.page > 0;

            for (int i = 0; i < pageEntries.Count; i++)
            {
                // Each set is read by its entry's GUID. All sets are loaded before the batch
                // starts, so the tree is filled in one go.
                StaticSet set = XmlGenesis.Load<StaticSet>( Manager.G2DB, pageEntries[i].Guid.ToGuid() );
                setList.Add(set);
            }

            this.BeginUpdatePanels();
            for (int i = 0; i < setList.Count; i++)
            {
                // GetNode supplies the tree node for each set, and CreateSet skips any set already
                // in sets.
                this.CreateSet(setList[i].GetNode());
            }
            this.EndUpdatePanels();
            this.staticList.ExpandAll();
        }

        /// <summary>
        /// Resets the view: empties the grid, the tree and the property grid, then disposes the
        /// cached panels.
        /// </summary>
        public void Clear()
        {
            this.staticViewerControl.Viewer.ClearStatics();
            // The sets list itself is not touched here; Filter empties it next.
            this.staticList.Nodes.Clear();
            this.staticProperty.SelectedObject = null;

            // Cached panels are disposed here, so a set's Tag may still point at a disposed panel.
            // This is why code that uses set.Tag checks IsDisposed first.
            for (int i = 0; i < this.cacheBuffer.Length; i++)
            {
                if (this.cacheBuffer[i] != null)
                {
                    // Removed from components before disposal, so the form's Dispose does not
                    // reach these panels again.
                    this.components.Remove(this.cacheBuffer[i]);
                    this.cacheBuffer[i].Dispose();
                }
            }

            // Always recreated at CacheBufferLength, which the field initialiser must also match.
            this.cacheBuffer = new Genesis.Drawing.StaticSetPanel[StaticEditor.CacheBufferLength];
            // Removes any remaining child controls, so new panels start in an empty container.
            this.mappingPanel.Controls.Clear();
        }
        

        /// <summary>
        /// Moves one page forward and reloads. Filter enables this button only when a further page
        /// may exist.
        /// </summary>
        private void nextPageButton_Click(object sender, EventArgs e)
        {
            page++;
            this.Filter();
        }

        /// <summary>
        /// Moves one page back and reloads. Filter disables this button on page 0, so it cannot
        /// take page below 0.
        /// </summary>
        private void previousPageButton_Click(object sender, EventArgs e)
        {
            page--;
            this.Filter();
        }

        /// <summary>
        /// Reloads the list for the newly selected group.
        /// </summary>
        private void groupList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new group starts again on its first page.
            this.page = 0;
            this.Filter();
        }
    }
}
