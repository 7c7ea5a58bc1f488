/*
 * Edits an altitude table as a sorted working list of AltitudeMap entries, shown one for one in
 * altitudeList, and writes it back into an AltitudeTable on Save. Load fills the direction, type
 * and data-mode combo boxes. Open copies a chosen table's entries into list. Add, Update, Remove
 * and Clear change list and the list box together, and selecting an entry loads its fields into
 * the editor controls. The table and list fields are shared by every handler, and index-based
 * removal depends on the two collections staying in the same order. The Z and MaxZ handlers adjust
 * each other while Random is checked.
 */
using System;
using System.Windows.Forms;

namespace Genesis
{
    /// <summary>
    /// Form for editing an altitude table's name, data mode and sorted entries, and saving the
    /// table to Manager.G2DB.
    /// </summary>
    public class AltitudeEditor : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox altitudeList;
        private ComponentFactory.Krypton.Toolkit.KryptonButton updateButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton clearButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton removeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox randomMax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox altType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox d1Alt;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox altitudeName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton openButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveButton;
        /// <summary>
        /// Edits an entry's Z. InitializeComponent limits it to -30..30, because the Minimum
        /// decimal has the sign bit set in its fourth int.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown z1Alt;
        /// <summary>
        /// Disabled until Random is checked. Its value reaches an entry's MaxZ only through Update
        /// with Random checked.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown maxZNumeric;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox entryModeDataList;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        /// <summary>
        /// Holds the table-level data mode, which Save copies into table.DataMode.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox dataModeList;

        /// <summary>
        /// Null until Open, Save or Clear assigns it.
        /// </summary>
        private AltitudeTable table;

        /// <summary>
        /// Null until Open or Add creates it. It mirrors altitudeList item for item.
        /// </summary>
        private System.Collections.Generic.List<AltitudeMap> list;

        /// <summary>
        /// The combo boxes stay empty here and are filled in AltitudeEditor_Load.
        /// </summary>
        public AltitudeEditor()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three header groups: the entry list with its Add, Update, Remove and Clear
        /// buttons; the entry fields; and Cancel, Open and Save. It also wires every event handler.
        /// Cancel only sets DialogResult.Cancel and has no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AltitudeEditor));
            kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            altitudeList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            updateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            clearButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            addButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            removeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            maxZNumeric = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            z1Alt = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            randomMax = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            altType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            d1Alt = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            altitudeName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            button1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            openButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            entryModeDataList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            dataModeList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1.Panel).BeginInit();
            kryptonHeaderGroup1.Panel.SuspendLayout();
            kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2.Panel).BeginInit();
            kryptonHeaderGroup2.Panel.SuspendLayout();
            kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3.Panel).BeginInit();
            kryptonHeaderGroup3.Panel.SuspendLayout();
            kryptonHeaderGroup3.SuspendLayout();
            SuspendLayout();
            //
            // kryptonHeaderGroup1
            //
            kryptonHeaderGroup1.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            kryptonHeaderGroup1.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            kryptonHeaderGroup1.GroupBorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)17;
            kryptonHeaderGroup1.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            kryptonHeaderGroup1.HeaderVisiblePrimary = false;
            kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonHeaderGroup1.Panel.Controls.Add(dataModeList);
            kryptonHeaderGroup1.Panel.Controls.Add(altitudeList);
            kryptonHeaderGroup1.Panel.Controls.Add(updateButton);
            kryptonHeaderGroup1.Panel.Controls.Add(clearButton);
            kryptonHeaderGroup1.Panel.Controls.Add(addButton);
            kryptonHeaderGroup1.Panel.Controls.Add(removeButton);
            kryptonHeaderGroup1.Size = new System.Drawing.Size(260, 235);
            kryptonHeaderGroup1.TabIndex = 3;
            kryptonHeaderGroup1.Text = "Heading";
            kryptonHeaderGroup1.ValuesPrimary.Description = "";
            kryptonHeaderGroup1.ValuesPrimary.Heading = "Heading";
            kryptonHeaderGroup1.ValuesPrimary.Image = null;
            kryptonHeaderGroup1.ValuesSecondary.Description = "";
            kryptonHeaderGroup1.ValuesSecondary.Heading = "Altitudes";
            kryptonHeaderGroup1.ValuesSecondary.Image = null;
            //
            // altitudeList
            //
            altitudeList.BackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)31;
            altitudeList.BorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)31;
            altitudeList.Dock = DockStyle.Top;
            altitudeList.ItemStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)12;
            altitudeList.Location = new System.Drawing.Point(0, 0);
            altitudeList.Name = "altitudeList";
            altitudeList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            altitudeList.ScrollAlwaysVisible = true;
            altitudeList.Size = new System.Drawing.Size(258, 146);
            altitudeList.TabIndex = 20;
            altitudeList.SelectedIndexChanged += new EventHandler(altitudeList_SelectedIndexChanged);
            //
            // updateButton
            //
            updateButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            updateButton.Location = new System.Drawing.Point(77, 152);
            updateButton.Name = "updateButton";
            updateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            updateButton.Size = new System.Drawing.Size(68, 25);
            updateButton.TabIndex = 22;
            updateButton.Text = "Update";
            updateButton.Values.ExtraText = "";
            updateButton.Values.Image = null;
            updateButton.Values.ImageStates.ImageCheckedNormal = null;
            updateButton.Values.ImageStates.ImageCheckedPressed = null;
            updateButton.Values.ImageStates.ImageCheckedTracking = null;
            updateButton.Values.Text = "Update";
            updateButton.Click += new EventHandler(updateButton_Click);
            //
            // clearButton
            //
            clearButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            clearButton.Location = new System.Drawing.Point(189, 152);
            clearButton.Name = "clearButton";
            clearButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            clearButton.Size = new System.Drawing.Size(66, 25);
            clearButton.TabIndex = 21;
            clearButton.Text = "Clear";
            clearButton.Values.ExtraText = "";
            clearButton.Values.Image = null;
            clearButton.Values.ImageStates.ImageCheckedNormal = null;
            clearButton.Values.ImageStates.ImageCheckedPressed = null;
            clearButton.Values.ImageStates.ImageCheckedTracking = null;
            clearButton.Values.Text = "Clear";
            clearButton.Click += new EventHandler(clearButton_Click);
            //
            // addButton
            //
            addButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            addButton.Location = new System.Drawing.Point(3, 152);
            addButton.Name = "addButton";
            addButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            addButton.Size = new System.Drawing.Size(68, 25);
            addButton.TabIndex = 18;
            addButton.Text = "Add";
            addButton.Values.ExtraText = "";
            addButton.Values.Image = null;
            addButton.Values.ImageStates.ImageCheckedNormal = null;
            addButton.Values.ImageStates.ImageCheckedPressed = null;
            addButton.Values.ImageStates.ImageCheckedTracking = null;
            addButton.Values.Text = "Add";
            addButton.Click += new EventHandler(addButton_Click);
            //
            // removeButton
            //
            removeButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            removeButton.Location = new System.Drawing.Point(3, 183);
            removeButton.Name = "removeButton";
            removeButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            removeButton.Size = new System.Drawing.Size(66, 25);
            removeButton.TabIndex = 20;
            removeButton.Text = "Remove";
            removeButton.Values.ExtraText = "";
            removeButton.Values.Image = null;
            removeButton.Values.ImageStates.ImageCheckedNormal = null;
            removeButton.Values.ImageStates.ImageCheckedPressed = null;
            removeButton.Values.ImageStates.ImageCheckedTracking = null;
            removeButton.Values.Text = "Remove";
            removeButton.Click += new EventHandler(removeButton_Click);
            //
            // kryptonHeaderGroup2
            //
            kryptonHeaderGroup2.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            kryptonHeaderGroup2.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            kryptonHeaderGroup2.GroupBorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)17;
            kryptonHeaderGroup2.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            kryptonHeaderGroup2.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            kryptonHeaderGroup2.HeaderVisiblePrimary = false;
            kryptonHeaderGroup2.Location = new System.Drawing.Point(266, 0);
            kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            kryptonHeaderGroup2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonHeaderGroup2.Panel.Controls.Add(entryModeDataList);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonLabel1);
            kryptonHeaderGroup2.Panel.Controls.Add(maxZNumeric);
            kryptonHeaderGroup2.Panel.Controls.Add(z1Alt);
            kryptonHeaderGroup2.Panel.Controls.Add(randomMax);
            kryptonHeaderGroup2.Panel.Controls.Add(label3);
            kryptonHeaderGroup2.Panel.Controls.Add(altType);
            kryptonHeaderGroup2.Panel.Controls.Add(label4);
            kryptonHeaderGroup2.Panel.Controls.Add(label2);
            kryptonHeaderGroup2.Panel.Controls.Add(d1Alt);
            kryptonHeaderGroup2.Panel.Controls.Add(altitudeName);
            kryptonHeaderGroup2.Panel.Controls.Add(label1);
            kryptonHeaderGroup2.Size = new System.Drawing.Size(272, 166);
            kryptonHeaderGroup2.TabIndex = 23;
            kryptonHeaderGroup2.Text = "Heading";
            kryptonHeaderGroup2.ValuesPrimary.Description = "";
            kryptonHeaderGroup2.ValuesPrimary.Heading = "Heading";
            kryptonHeaderGroup2.ValuesPrimary.Image = null;
            kryptonHeaderGroup2.ValuesSecondary.Description = "";
            kryptonHeaderGroup2.ValuesSecondary.Heading = "Altitude Information";
            kryptonHeaderGroup2.ValuesSecondary.Image = null;
            //
            // maxZNumeric
            //
            maxZNumeric.Enabled = false;
            maxZNumeric.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            maxZNumeric.Location = new System.Drawing.Point(69, 63);
            maxZNumeric.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            maxZNumeric.Minimum = new decimal(new int[] { 30, 0, 0, int.MinValue });
            maxZNumeric.Name = "maxZNumeric";
            maxZNumeric.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            maxZNumeric.Size = new System.Drawing.Size(71, 22);
            maxZNumeric.TabIndex = 24;
            maxZNumeric.UpDownButtonStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)11;
            maxZNumeric.ValueChanged += new EventHandler(maxZNumeric_ValueChanged);
            //
            // z1Alt
            //
            z1Alt.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            z1Alt.Location = new System.Drawing.Point(69, 35);
            z1Alt.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            z1Alt.Minimum = new decimal(new int[] { 30, 0, 0, int.MinValue });
            z1Alt.Name = "z1Alt";
            z1Alt.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            z1Alt.Size = new System.Drawing.Size(71, 22);
            z1Alt.TabIndex = 23;
            z1Alt.UpDownButtonStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)11;
            z1Alt.ValueChanged += new EventHandler(z1Alt_ValueChanged);
            //
            // randomMax
            //
            randomMax.LabelStyle = (ComponentFactory.Krypton.Toolkit.LabelStyle)2;
            randomMax.Location = new System.Drawing.Point(146, 64);
            randomMax.Name = "randomMax";
            randomMax.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            randomMax.Size = new System.Drawing.Size(69, 20);
            randomMax.TabIndex = 22;
            randomMax.Text = "Random";
            randomMax.Values.ExtraText = "";
            randomMax.Values.Image = null;
            randomMax.Values.Text = "Random";
            randomMax.CheckedChanged += new EventHandler(randomMax_CheckedChanged);
            //
            // label3
            //
            label3.LabelStyle = (ComponentFactory.Krypton.Toolkit.LabelStyle)2;
            label3.Location = new System.Drawing.Point(22, 67);
            label3.Name = "label3";
            label3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            label3.Size = new System.Drawing.Size(41, 20);
            label3.TabIndex = 21;
            label3.Text = "MaxZ";
            label3.Values.ExtraText = "";
            label3.Values.Image = null;
            label3.Values.Text = "MaxZ";
            //
            // altType
            //
            altType.DropBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            altType.DropButtonStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)11;
            altType.DropDownStyle = ComboBoxStyle.DropDownList;
            altType.DropDownWidth = 103;
            altType.FormattingEnabled = true;
            altType.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            altType.ItemStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)12;
            altType.Location = new System.Drawing.Point(146, 35);
            altType.Name = "altType";
            altType.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            altType.Size = new System.Drawing.Size(103, 21);
            altType.TabIndex = 19;
            //
            // label4
            //
            label4.LabelStyle = (ComponentFactory.Krypton.Toolkit.LabelStyle)2;
            label4.Location = new System.Drawing.Point(3, 93);
            label4.Name = "label4";
            label4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            label4.Size = new System.Drawing.Size(60, 20);
            label4.TabIndex = 18;
            label4.Text = "Direction";
            label4.Values.ExtraText = "";
            label4.Values.Image = null;
            label4.Values.Text = "Direction";
            //
            // label2
            //
            label2.LabelStyle = (ComponentFactory.Krypton.Toolkit.LabelStyle)2;
            label2.Location = new System.Drawing.Point(45, 37);
            label2.Name = "label2";
            label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            label2.Size = new System.Drawing.Size(18, 20);
            label2.TabIndex = 17;
            label2.Text = "Z";
            label2.Values.ExtraText = "";
            label2.Values.Image = null;
            label2.Values.Text = "Z";
            //
            // d1Alt
            //
            d1Alt.DropBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            d1Alt.DropButtonStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)11;
            d1Alt.DropDownStyle = ComboBoxStyle.DropDownList;
            d1Alt.DropDownWidth = 172;
            d1Alt.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            d1Alt.ItemStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)12;
            d1Alt.Location = new System.Drawing.Point(69, 93);
            d1Alt.Name = "d1Alt";
            d1Alt.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            d1Alt.Size = new System.Drawing.Size(180, 21);
            d1Alt.TabIndex = 16;
            //
            // altitudeName
            //
            altitudeName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            altitudeName.Location = new System.Drawing.Point(69, 9);
            altitudeName.Name = "altitudeName";
            altitudeName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            altitudeName.Size = new System.Drawing.Size(180, 20);
            altitudeName.TabIndex = 14;
            //
            // label1
            //
            label1.LabelStyle = (ComponentFactory.Krypton.Toolkit.LabelStyle)2;
            label1.Location = new System.Drawing.Point(20, 9);
            label1.Name = "label1";
            label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            label1.Size = new System.Drawing.Size(43, 20);
            label1.TabIndex = 13;
            label1.Text = "Name";
            label1.Values.ExtraText = "";
            label1.Values.Image = null;
            label1.Values.Text = "Name";
            //
            // kryptonHeaderGroup3
            //
            kryptonHeaderGroup3.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            kryptonHeaderGroup3.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            kryptonHeaderGroup3.GroupBorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)17;
            kryptonHeaderGroup3.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            kryptonHeaderGroup3.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            kryptonHeaderGroup3.HeaderVisiblePrimary = false;
            kryptonHeaderGroup3.Location = new System.Drawing.Point(265, 172);
            kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            kryptonHeaderGroup3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonHeaderGroup3.Panel.Controls.Add(button1);
            kryptonHeaderGroup3.Panel.Controls.Add(openButton);
            kryptonHeaderGroup3.Panel.Controls.Add(saveButton);
            kryptonHeaderGroup3.Size = new System.Drawing.Size(272, 63);
            kryptonHeaderGroup3.TabIndex = 24;
            kryptonHeaderGroup3.Text = "Heading";
            kryptonHeaderGroup3.ValuesPrimary.Description = "";
            kryptonHeaderGroup3.ValuesPrimary.Heading = "Heading";
            kryptonHeaderGroup3.ValuesPrimary.Image = null;
            kryptonHeaderGroup3.ValuesSecondary.Description = "";
            kryptonHeaderGroup3.ValuesSecondary.Heading = "Controls";
            kryptonHeaderGroup3.ValuesSecondary.Image = null;
            //
            // button1
            //
            button1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            button1.DialogResult = DialogResult.Cancel;
            button1.Location = new System.Drawing.Point(3, 3);
            button1.Name = "button1";
            button1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            button1.Size = new System.Drawing.Size(85, 36);
            button1.TabIndex = 8;
            button1.Text = "Cancel";
            button1.Values.ExtraText = "";
            button1.Values.Image = null;
            button1.Values.ImageStates.ImageCheckedNormal = null;
            button1.Values.ImageStates.ImageCheckedPressed = null;
            button1.Values.ImageStates.ImageCheckedTracking = null;
            button1.Values.Text = "Cancel";
            //
            // openButton
            //
            openButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            openButton.Location = new System.Drawing.Point(92, 3);
            openButton.Name = "openButton";
            openButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            openButton.Size = new System.Drawing.Size(85, 36);
            openButton.TabIndex = 7;
            openButton.Text = "Open";
            openButton.Values.ExtraText = "";
            openButton.Values.Image = null;
            openButton.Values.ImageStates.ImageCheckedNormal = null;
            openButton.Values.ImageStates.ImageCheckedPressed = null;
            openButton.Values.ImageStates.ImageCheckedTracking = null;
            openButton.Values.Text = "Open";
            openButton.Click += new EventHandler(openButton_Click);
            //
            // saveButton
            //
            saveButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            saveButton.Location = new System.Drawing.Point(182, 3);
            saveButton.Name = "saveButton";
            saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            saveButton.Size = new System.Drawing.Size(85, 36);
            saveButton.TabIndex = 6;
            saveButton.Text = "Save";
            saveButton.Values.ExtraText = "";
            saveButton.Values.Image = null;
            saveButton.Values.ImageStates.ImageCheckedNormal = null;
            saveButton.Values.ImageStates.ImageCheckedPressed = null;
            saveButton.Values.ImageStates.ImageCheckedTracking = null;
            saveButton.Values.Text = "Save";
            saveButton.Click += new EventHandler(saveButton_Click);
            //
            // entryModeDataList
            //
            entryModeDataList.DropBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            entryModeDataList.DropButtonStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)11;
            entryModeDataList.DropDownStyle = ComboBoxStyle.DropDownList;
            entryModeDataList.DropDownWidth = 220;
            entryModeDataList.FormattingEnabled = true;
            entryModeDataList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            entryModeDataList.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I" });
            entryModeDataList.ItemStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)12;
            entryModeDataList.Location = new System.Drawing.Point(69, 119);
            entryModeDataList.Name = "entryModeDataList";
            entryModeDataList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            entryModeDataList.Size = new System.Drawing.Size(180, 21);
            entryModeDataList.TabIndex = 26;
            //
            // kryptonLabel1
            //
            kryptonLabel1.LabelStyle = (ComponentFactory.Krypton.Toolkit.LabelStyle)2;
            kryptonLabel1.Location = new System.Drawing.Point(20, 119);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonLabel1.Size = new System.Drawing.Size(43, 20);
            kryptonLabel1.TabIndex = 25;
            kryptonLabel1.Text = "Mode";
            kryptonLabel1.Values.ExtraText = "";
            kryptonLabel1.Values.Image = null;
            kryptonLabel1.Values.Text = "Mode";
            //
            // dataModeList
            //
            dataModeList.DropBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)17;
            dataModeList.DropButtonStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)11;
            dataModeList.DropDownStyle = ComboBoxStyle.DropDownList;
            dataModeList.DropDownWidth = 84;
            dataModeList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            dataModeList.ItemStyle = (ComponentFactory.Krypton.Toolkit.ButtonStyle)12;
            dataModeList.Location = new System.Drawing.Point(116, 187);
            dataModeList.Name = "dataModeList";
            dataModeList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            dataModeList.Size = new System.Drawing.Size(139, 21);
            dataModeList.TabIndex = 23;
            //
            // AltitudeEditor
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(538, 238);
            Controls.Add(kryptonHeaderGroup3);
            Controls.Add(kryptonHeaderGroup2);
            Controls.Add(kryptonHeaderGroup1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "AltitudeEditor";
            StartPosition = FormStartPosition.CenterScreen;
            StateCommon.Header.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Text = "Altitude Editor";
            Load += new EventHandler(AltitudeEditor_Load);
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1.Panel).EndInit();
            kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup1).EndInit();
            kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2.Panel).EndInit();
            kryptonHeaderGroup2.Panel.ResumeLayout(false);
            kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup2).EndInit();
            kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3.Panel).EndInit();
            kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonHeaderGroup3).EndInit();
            kryptonHeaderGroup3.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// If the picker is cancelled, table, list and the form are left as they were. The picker
        /// is disposed after either outcome.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            SelectFile<AltitudeTable> load = new SelectFile<AltitudeTable>();
            if (load.ShowDialog() == DialogResult.OK)
            {
                table = load.SelectedItem;
                altitudeList.Items.Clear();
                // Falls back to an empty table when no item was chosen, so the lines below can
                // still read its fields.
                if (table == null)
                    table = new AltitudeTable();

                // Relies on Load having already bound dataModeList to the DataModeType values.
                dataModeList.SelectedItem = table.DataMode;
                // Copies the entries into a separate list, so adding or removing entries leaves
                // table.AltitudeList unchanged until Save.
                list = new System.Collections.Generic.List<AltitudeMap>(table.AltitudeList);
                // Sorting here gives the same order that Add and Update produce, which keeps
                // indexes aligned for Remove.
                list.Sort();
                for (int i = 0; i < list.Count; i++)
                {
                    altitudeList.Items.Add(list[i]);
                }

                altitudeName.Text = table.Name;
            }
            load.Dispose();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Lets a table that was built only through Add be saved without opening one first.
            if (table == null)
                table = new AltitudeTable();

            // Nothing is saved, and no message is shown, until an Open or Add has created the
            // list.
            if (list != null)
            {
                // Sorting before ToArray means the saved array is ordered by AltitudeMap's
                // comparison.
                list.Sort();
                // Load selects Parent, so SelectedItem already holds a DataModeType here.
                table.DataMode = (DataModeType)dataModeList.SelectedItem;
                table.AltitudeList = list.ToArray();
                table.Name = altitudeName.Text;
                table.Save(Manager.G2DB);
                MessageBox.Show(altitudeName.Text + " was saved!",
                                            "Saved!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds a new entry from the editor fields. MaxZ is not set here and keeps AltitudeMap's
        /// initial value; only Update writes MaxZ.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            // Does nothing unless a direction and a type are selected.
            if (d1Alt.SelectedIndex >= 0 && altType.SelectedIndex >= 0)
            {
                AltitudeMap a = new AltitudeMap();
                a.DataMode = (DataModeType)entryModeDataList.SelectedItem;
                // z1Alt is limited to -30..30, so the sbyte cast cannot overflow.
                a.Z = (sbyte)z1Alt.Value;
                a.Direction = (TileDirection)d1Alt.SelectedItem;
                a.Type = (AltitudeType)altType.SelectedItem;

                if (list == null)
                    list = new System.Collections.Generic.List<AltitudeMap>();

                // Duplicates are judged by AltitudeMap equality. A duplicate is not added, but the
                // selection still moves to the matching entry.
                if (!list.Contains(a))
                {
                    list.Add(a);
                    list.Sort();
                    altitudeList.Items.Clear();
                    for (int i = 0; i < list.Count; i++)
                    {
                        altitudeList.Items.Add(list[i]);
                    }
                }

                // Setting SelectedItem finds the entry by equality, which raises
                // SelectedIndexChanged and reloads the editor from the stored entry.
                altitudeList.SelectedItem = a;
            }
        }

        /// <summary>
        /// Does nothing when no entry is selected. When the list box has items, list is non-null,
        /// because items are only ever added from list.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            int index = altitudeList.SelectedIndex;
            if (index >= 0)
            {
                altitudeList.Items.RemoveAt(index);
                // Removing by index only works because list and altitudeList always hold the same
                // entries in the same order. Every change sorts list and then rebuilds the list
                // box from it.
                list.RemoveAt(index);
            }
        }

        /// <summary>
        /// Config.UseDefaultStyle runs first, and then the combo boxes are filled.
        /// </summary>
        private void AltitudeEditor_Load(object sender, EventArgs e)
        {
            Config.UseDefaultStyle(this);

            // Directions come from the current workspace's compiler, in the order its Values
            // enumerates them.
            foreach (TileDirection td in Manager.Settings.CurrentWorkspace.Compiler.TileDirections.Values)
            {
                d1Alt.Items.Add(td);
            }

            altType.DataSource = Utility.GetEnumList<AltitudeType>();
            // These selections throw if the workspace has no tile directions or AltitudeType has
            // no values.
            d1Alt.SelectedIndex = 0;
            altType.SelectedIndex = 0;

            dataModeList.DataSource = Utility.GetEnumList<DataModeType>();
            entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();
            // New tables and new entries both default to Parent.
            dataModeList.SelectedItem = DataModeType.Parent;
            entryModeDataList.SelectedItem = DataModeType.Parent;
        }

        /// <summary>
        /// Changes the selected entry in place. The list box items are the same objects as list's
        /// entries, so the object put back at index is the one just edited. Unlike Add, it does not
        /// check for duplicates.
        /// </summary>
        private void UpdateList()
        {
            int index = altitudeList.SelectedIndex;
            if (index >= 0 && d1Alt.SelectedIndex >= 0 && altType.SelectedIndex >= 0)
            {
                AltitudeMap a = (AltitudeMap)altitudeList.SelectedItem;
                a.Z = (sbyte)z1Alt.Value;
                // The Random check box decides whether the up-down value or 256 is stored as MaxZ.
                if (randomMax.Checked)
                {
                    a.MaxZ = (short)maxZNumeric.Value;
                }
                else
                {
                    // With Random unchecked, MaxZ is stored as 256, which is outside the -30..30
                    // range of either up-down.
                    a.MaxZ = 256;
                }

                a.DataMode = (DataModeType)entryModeDataList.SelectedItem;
                a.Direction = (TileDirection)d1Alt.SelectedItem;
                a.Type = (AltitudeType)altType.SelectedItem;
                // Puts the edited entry back at the selected index before sorting, so list and the
                // list box stay index-aligned.
                list.RemoveAt(index);
                list.Insert(index, a);
                list.Sort();
                altitudeList.Items.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    altitudeList.Items.Add(list[i]);
                }

                // Reselects the entry at its new sorted position. This reloads the editor through
                // SelectedIndexChanged.
                altitudeList.SelectedItem = a;
            }
        }

        /// <summary>
        /// Only the entries and the table are reset. The name, mode and field controls keep their
        /// current values.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            altitudeList.Items.Clear();
            if (list != null)
                list.Clear();
            // After Clear, the next Save writes a fresh table rather than the one that was opened.
            // The name is taken from the text box.
            table = new AltitudeTable();
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Each assignment here fires that control's change handler, so the Z and MaxZ coupling
        /// also runs while an entry is being loaded, using whatever Random state is current at that
        /// moment.
        /// </summary>
        private void altitudeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (altitudeList.SelectedIndex >= 0)
            {
                AltitudeMap map = (AltitudeMap)altitudeList.SelectedItem;
                // Setting Value outside -30..30 throws, so a stored Z beyond that range cannot be
                // shown.
                z1Alt.Value = map.Z;
                randomMax.Checked = map.IsRandom;
                if (map.IsRandom)
                {
                    maxZNumeric.Value = map.MaxZ;
                }
                else
                {
                    // A non-random entry shows MaxZ as 0 in the up-down.
                    maxZNumeric.Value = 0;
                }

                d1Alt.SelectedItem = map.Direction;
                altType.SelectedItem = map.Type;
                entryModeDataList.SelectedItem = map.DataMode;
            }
        }

        private void z1Alt_ValueChanged(object sender, EventArgs e)
        {
            // With Random checked, raising Z above MaxZ lifts MaxZ to match. For example, Z 5 and
            // MaxZ 3 make MaxZ 5. Once the two are equal, the handler below makes no further
            // change, so the two handlers stop triggering each other.
            if (maxZNumeric.Value < z1Alt.Value && maxZNumeric.Value < maxZNumeric.Maximum && randomMax.Checked)
                maxZNumeric.Value = z1Alt.Value;
        }

        /// <summary>
        /// MaxZ can only be edited while Random is checked. Update reads the up-down only in that
        /// case.
        /// </summary>
        private void randomMax_CheckedChanged(object sender, EventArgs e)
        {
            maxZNumeric.Enabled = randomMax.Checked;
        }

        private void maxZNumeric_ValueChanged(object sender, EventArgs e)
        {
            // With Random checked, lowering MaxZ below Z pulls Z down to it. For example, MaxZ 2
            // with Z 4 makes Z 2.
            if (maxZNumeric.Value < z1Alt.Value && z1Alt.Value < z1Alt.Maximum && randomMax.Checked)
                z1Alt.Value = maxZNumeric.Value;
        }
    }
}
