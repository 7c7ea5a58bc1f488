/*
 * Settings page where the user picks a sea level and two default terrains for new maps, read from
 * and written to Core.Settings.Options. LoadOptions fills both combo boxes from the terrain data
 * in Manager.G2DB and selects the stored terrain IDs. SaveOptions writes the chosen values back.
 * Once the control loads, both boxes are owner-drawn, so each terrain item paints itself through
 * DrawGraphicList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Genesis.Data;

namespace Genesis
{
    /// <summary>
    /// Control used for handling options
    /// within the settings form
    /// </summary>
    public class NewMapOptions : OptionControl
    {
        #region Properties
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Methods
        #region Initialization
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this
        /// method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.defaultDungeonBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.defaultTerrainBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.seaLevel = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.SuspendLayout();
            // 
            // defaultDungeonBox
            // 
            this.defaultDungeonBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.defaultDungeonBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.defaultDungeonBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultDungeonBox.DropDownWidth = 334;
            this.defaultDungeonBox.FormattingEnabled = true;
            this.defaultDungeonBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.defaultDungeonBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.defaultDungeonBox.Location = new System.Drawing.Point(3, 136);
            this.defaultDungeonBox.Name = "defaultDungeonBox";
            this.defaultDungeonBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.defaultDungeonBox.Size = new System.Drawing.Size(334, 21);
            this.defaultDungeonBox.TabIndex = 21;
            // 
            // defaultTerrainBox
            // 
            this.defaultTerrainBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.defaultTerrainBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.defaultTerrainBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultTerrainBox.DropDownWidth = 334;
            this.defaultTerrainBox.FormattingEnabled = true;
            this.defaultTerrainBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.defaultTerrainBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.defaultTerrainBox.Location = new System.Drawing.Point(3, 83);
            this.defaultTerrainBox.Name = "defaultTerrainBox";
            this.defaultTerrainBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.defaultTerrainBox.Size = new System.Drawing.Size(334, 21);
            this.defaultTerrainBox.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.label3.Location = new System.Drawing.Point(3, 57);
            this.label3.Name = "label3";
            this.label3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label3.Size = new System.Drawing.Size(91, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "Default Terrain";
            this.label3.Values.ExtraText = "";
            this.label3.Values.Image = null;
            this.label3.Values.Text = "Default Terrain";
            // 
            // label2
            // 
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.label2.Location = new System.Drawing.Point(3, 110);
            this.label2.Name = "label2";
            this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(145, 20);
            this.label2.TabIndex = 18;
            this.label2.Text = "Default Dungeon Terrain";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Default Dungeon Terrain";
            // 
            // label1
            // 
            this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.TabIndex = 16;
            this.label1.Text = "Sea Level";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "Sea Level";
            // 
            // seaLevel
            // 
            this.seaLevel.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.seaLevel.Location = new System.Drawing.Point(3, 29);
            this.seaLevel.Minimum = new decimal(new int[] {
            112,
            0,
            0,
            -2147483648});
            this.seaLevel.Name = "seaLevel";
            this.seaLevel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.seaLevel.Size = new System.Drawing.Size(100, 22);
            this.seaLevel.TabIndex = 17;
            this.seaLevel.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            // 
            // NewMapOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.defaultDungeonBox);
            this.Controls.Add(this.defaultTerrainBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.seaLevel);
            this.Name = "NewMapOptions";
            this.Size = new System.Drawing.Size(340, 258);
            this.Load += new System.EventHandler(this.NewMapOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public NewMapOptions() 
            : base()
        {
            // The child controls are only created here, so this must run before any other member
            // touches them; it also hooks the Load handler that switches the boxes to owner
            // drawing.
            this.InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Reset any option values back to default.
        /// </summary>
        public override void Clear()
        {
            // LoadOptions appends items without emptying the boxes first, so this must run before
            // a reload or every terrain would be listed twice.
            this.defaultTerrainBox.Items.Clear();
            this.defaultDungeonBox.Items.Clear();
        }
        /// <summary>
        /// Loads options into controls.
        /// </summary>
        protected override void LoadOptions()
        {
            // General
            this.seaLevel.Value = Core.Settings.Options["SeaLevel"].ToSByte();
            // The same TerrainMap instances go into both boxes, so each list offers the same
            // terrains in the same order.
            Terrains terrainData = Terrains.Load(Manager.G2DB);
            for (int i = 0; i < terrainData.TerrainList.Length; i++)
            {
                TerrainMap terrain = terrainData.TerrainList[i];
                // Empty slots in TerrainList are skipped, so only defined terrains can be chosen.
                if (!terrain.IsEmpty)
                {
                    this.defaultTerrainBox.Items.Add(terrain);
                    this.defaultDungeonBox.Items.Add(terrain);
                }
            }
            // The stored byte ID is looked up in TerrainDic, and the resulting object becomes the
            // selected item; this only shows a selection if that object is among the items just
            // added.
            this.defaultTerrainBox.ComboBox.SelectedItem = terrainData.TerrainDic[Core.Settings.Options["DefTerrain"].ToByte()];
            this.defaultDungeonBox.ComboBox.SelectedItem = terrainData.TerrainDic[Core.Settings.Options["DefDungeonTerrain"].ToByte()];
        }
        /// <summary>
        /// Saves options into options file.
        /// </summary>
        public override void SaveOptions()
        {
            // An explicit decimal-to-sbyte cast throws OverflowException for values outside -128
            // to 127.
            Core.Settings.Options["SeaLevel"].SetValue<sbyte>((sbyte)this.seaLevel.Value);
            // A box left without a selection keeps its stored terrain.
            if (this.defaultTerrainBox.SelectedItem != null)
            {
                // Items only come from LoadOptions as TerrainMap, so the as-cast yields the
                // terrain whose ID is stored.
                Core.Settings.Options["DefTerrain"].SetValue<byte>((this.defaultTerrainBox.SelectedItem as TerrainMap).ID);
            }
            if (this.defaultDungeonBox.SelectedItem != null)
            {
                Core.Settings.Options["DefDungeonTerrain"].SetValue<byte>((this.defaultDungeonBox.SelectedItem as TerrainMap).ID);
            }
        }
        private void NewMapOptions_Load(object sender, EventArgs e)
        {
            // With OwnerDrawFixed, the combo box raises DrawItem for every item at a fixed height
            // instead of drawing text, and OnDrawItem does the painting.
            this.defaultDungeonBox.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.defaultDungeonBox.ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
            this.defaultTerrainBox.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.defaultTerrainBox.ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
        }
        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is -1 when the box paints its edit area with nothing selected, so there is
            // no item to draw.
            if (sender is ComboBox && e.Index >= 0)
            {
                ComboBox cBox = (ComboBox)sender;
                TerrainMap terrain = (TerrainMap)cBox.Items[e.Index];
                terrain.DrawGraphicList(e);
            }

        }
        #endregion
        #region Fields
        private System.ComponentModel.IContainer components;
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox defaultDungeonBox;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox defaultTerrainBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown seaLevel;

    }
}
