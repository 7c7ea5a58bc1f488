/*
 * Edits a registry of entries, each holding a data mode and a list of transition patterns that
 * pair a key letter with a terrain ID. The Load handler reads the registry and terrains from
 * Manager.G2DB and fills the controls. The list controls then hold the working copy. Selecting an
 * entry copies its patterns into sequenceList. Add, Remove and the ID and Key boxes change that
 * copy, and Update turns it into a new entry in place of the selected one. Nothing reaches the
 * stored registry until Save copies every list item back into reg and writes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;


namespace Genesis
{
	public class RegistryEditor : BaseForm
	{
	    private IContainer components;
        private KryptonListBox sequenceList;
        private KryptonLabel label1;
        private KryptonLabel label2;
        private KryptonComboBox sequenceBox;
        private KryptonButton updateButton;
        private KryptonButton addButton;
        private KryptonButton removeButton;
        private KryptonButton saveButton;
        private KryptonButton cancelButton;
        private KryptonButton newEntryButton;
        private KryptonButton removeEntryButton;
        private ComboBox idBox;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonListBox registrylist;
        private KryptonComboBox dataModeList;
        /// <summary>
        /// Supplies the terrains shown in idBox and the TerrainDic lookup used when a pattern is
        /// selected.
        /// </summary>
        private Terrains terrains;
        /// <summary>
        /// Only Save changes this object: it replaces Entries and Data.DataMode from the controls.
        /// Edits made before Save live only in registrylist.
        /// </summary>
        private Registry reg;
        private KryptonComboBox entryModeDataList;
        private KryptonLabel kryptonLabel1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistryEditor));
            this.sequenceList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.sequenceBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.updateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.removeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.newEntryButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.removeEntryButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.idBox = new System.Windows.Forms.ComboBox();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.registrylist = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.dataModeList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.entryModeDataList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            // sequenceList
            // 
            this.sequenceList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.sequenceList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.sequenceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sequenceList.FormattingEnabled = true;
            this.sequenceList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.sequenceList.Location = new System.Drawing.Point(0, 0);
            this.sequenceList.Name = "sequenceList";
            this.sequenceList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.sequenceList.ScrollAlwaysVisible = true;
            this.sequenceList.Size = new System.Drawing.Size(249, 134);
            this.sequenceList.Sorted = true;
            this.sequenceList.TabIndex = 1;
            this.sequenceList.SelectedIndexChanged += new System.EventHandler(this.OnSequenceSelect);
            // 
            // label1
            // 
            this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.label1.Location = new System.Drawing.Point(216, 167);
            this.label1.Name = "label1";
            this.label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label1.Size = new System.Drawing.Size(22, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "ID";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "ID";
            // 
            // label2
            // 
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.label2.Location = new System.Drawing.Point(208, 196);
            this.label2.Name = "label2";
            this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(30, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Key";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "Key";
            // 
            // sequenceBox
            // 
            this.sequenceBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.sequenceBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.sequenceBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sequenceBox.DropDownWidth = 220;
            this.sequenceBox.FormattingEnabled = true;
            this.sequenceBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.sequenceBox.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I"});
            this.sequenceBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.sequenceBox.Location = new System.Drawing.Point(244, 192);
            this.sequenceBox.Name = "sequenceBox";
            this.sequenceBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.sequenceBox.Size = new System.Drawing.Size(203, 21);
            this.sequenceBox.TabIndex = 5;
            this.sequenceBox.SelectedIndexChanged += new System.EventHandler(this.OnSequenceChange);
            // 
            // updateButton
            // 
            this.updateButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.updateButton.Enabled = false;
            this.updateButton.Location = new System.Drawing.Point(201, 287);
            this.updateButton.Name = "updateButton";
            this.updateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.updateButton.Size = new System.Drawing.Size(247, 26);
            this.updateButton.TabIndex = 6;
            this.updateButton.Text = "Update Entry";
            this.updateButton.Values.ExtraText = "";
            this.updateButton.Values.Image = null;
            this.updateButton.Values.ImageStates.ImageCheckedNormal = null;
            this.updateButton.Values.ImageStates.ImageCheckedPressed = null;
            this.updateButton.Values.ImageStates.ImageCheckedTracking = null;
            this.updateButton.Values.Text = "Update Entry";
            this.updateButton.Click += new System.EventHandler(this.OnUpdate);
            // 
            // addButton
            // 
            this.addButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.addButton.Enabled = false;
            this.addButton.Location = new System.Drawing.Point(201, 255);
            this.addButton.Name = "addButton";
            this.addButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.addButton.Size = new System.Drawing.Size(119, 26);
            this.addButton.TabIndex = 7;
            this.addButton.Text = "Add";
            this.addButton.Values.ExtraText = "";
            this.addButton.Values.Image = null;
            this.addButton.Values.ImageStates.ImageCheckedNormal = null;
            this.addButton.Values.ImageStates.ImageCheckedPressed = null;
            this.addButton.Values.ImageStates.ImageCheckedTracking = null;
            this.addButton.Values.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.OnAdd);
            // 
            // removeButton
            // 
            this.removeButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.removeButton.Enabled = false;
            this.removeButton.Location = new System.Drawing.Point(326, 255);
            this.removeButton.Name = "removeButton";
            this.removeButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.removeButton.Size = new System.Drawing.Size(121, 26);
            this.removeButton.TabIndex = 9;
            this.removeButton.Text = "Remove";
            this.removeButton.Values.ExtraText = "";
            this.removeButton.Values.Image = null;
            this.removeButton.Values.ImageStates.ImageCheckedNormal = null;
            this.removeButton.Values.ImageStates.ImageCheckedPressed = null;
            this.removeButton.Values.ImageStates.ImageCheckedTracking = null;
            this.removeButton.Values.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.OnRemove);
            // 
            // saveButton
            // 
            this.saveButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.saveButton.Location = new System.Drawing.Point(289, 321);
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.saveButton.Size = new System.Drawing.Size(75, 26);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Save";
            this.saveButton.Values.ExtraText = "";
            this.saveButton.Values.Image = null;
            this.saveButton.Values.ImageStates.ImageCheckedNormal = null;
            this.saveButton.Values.ImageStates.ImageCheckedPressed = null;
            this.saveButton.Values.ImageStates.ImageCheckedTracking = null;
            this.saveButton.Values.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.OnSaveRegistry);
            // 
            // cancelButton
            // 
            this.cancelButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(370, 321);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.cancelButton.Size = new System.Drawing.Size(75, 26);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Values.ExtraText = "";
            this.cancelButton.Values.Image = null;
            this.cancelButton.Values.ImageStates.ImageCheckedNormal = null;
            this.cancelButton.Values.ImageStates.ImageCheckedPressed = null;
            this.cancelButton.Values.ImageStates.ImageCheckedTracking = null;
            this.cancelButton.Values.Text = "Cancel";
            // 
            // newEntryButton
            // 
            this.newEntryButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.newEntryButton.Location = new System.Drawing.Point(12, 321);
            this.newEntryButton.Name = "newEntryButton";
            this.newEntryButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.newEntryButton.Size = new System.Drawing.Size(86, 26);
            this.newEntryButton.TabIndex = 11;
            this.newEntryButton.Text = "New Entry";
            this.newEntryButton.Values.ExtraText = "";
            this.newEntryButton.Values.Image = null;
            this.newEntryButton.Values.ImageStates.ImageCheckedNormal = null;
            this.newEntryButton.Values.ImageStates.ImageCheckedPressed = null;
            this.newEntryButton.Values.ImageStates.ImageCheckedTracking = null;
            this.newEntryButton.Values.Text = "New Entry";
            this.newEntryButton.Click += new System.EventHandler(this.OnNewEntry);
            // 
            // removeEntryButton
            // 
            this.removeEntryButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.removeEntryButton.Enabled = false;
            this.removeEntryButton.Location = new System.Drawing.Point(101, 321);
            this.removeEntryButton.Name = "removeEntryButton";
            this.removeEntryButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.removeEntryButton.Size = new System.Drawing.Size(92, 26);
            this.removeEntryButton.TabIndex = 12;
            this.removeEntryButton.Text = "Remove Entry";
            this.removeEntryButton.Values.ExtraText = "";
            this.removeEntryButton.Values.Image = null;
            this.removeEntryButton.Values.ImageStates.ImageCheckedNormal = null;
            this.removeEntryButton.Values.ImageStates.ImageCheckedPressed = null;
            this.removeEntryButton.Values.ImageStates.ImageCheckedTracking = null;
            this.removeEntryButton.Values.Text = "Remove Entry";
            this.removeEntryButton.Click += new System.EventHandler(this.OnRemoveEntry);
            // 
            // idBox
            // 
            this.idBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.idBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.idBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.idBox.FormattingEnabled = true;
            this.idBox.Location = new System.Drawing.Point(244, 166);
            this.idBox.Name = "idBox";
            this.idBox.Size = new System.Drawing.Size(203, 21);
            this.idBox.TabIndex = 13;
            this.idBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.IDBox_DrawItem);
            this.idBox.SelectedIndexChanged += new System.EventHandler(this.OnSequenceChange);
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
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(197, 5);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.sequenceList);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(251, 155);
            this.kryptonHeaderGroup1.TabIndex = 14;
            this.kryptonHeaderGroup1.Text = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Sequence Pattern";
            this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.kryptonHeaderGroup2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonHeaderGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonHeaderGroup2.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(12, 5);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.registrylist);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(181, 312);
            this.kryptonHeaderGroup2.TabIndex = 15;
            this.kryptonHeaderGroup2.Text = "Heading";
            this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Heading";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Registry Entries";
            this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
            // 
            // registrylist
            // 
            this.registrylist.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.registrylist.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.registrylist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registrylist.FormattingEnabled = true;
            this.registrylist.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.registrylist.Location = new System.Drawing.Point(0, 0);
            this.registrylist.Name = "registrylist";
            this.registrylist.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.registrylist.ScrollAlwaysVisible = true;
            this.registrylist.Size = new System.Drawing.Size(179, 291);
            this.registrylist.Sorted = true;
            this.registrylist.TabIndex = 0;
            this.registrylist.SelectedIndexChanged += new System.EventHandler(this.OnRegistrySelect);
            // 
            // dataModeList
            // 
            this.dataModeList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataModeList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.dataModeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataModeList.DropDownWidth = 84;
            this.dataModeList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.dataModeList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.dataModeList.Location = new System.Drawing.Point(199, 323);
            this.dataModeList.Name = "dataModeList";
            this.dataModeList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.dataModeList.Size = new System.Drawing.Size(84, 21);
            this.dataModeList.TabIndex = 16;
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
            this.entryModeDataList.Location = new System.Drawing.Point(244, 219);
            this.entryModeDataList.Name = "entryModeDataList";
            this.entryModeDataList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.entryModeDataList.Size = new System.Drawing.Size(204, 21);
            this.entryModeDataList.TabIndex = 18;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(195, 222);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel1.TabIndex = 17;
            this.kryptonLabel1.Text = "Mode";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Mode";
            // 
            // RegistryEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 356);
            this.Controls.Add(this.entryModeDataList);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.dataModeList);
            this.Controls.Add(this.kryptonHeaderGroup2);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Controls.Add(this.idBox);
            this.Controls.Add(this.removeEntryButton);
            this.Controls.Add(this.newEntryButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.sequenceBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "RegistryEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StateCommon.Header.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text = "Pattern Registry Editor";
            this.Load += new System.EventHandler(this.RegistryEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Only the controls are built here; the registry and terrains are read later, in the Load
		/// handler.
		/// </summary>
		public RegistryEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Writes entries in the list's display order, which is sorted by text, not in the order
        /// they were loaded or added. The button is disabled while the save runs, so a second click
        /// cannot start another save.
        /// </summary>
        private void OnSaveRegistry(object sender, EventArgs e)
        {
            this.saveButton.Enabled = false;
            // The array is rebuilt at the list's size, so removed entries drop out and an empty
            // list saves zero entries.
            this.reg.Entries = new RegisterEntry[this.registrylist.Items.Count];
            for (int x = 0; x < reg.Entries.Length; x++)
            {
                this.reg.Entries[x] = (RegisterEntry)this.registrylist.Items[x];
            }
            // The cast unboxes the selected enum value, so dataModeList needs a selected item
            // here; Load selects the registry's stored mode.
            this.reg.Data.DataMode = (DataModeType)this.dataModeList.SelectedItem;
            this.reg.Save(Manager.G2DB);
            MessageBox.Show("Registry Entries have been saved.", "Saving...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.saveButton.Enabled = true;
        }

        private void OnRemove(object sender, EventArgs e)
        {
            // This changes only the working pattern list; the selected entry keeps its patterns
            // until Update replaces it.
            int index = this.sequenceList.SelectedIndex;
            if (index >= 0)
            {
                this.sequenceList.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Builds a new entry from the edited pattern list and puts it in place of the selected
        /// one. Nothing changes unless an entry is selected and a mode is chosen.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            int index = this.registrylist.SelectedIndex;
            if (index >= 0 && this.entryModeDataList.SelectedItem != null)
            {
                RegisterEntry entry = new RegisterEntry();

                entry.DataMode = (DataModeType)this.entryModeDataList.SelectedItem;

                // Clearing first means the entry holds exactly the listed patterns, whatever its
                // constructor put in the collection.
                entry.TransitionPatterns.Clear();
                for (int x = 0; x < this.sequenceList.Items.Count; x++)
                {
                    entry.TransitionPatterns.Add((TransitionPattern)this.sequenceList.Items[x]);
                }
                // The pattern list must be filled before this call.
                entry.ToSequence();
                // A new object takes the old one's place, so entries elsewhere that refer to the
                // old object are not changed.
                this.registrylist.Items.RemoveAt(index);
                this.registrylist.Items.Insert(index, entry);
                // Selecting the entry raises SelectedIndexChanged, so OnRegistrySelect reloads
                // sequenceList from the new entry and resets the buttons.
                this.registrylist.SelectedItem = entry;
            }
        }

        private void OnAdd(object sender, EventArgs e)
        {
            // Load sets sequenceBox to its first letter, so SelectedItem holds a string here. For
            // example, key "C" with a terrain whose ID is 5 gives the pattern ('C', 5).
            if (this.idBox.SelectedIndex >= 0)
            {
                // The key is the first char of the selected letter. The ID comes from the chosen
                // terrain.
                TransitionPattern pattern = new TransitionPattern(((string)this.sequenceBox.SelectedItem)[0], ((TerrainMap)this.idBox.SelectedItem).ID);
                // A pattern that Contains finds already in the list is not added again.
                if (!this.sequenceList.Items.Contains(pattern))
                {
                    this.sequenceList.Items.Add(pattern);
                }
            }
        }

        private void OnSequenceSelect(object sender, EventArgs e)
        {
            int index = this.sequenceList.SelectedIndex;
            if (index >= 0)
            {
                TransitionPattern pattern = (TransitionPattern)this.sequenceList.SelectedItem;
                // The terrain's dictionary entry is looked up by the pattern's ID.
                this.idBox.SelectedItem = this.terrains.TerrainDic[pattern.ID];
                this.sequenceBox.SelectedItem = Convert.ToString(pattern.PatternKey);
                this.removeButton.Enabled = true;
            }
        }

        private void OnRegistrySelect(object sender, EventArgs e)
        {
            int index = this.registrylist.SelectedIndex;
            if (index >= 0)
            {
                // The old entry's patterns are dropped without saving, so unsaved edits to the
                // earlier entry are lost unless Update was pressed.
                this.sequenceList.Items.Clear();
                RegisterEntry entry = (RegisterEntry)this.registrylist.SelectedItem;

                // The entry's mode is matched against the enum values bound in Load; no item is
                // selected if the mode is not among them.
                this.entryModeDataList.SelectedItem = entry.DataMode;

                for (int x = 0; x < entry.TransitionPatterns.Count; x++)
                {
                    this.sequenceList.Items.Add(entry.TransitionPatterns[x]);
                }
                // Add and Update are enabled only once an entry is selected, because both work on
                // the selected entry's patterns.
                this.addButton.Enabled = true;
                // The pattern list was just refilled with nothing selected, so Remove stays off
                // until a pattern is picked.
                this.removeButton.Enabled = false;
                this.updateButton.Enabled = true;
                this.removeEntryButton.Enabled = true;
            }
        }

        /// <summary>
        /// Index is -1 when there is no item to draw. Each item draws itself through IColor.
        /// </summary>
        private void IDBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                IColor color = (IColor)this.idBox.Items[e.Index];
                color.DrawGraphicList(e);
            }
        }

        private void RegistryEditor_Load(object sender, EventArgs e)
        {
            Config.UseDefaultStyle(this);
            // The registry and terrains are loaded from Manager.G2DB only if they are not already
            // set.
            if (this.reg == null)
            {
                this.reg = Registry.Load(Manager.G2DB);
            }
            
            if (this.terrains == null)
            {
                this.terrains = Terrains.Load(Manager.G2DB);
            }
            
            // registrylist is sorted, so entries show in text order, and Save writes them in that
            // order.
            for (int x = 0; x < this.reg.Entries.Length; x++)
            {
                this.registrylist.Items.Add(this.reg.Entries[x]);
            }

            if (this.sequenceBox.Items.Count > 0)
            {
                // The designer fills this box with the letters A to I, so OnAdd always has a key
                // to read.
                this.sequenceBox.SelectedIndex = 0;
            }

            for (int x = 0; x < this.terrains.TerrainList.Length; x++)
            {
                // Empty terrains are left out, so they cannot be chosen as a pattern ID.
                if (!this.terrains.TerrainList[x].IsEmpty)
                {
                    this.idBox.Items.Add(this.terrains.TerrainList[x]);
                }
            }

            if (this.idBox.Items.Count > 0)
            {
                this.idBox.SelectedIndex = 0;
            }

            // Both mode boxes list the same DataModeType values; one sets the registry's mode and
            // the other sets the selected entry's mode.
            this.dataModeList.DataSource = Utility.GetEnumList<DataModeType>();
            this.entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();

            // This must come after DataSource is bound, or there is no item to select.
            this.dataModeList.SelectedItem = this.reg.Data.DataMode;
        }

        private void OnNewEntry(object sender, EventArgs e)
        {
            // The new entry is not selected, so the edit buttons stay off until the user selects
            // it.
            this.registrylist.Items.Add(new RegisterEntry());
            // sequenceList still shows the previous entry's patterns, so turning these off stops
            // them being added to or updated into the wrong entry.
            this.removeButton.Enabled = false;
            this.addButton.Enabled = false;
            this.updateButton.Enabled = false;
        }

        private void OnRemoveEntry(object sender, EventArgs e)
        {
            int index = this.registrylist.SelectedIndex;
            if (index >= 0)
            {
                // The entry leaves only the list; the stored registry still holds it until Save
                // rewrites Entries.
                this.registrylist.Items.RemoveAt(index);
            }
            // With no entry selected, the pattern buttons have nothing to act on, so they are
            // turned off until another entry is chosen.
            this.removeButton.Enabled = false;
            this.addButton.Enabled = false;
            this.updateButton.Enabled = false;
        }

        /// <summary>
        /// Edits the selected pattern in place from the ID and Key boxes. It runs only when a
        /// pattern is selected and a terrain is chosen. Removing and re-inserting the item makes
        /// the list re-read its display text; the sorted list puts it at its sorted place, where it
        /// is selected again. Both list changes raise SelectedIndexChanged, so OnSequenceSelect
        /// runs again.
        /// </summary>
        private void OnSequenceChange(object sender, EventArgs e)
        {
            int index = this.sequenceList.SelectedIndex;
            if (index >= 0 && this.idBox.SelectedIndex >= 0)
            {
                TransitionPattern pat = (TransitionPattern)this.sequenceList.SelectedItem;
                // The pattern object itself is changed, so the same object in any entry's
                // TransitionPatterns sees the new ID and key before Update is pressed.
                pat.ID = ((TerrainMap)this.idBox.SelectedItem).ID;
                // The Key box holds single letters (A to I), so the first char is the whole key.
                pat.PatternKey = ((string)this.sequenceBox.SelectedItem)[0];
                this.sequenceList.Items.RemoveAt(index);
                this.sequenceList.Items.Insert(index, pat);
                this.sequenceList.SelectedItem = pat;
            }
        }
	}
}
