/*
 * A Windows Forms editor for sets of tile patterns. Each pattern is a 9- or 21-letter sequence,
 * shown as a 3x3 or 5x5 grid of coloured cells, with a map direction, a static direction and a
 * data mode. The whole set lives in the patterns list, and Filter rebuilds the owner-drawn ListBox
 * from it, sorts it, selects the previous entry again and refreshes the statistics. Selecting an
 * entry copies its letters and colours into the 21 grid buttons. Clicking a button paints it with
 * the colour chosen in terrainListA and rebuilds the sequence text, which Add and Update read
 * back. Load must run before any click or selection, because it builds the buttons array and fills
 * the combo lists.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Genesis
{
	/// <summary>
	/// Form holding the set being edited. The Load handler finishes the setup that
	/// InitializeComponent leaves out: the colour and direction items, the buttons array and the
	/// data mode sources.
	/// </summary>
	public class PatternEditor : BaseForm
	{
		#region Designer Fields

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The twenty-one TransitionButton fields are the grid cells. Load puts them into buttons
		/// in sequence order, and OnPatternButton reads each one's Tag as a number.
		/// </summary>
		private TransitionButton aButton;
		private TransitionButton hButton;
		private TransitionButton gButton;
		private TransitionButton bButton;
		private TransitionButton cButton;
		private TransitionButton iButton;
		private TransitionButton dButton;
		private TransitionButton fButton;
		/// <summary>
		/// Owner-drawn list whose items are Pattern objects. It shows only what the current filter
		/// lets through.
		/// </summary>
		private System.Windows.Forms.ListBox patternList;
		/// <summary>
		/// Colour picker whose items are boxed ints, -1 for Blank and 0 to 8 for defaultColors. Its
		/// choice lands in selectedColor.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox terrainListA;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox patternName;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
		/// <summary>
		/// Read-only holder of the working sequence. Selection and grid clicks write it, and Add
		/// and Update read it after stripping spaces.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox patternSequence;
		private ComponentFactory.Krypton.Toolkit.KryptonButton removePattern;
		private ComponentFactory.Krypton.Toolkit.KryptonButton updatePattern;
		private ComponentFactory.Krypton.Toolkit.KryptonButton addPattern;
		private ComponentFactory.Krypton.Toolkit.KryptonButton openPattern;
		private ComponentFactory.Krypton.Toolkit.KryptonButton savePattern;
		private ComponentFactory.Krypton.Toolkit.KryptonButton clearList;
		private TransitionButton eButton;
		/// <summary>
		/// Filled in Load with every TileDirection of the current workspace, in the same order as
		/// mapDirectionList.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox staticDirectionList;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox mapDirectionList;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
		private ComponentFactory.Krypton.Toolkit.KryptonButton button1;
		private TransitionButton lButton;
		private TransitionButton mButton;
		private TransitionButton kButton;
		private TransitionButton jButton;
		private TransitionButton qButton;
		private TransitionButton pButton;
		private TransitionButton oButton;
		private TransitionButton nButton;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label8;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label7;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label6;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label5;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel patternStatistics;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel label9;
		/// <summary>
		/// Its SelectedIndex picks the case in Filter's switch, so the item order here must match
		/// the case numbers.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox filterBy;
		private ComponentFactory.Krypton.Toolkit.KryptonButton refresh;
		private ComponentFactory.Krypton.Toolkit.KryptonButton massUpdate;
		private TransitionButton uButton;
		private TransitionButton tButton;
		private TransitionButton sButton;
		private TransitionButton rButton;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup5;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup6;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup7;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
		/// <summary>
		/// Data mode of the whole set. Open sets it and Save reads it.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox dataModeList;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup8;
		/// <summary>
		/// Data mode of a single pattern. Add and Update read it, and selection sets it.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox entryModeDataList;

		#endregion

		#region Fields

		/// <summary>
		/// Paint colour for grid clicks: -1 is Blank, 0 to 8 index defaultColors. OnTerrainSelect
		/// and Load set it.
		/// </summary>
		private int selectedColor;
		/// <summary>
		/// Null until Load runs. Index i is cell i of the sequence, so sequence and array must stay
		/// in the same order.
		/// </summary>
		private TransitionButton[] buttons;
		/// <summary>
		/// Set by the constructor and by Open. Save writes the name, the data mode and the patterns
		/// into it.
		/// </summary>
		private Patterns currentSet;
		/// <summary>
		/// Number of patterns the last Filter call left showing. GetStatitics prints it.
		/// </summary>
		private int totalPatterns;
		/// <summary>
		/// Every pattern of the set; the list shows those the filter lets through.
		/// </summary>
		private List<Pattern> patterns = new List<Pattern>();

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in InitializeComponent, so only the base disposal runs
			// here.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Creates and lays out every control and wires the click, selection and draw handlers. The
		/// ISupportInitialize Begin/End and SuspendLayout/ResumeLayout pairs keep the header groups
		/// from laying out half-built.
		/// </summary>
		private void InitializeComponent()
		{
			this.refresh = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.filterBy = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.patternList = new System.Windows.Forms.ListBox();
			this.clearList = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.openPattern = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.savePattern = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.addPattern = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.uButton = new TransitionButton();
			this.tButton = new TransitionButton();
			this.sButton = new TransitionButton();
			this.rButton = new TransitionButton();
			this.label8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.qButton = new TransitionButton();
			this.pButton = new TransitionButton();
			this.oButton = new TransitionButton();
			this.nButton = new TransitionButton();
			this.lButton = new TransitionButton();
			this.mButton = new TransitionButton();
			this.kButton = new TransitionButton();
			this.jButton = new TransitionButton();
			this.eButton = new TransitionButton();
			this.fButton = new TransitionButton();
			this.cButton = new TransitionButton();
			this.aButton = new TransitionButton();
			this.iButton = new TransitionButton();
			this.hButton = new TransitionButton();
			this.dButton = new TransitionButton();
			this.bButton = new TransitionButton();
			this.gButton = new TransitionButton();
			this.terrainListA = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.massUpdate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.removePattern = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.updatePattern = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.patternSequence = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.patternName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.staticDirectionList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.mapDirectionList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.button1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.patternStatistics = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonHeaderGroup7 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.dataModeList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.kryptonHeaderGroup8 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.entryModeDataList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup1.Panel ) ).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup2 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup2.Panel ) ).BeginInit();
			this.kryptonHeaderGroup2.Panel.SuspendLayout();
			this.kryptonHeaderGroup2.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup3 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup3.Panel ) ).BeginInit();
			this.kryptonHeaderGroup3.Panel.SuspendLayout();
			this.kryptonHeaderGroup3.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup4 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup4.Panel ) ).BeginInit();
			this.kryptonHeaderGroup4.Panel.SuspendLayout();
			this.kryptonHeaderGroup4.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup5 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup5.Panel ) ).BeginInit();
			this.kryptonHeaderGroup5.Panel.SuspendLayout();
			this.kryptonHeaderGroup5.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup6 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup6.Panel ) ).BeginInit();
			this.kryptonHeaderGroup6.Panel.SuspendLayout();
			this.kryptonHeaderGroup6.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup7 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup7.Panel ) ).BeginInit();
			this.kryptonHeaderGroup7.Panel.SuspendLayout();
			this.kryptonHeaderGroup7.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup8 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup8.Panel ) ).BeginInit();
			this.kryptonHeaderGroup8.Panel.SuspendLayout();
			this.kryptonHeaderGroup8.SuspendLayout();
			this.SuspendLayout();
			// 
			// refresh
			// 
			this.refresh.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.refresh.Location = new System.Drawing.Point( 176, 429 );
			this.refresh.Name = "refresh";
			this.refresh.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.refresh.Size = new System.Drawing.Size( 65, 26 );
			this.refresh.TabIndex = 3;
			this.refresh.Text = "Refresh";
			this.refresh.Values.ExtraText = "";
			this.refresh.Values.Image = null;
			this.refresh.Values.ImageStates.ImageCheckedNormal = null;
			this.refresh.Values.ImageStates.ImageCheckedPressed = null;
			this.refresh.Values.ImageStates.ImageCheckedTracking = null;
			this.refresh.Values.Text = "Refresh";
			this.refresh.Click += new System.EventHandler( this.refresh_Click );
			// 
			// label9
			// 
			this.label9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label9.Location = new System.Drawing.Point( 3, 410 );
			this.label9.Name = "label9";
			this.label9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label9.Size = new System.Drawing.Size( 54, 20 );
			this.label9.TabIndex = 2;
			this.label9.Text = "Filter By";
			this.label9.Values.ExtraText = "";
			this.label9.Values.Image = null;
			this.label9.Values.Text = "Filter By";
			// 
			// filterBy
			// 
			this.filterBy.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.filterBy.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.filterBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.filterBy.DropDownWidth = 167;
			this.filterBy.FormattingEnabled = true;
			this.filterBy.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.filterBy.Items.AddRange( new object[]
			{
				"None",
				"Map Direction",
				"Static Direction",
				"3x3 Grid",
				"5x5 Grid",
				"Map AND Static Direction",
				"Map OR Static Direction"
			} );
			this.filterBy.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.filterBy.Location = new System.Drawing.Point( 3, 432 );
			this.filterBy.Name = "filterBy";
			this.filterBy.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.filterBy.Size = new System.Drawing.Size( 167, 21 );
			this.filterBy.TabIndex = 1;
			this.filterBy.SelectedIndexChanged += new System.EventHandler( this.filterBy_SelectedIndexChanged );
			// 
			// patternList
			// 
			this.patternList.BackColor = System.Drawing.Color.FromArgb( 238, 243, 250 );
			this.patternList.Dock = System.Windows.Forms.DockStyle.Top;
			this.patternList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.patternList.FormattingEnabled = true;
			this.patternList.ItemHeight = 40;
			this.patternList.Location = new System.Drawing.Point( 0, 0 );
			this.patternList.Name = "patternList";
			this.patternList.ScrollAlwaysVisible = true;
			this.patternList.Size = new System.Drawing.Size( 244, 404 );
			this.patternList.TabIndex = 0;
			this.patternList.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.patternList_DrawItem );
			this.patternList.SelectedIndexChanged += new System.EventHandler( this.patternList_SelectedIndexChanged );
			// 
			// clearList
			// 
			this.clearList.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.clearList.Location = new System.Drawing.Point( 3, 3 );
			this.clearList.Name = "clearList";
			this.clearList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.clearList.Size = new System.Drawing.Size( 125, 26 );
			this.clearList.TabIndex = 4;
			this.clearList.Text = "Clear";
			this.clearList.Values.ExtraText = "";
			this.clearList.Values.Image = null;
			this.clearList.Values.ImageStates.ImageCheckedNormal = null;
			this.clearList.Values.ImageStates.ImageCheckedPressed = null;
			this.clearList.Values.ImageStates.ImageCheckedTracking = null;
			this.clearList.Values.Text = "Clear";
			this.clearList.Click += new System.EventHandler( this.clearList_Click );
			// 
			// openPattern
			// 
			this.openPattern.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.openPattern.Location = new System.Drawing.Point( 141, 2 );
			this.openPattern.Name = "openPattern";
			this.openPattern.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.openPattern.Size = new System.Drawing.Size( 70, 26 );
			this.openPattern.TabIndex = 3;
			this.openPattern.Text = "Open";
			this.openPattern.Values.ExtraText = "";
			this.openPattern.Values.Image = null;
			this.openPattern.Values.ImageStates.ImageCheckedNormal = null;
			this.openPattern.Values.ImageStates.ImageCheckedPressed = null;
			this.openPattern.Values.ImageStates.ImageCheckedTracking = null;
			this.openPattern.Values.Text = "Open";
			this.openPattern.Click += new System.EventHandler( this.openPattern_Click );
			// 
			// savePattern
			// 
			this.savePattern.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.savePattern.Location = new System.Drawing.Point( 141, 31 );
			this.savePattern.Name = "savePattern";
			this.savePattern.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.savePattern.Size = new System.Drawing.Size( 70, 26 );
			this.savePattern.TabIndex = 2;
			this.savePattern.Text = "Save";
			this.savePattern.Values.ExtraText = "";
			this.savePattern.Values.Image = null;
			this.savePattern.Values.ImageStates.ImageCheckedNormal = null;
			this.savePattern.Values.ImageStates.ImageCheckedPressed = null;
			this.savePattern.Values.ImageStates.ImageCheckedTracking = null;
			this.savePattern.Values.Text = "Save";
			this.savePattern.Click += new System.EventHandler( this.savePattern_Click );
			// 
			// addPattern
			// 
			this.addPattern.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.addPattern.Location = new System.Drawing.Point( 5, 96 );
			this.addPattern.Name = "addPattern";
			this.addPattern.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.addPattern.Size = new System.Drawing.Size( 98, 26 );
			this.addPattern.TabIndex = 1;
			this.addPattern.Text = "Add Pattern";
			this.addPattern.Values.ExtraText = "";
			this.addPattern.Values.Image = null;
			this.addPattern.Values.ImageStates.ImageCheckedNormal = null;
			this.addPattern.Values.ImageStates.ImageCheckedPressed = null;
			this.addPattern.Values.ImageStates.ImageCheckedTracking = null;
			this.addPattern.Values.Text = "Add Pattern";
			this.addPattern.Click += new System.EventHandler( this.addPattern_Click );
			// 
			// uButton
			// 
			this.uButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.uButton.ForeColor = System.Drawing.Color.Black;
			this.uButton.Location = new System.Drawing.Point( 61, 140 );
			this.uButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.uButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.uButton.Name = "uButton";
			this.uButton.ShowLetters = true;
			this.uButton.Size = new System.Drawing.Size( 44, 44 );
			this.uButton.TabIndex = 28;
			this.uButton.Tag = "20";
			this.uButton.TileColor = System.Drawing.Color.Transparent;
			this.uButton.TileID = 0;
			this.uButton.UseArt = false;
			this.uButton.UseVisualStyleBackColor = true;
			this.uButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// tButton
			// 
			this.tButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.tButton.ForeColor = System.Drawing.Color.Black;
			this.tButton.Location = new System.Drawing.Point( 39, 118 );
			this.tButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.tButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.tButton.Name = "tButton";
			this.tButton.ShowLetters = true;
			this.tButton.Size = new System.Drawing.Size( 44, 44 );
			this.tButton.TabIndex = 27;
			this.tButton.Tag = "19";
			this.tButton.TileColor = System.Drawing.Color.Transparent;
			this.tButton.TileID = 0;
			this.tButton.UseArt = false;
			this.tButton.UseVisualStyleBackColor = true;
			this.tButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// sButton
			// 
			this.sButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.sButton.ForeColor = System.Drawing.Color.Black;
			this.sButton.Location = new System.Drawing.Point( 17, 96 );
			this.sButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.sButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.sButton.Name = "sButton";
			this.sButton.ShowLetters = true;
			this.sButton.Size = new System.Drawing.Size( 44, 44 );
			this.sButton.TabIndex = 26;
			this.sButton.Tag = "18";
			this.sButton.TileColor = System.Drawing.Color.Transparent;
			this.sButton.TileID = 0;
			this.sButton.UseArt = false;
			this.sButton.UseVisualStyleBackColor = true;
			this.sButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// rButton
			// 
			this.rButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.rButton.ForeColor = System.Drawing.Color.Black;
			this.rButton.Location = new System.Drawing.Point( 105, 140 );
			this.rButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.rButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.rButton.Name = "rButton";
			this.rButton.ShowLetters = true;
			this.rButton.Size = new System.Drawing.Size( 44, 44 );
			this.rButton.TabIndex = 25;
			this.rButton.Tag = "17";
			this.rButton.TileColor = System.Drawing.Color.Transparent;
			this.rButton.TileID = 0;
			this.rButton.UseArt = false;
			this.rButton.UseVisualStyleBackColor = true;
			this.rButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.label8.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label8.Location = new System.Drawing.Point( 169, 159 );
			this.label8.Name = "label8";
			this.label8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label8.Size = new System.Drawing.Size( 17, 20 );
			this.label8.TabIndex = 24;
			this.label8.Text = "E";
			this.label8.Values.ExtraText = "";
			this.label8.Values.Image = null;
			this.label8.Values.Text = "E";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.label7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label7.Location = new System.Drawing.Point( 26, 20 );
			this.label7.Name = "label7";
			this.label7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label7.Size = new System.Drawing.Size( 22, 20 );
			this.label7.TabIndex = 23;
			this.label7.Text = "W";
			this.label7.Values.ExtraText = "";
			this.label7.Values.Image = null;
			this.label7.Values.Text = "W";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.label6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label6.Location = new System.Drawing.Point( 26, 157 );
			this.label6.Name = "label6";
			this.label6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label6.Size = new System.Drawing.Size( 17, 20 );
			this.label6.TabIndex = 22;
			this.label6.Text = "S";
			this.label6.Values.ExtraText = "";
			this.label6.Values.Image = null;
			this.label6.Values.Text = "S";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.label5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label5.Location = new System.Drawing.Point( 167, 18 );
			this.label5.Name = "label5";
			this.label5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label5.Size = new System.Drawing.Size( 20, 20 );
			this.label5.TabIndex = 21;
			this.label5.Text = "N";
			this.label5.Values.ExtraText = "";
			this.label5.Values.Image = null;
			this.label5.Values.Text = "N";
			// 
			// qButton
			// 
			this.qButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.qButton.ForeColor = System.Drawing.Color.Black;
			this.qButton.Location = new System.Drawing.Point( 17, 52 );
			this.qButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.qButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.qButton.Name = "qButton";
			this.qButton.ShowLetters = true;
			this.qButton.Size = new System.Drawing.Size( 44, 44 );
			this.qButton.TabIndex = 20;
			this.qButton.Tag = "16";
			this.qButton.TileColor = System.Drawing.Color.Transparent;
			this.qButton.TileID = 0;
			this.qButton.UseArt = false;
			this.qButton.UseVisualStyleBackColor = true;
			this.qButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// pButton
			// 
			this.pButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.pButton.ForeColor = System.Drawing.Color.Black;
			this.pButton.Location = new System.Drawing.Point( 127, 118 );
			this.pButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.pButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.pButton.Name = "pButton";
			this.pButton.ShowLetters = true;
			this.pButton.Size = new System.Drawing.Size( 44, 44 );
			this.pButton.TabIndex = 19;
			this.pButton.Tag = "15";
			this.pButton.TileColor = System.Drawing.Color.Transparent;
			this.pButton.TileID = 0;
			this.pButton.UseArt = false;
			this.pButton.UseVisualStyleBackColor = true;
			this.pButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// oButton
			// 
			this.oButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.oButton.ForeColor = System.Drawing.Color.Black;
			this.oButton.Location = new System.Drawing.Point( 39, 30 );
			this.oButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.oButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.oButton.Name = "oButton";
			this.oButton.ShowLetters = true;
			this.oButton.Size = new System.Drawing.Size( 44, 44 );
			this.oButton.TabIndex = 18;
			this.oButton.Tag = "14";
			this.oButton.TileColor = System.Drawing.Color.Transparent;
			this.oButton.TileID = 0;
			this.oButton.UseArt = false;
			this.oButton.UseVisualStyleBackColor = true;
			this.oButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// nButton
			// 
			this.nButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.nButton.ForeColor = System.Drawing.Color.Black;
			this.nButton.Location = new System.Drawing.Point( 149, 96 );
			this.nButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.nButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.nButton.Name = "nButton";
			this.nButton.ShowLetters = true;
			this.nButton.Size = new System.Drawing.Size( 44, 44 );
			this.nButton.TabIndex = 17;
			this.nButton.Tag = "13";
			this.nButton.TileColor = System.Drawing.Color.Transparent;
			this.nButton.TileID = 0;
			this.nButton.UseArt = false;
			this.nButton.UseVisualStyleBackColor = true;
			this.nButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// lButton
			// 
			this.lButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.lButton.ForeColor = System.Drawing.Color.Black;
			this.lButton.Location = new System.Drawing.Point( 149, 52 );
			this.lButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.lButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.lButton.Name = "lButton";
			this.lButton.ShowLetters = true;
			this.lButton.Size = new System.Drawing.Size( 44, 44 );
			this.lButton.TabIndex = 16;
			this.lButton.Tag = "11";
			this.lButton.TileColor = System.Drawing.Color.Transparent;
			this.lButton.TileID = 0;
			this.lButton.UseArt = false;
			this.lButton.UseVisualStyleBackColor = true;
			this.lButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// mButton
			// 
			this.mButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.mButton.ForeColor = System.Drawing.Color.Black;
			this.mButton.Location = new System.Drawing.Point( 61, 8 );
			this.mButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.mButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.mButton.Name = "mButton";
			this.mButton.ShowLetters = true;
			this.mButton.Size = new System.Drawing.Size( 44, 44 );
			this.mButton.TabIndex = 15;
			this.mButton.Tag = "12";
			this.mButton.TileColor = System.Drawing.Color.Transparent;
			this.mButton.TileID = 0;
			this.mButton.UseArt = false;
			this.mButton.UseVisualStyleBackColor = true;
			this.mButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// kButton
			// 
			this.kButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.kButton.ForeColor = System.Drawing.Color.Black;
			this.kButton.Location = new System.Drawing.Point( 127, 30 );
			this.kButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.kButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.kButton.Name = "kButton";
			this.kButton.ShowLetters = true;
			this.kButton.Size = new System.Drawing.Size( 44, 44 );
			this.kButton.TabIndex = 14;
			this.kButton.Tag = "10";
			this.kButton.TileColor = System.Drawing.Color.Transparent;
			this.kButton.TileID = 0;
			this.kButton.UseArt = false;
			this.kButton.UseVisualStyleBackColor = true;
			this.kButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// jButton
			// 
			this.jButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.jButton.ForeColor = System.Drawing.Color.Black;
			this.jButton.Location = new System.Drawing.Point( 105, 8 );
			this.jButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.jButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.jButton.Name = "jButton";
			this.jButton.ShowLetters = true;
			this.jButton.Size = new System.Drawing.Size( 44, 44 );
			this.jButton.TabIndex = 13;
			this.jButton.Tag = "9";
			this.jButton.TileColor = System.Drawing.Color.Transparent;
			this.jButton.TileID = 0;
			this.jButton.UseArt = false;
			this.jButton.UseVisualStyleBackColor = true;
			this.jButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// eButton
			// 
			this.eButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.eButton.ForeColor = System.Drawing.Color.Black;
			this.eButton.Location = new System.Drawing.Point( 83, 74 );
			this.eButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.eButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.eButton.Name = "eButton";
			this.eButton.ShowLetters = true;
			this.eButton.Size = new System.Drawing.Size( 44, 44 );
			this.eButton.TabIndex = 12;
			this.eButton.Tag = "1";
			this.eButton.Text = "A";
			this.eButton.TileColor = System.Drawing.Color.Green;
			this.eButton.TileID = 0;
			this.eButton.UseArt = false;
			this.eButton.UseVisualStyleBackColor = true;
			this.eButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// fButton
			// 
			this.fButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.fButton.ForeColor = System.Drawing.Color.Black;
			this.fButton.Location = new System.Drawing.Point( 105, 96 );
			this.fButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.fButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.fButton.Name = "fButton";
			this.fButton.ShowLetters = true;
			this.fButton.Size = new System.Drawing.Size( 44, 44 );
			this.fButton.TabIndex = 9;
			this.fButton.Tag = "5";
			this.fButton.Text = "A";
			this.fButton.TileColor = System.Drawing.Color.Green;
			this.fButton.TileID = 0;
			this.fButton.UseArt = false;
			this.fButton.UseVisualStyleBackColor = true;
			this.fButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// cButton
			// 
			this.cButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.cButton.ForeColor = System.Drawing.Color.Black;
			this.cButton.Location = new System.Drawing.Point( 127, 74 );
			this.cButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.cButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.cButton.Name = "cButton";
			this.cButton.ShowLetters = true;
			this.cButton.Size = new System.Drawing.Size( 44, 44 );
			this.cButton.TabIndex = 8;
			this.cButton.Tag = "2";
			this.cButton.Text = "A";
			this.cButton.TileColor = System.Drawing.Color.Green;
			this.cButton.TileID = 0;
			this.cButton.UseArt = false;
			this.cButton.UseVisualStyleBackColor = true;
			this.cButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// aButton
			// 
			this.aButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.aButton.ForeColor = System.Drawing.Color.Black;
			this.aButton.Location = new System.Drawing.Point( 83, 30 );
			this.aButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.aButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.aButton.Name = "aButton";
			this.aButton.ShowLetters = true;
			this.aButton.Size = new System.Drawing.Size( 44, 44 );
			this.aButton.TabIndex = 1;
			this.aButton.Tag = "0";
			this.aButton.Text = "A";
			this.aButton.TileColor = System.Drawing.Color.Green;
			this.aButton.TileID = 0;
			this.aButton.UseArt = false;
			this.aButton.UseVisualStyleBackColor = true;
			this.aButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// iButton
			// 
			this.iButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.iButton.ForeColor = System.Drawing.Color.Black;
			this.iButton.Location = new System.Drawing.Point( 83, 118 );
			this.iButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.iButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.iButton.Name = "iButton";
			this.iButton.ShowLetters = true;
			this.iButton.Size = new System.Drawing.Size( 44, 44 );
			this.iButton.TabIndex = 7;
			this.iButton.Tag = "8";
			this.iButton.Text = "A";
			this.iButton.TileColor = System.Drawing.Color.Green;
			this.iButton.TileID = 0;
			this.iButton.UseArt = false;
			this.iButton.UseVisualStyleBackColor = true;
			this.iButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// hButton
			// 
			this.hButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.hButton.ForeColor = System.Drawing.Color.Black;
			this.hButton.Location = new System.Drawing.Point( 61, 96 );
			this.hButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.hButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.hButton.Name = "hButton";
			this.hButton.ShowLetters = true;
			this.hButton.Size = new System.Drawing.Size( 44, 44 );
			this.hButton.TabIndex = 2;
			this.hButton.Tag = "7";
			this.hButton.Text = "A";
			this.hButton.TileColor = System.Drawing.Color.Green;
			this.hButton.TileID = 0;
			this.hButton.UseArt = false;
			this.hButton.UseVisualStyleBackColor = true;
			this.hButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// dButton
			// 
			this.dButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.dButton.ForeColor = System.Drawing.Color.Black;
			this.dButton.Location = new System.Drawing.Point( 61, 52 );
			this.dButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.dButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.dButton.Name = "dButton";
			this.dButton.ShowLetters = true;
			this.dButton.Size = new System.Drawing.Size( 44, 44 );
			this.dButton.TabIndex = 6;
			this.dButton.Tag = "3";
			this.dButton.Text = "A";
			this.dButton.TileColor = System.Drawing.Color.Green;
			this.dButton.TileID = 0;
			this.dButton.UseArt = false;
			this.dButton.UseVisualStyleBackColor = true;
			this.dButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// bButton
			// 
			this.bButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.bButton.ForeColor = System.Drawing.Color.Black;
			this.bButton.Location = new System.Drawing.Point( 105, 52 );
			this.bButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.bButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.bButton.Name = "bButton";
			this.bButton.ShowLetters = true;
			this.bButton.Size = new System.Drawing.Size( 44, 44 );
			this.bButton.TabIndex = 3;
			this.bButton.Tag = "1";
			this.bButton.Text = "A";
			this.bButton.TileColor = System.Drawing.Color.Green;
			this.bButton.TileID = 0;
			this.bButton.UseArt = false;
			this.bButton.UseVisualStyleBackColor = true;
			this.bButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// gButton
			// 
			this.gButton.Font = new System.Drawing.Font( "Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (byte)( 0 ) ) );
			this.gButton.ForeColor = System.Drawing.Color.Black;
			this.gButton.Location = new System.Drawing.Point( 39, 74 );
			this.gButton.MaximumSize = new System.Drawing.Size( 44, 44 );
			this.gButton.MinimumSize = new System.Drawing.Size( 44, 44 );
			this.gButton.Name = "gButton";
			this.gButton.ShowLetters = true;
			this.gButton.Size = new System.Drawing.Size( 44, 44 );
			this.gButton.TabIndex = 4;
			this.gButton.Tag = "6";
			this.gButton.Text = "A";
			this.gButton.TileColor = System.Drawing.Color.Green;
			this.gButton.TileID = 0;
			this.gButton.UseArt = false;
			this.gButton.UseVisualStyleBackColor = true;
			this.gButton.Click += new System.EventHandler( this.OnPatternButton );
			// 
			// terrainListA
			// 
			this.terrainListA.BackColor = System.Drawing.Color.FromArgb( 238, 243, 250 );
			this.terrainListA.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.terrainListA.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.terrainListA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.terrainListA.DropDownWidth = 128;
			this.terrainListA.FormattingEnabled = true;
			this.terrainListA.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.terrainListA.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.terrainListA.Location = new System.Drawing.Point( 3, 3 );
			this.terrainListA.Name = "terrainListA";
			this.terrainListA.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.terrainListA.Size = new System.Drawing.Size( 128, 21 );
			this.terrainListA.TabIndex = 4;
			this.terrainListA.Tag = "1";
			this.terrainListA.SelectedIndexChanged += new System.EventHandler( this.OnTerrainSelect );
			// 
			// massUpdate
			// 
			this.massUpdate.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.massUpdate.Enabled = false;
			this.massUpdate.Location = new System.Drawing.Point( 109, 126 );
			this.massUpdate.Name = "massUpdate";
			this.massUpdate.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.massUpdate.Size = new System.Drawing.Size( 101, 26 );
			this.massUpdate.TabIndex = 6;
			this.massUpdate.Text = "Mass Update";
			this.massUpdate.Values.ExtraText = "";
			this.massUpdate.Values.Image = null;
			this.massUpdate.Values.ImageStates.ImageCheckedNormal = null;
			this.massUpdate.Values.ImageStates.ImageCheckedPressed = null;
			this.massUpdate.Values.ImageStates.ImageCheckedTracking = null;
			this.massUpdate.Values.Text = "Mass Update";
			this.massUpdate.Visible = false;
			this.massUpdate.Click += new System.EventHandler( this.massUpdate_Click );
			// 
			// removePattern
			// 
			this.removePattern.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.removePattern.Enabled = false;
			this.removePattern.Location = new System.Drawing.Point( 109, 96 );
			this.removePattern.Name = "removePattern";
			this.removePattern.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.removePattern.Size = new System.Drawing.Size( 100, 26 );
			this.removePattern.TabIndex = 5;
			this.removePattern.Text = "Remove Pattern";
			this.removePattern.Values.ExtraText = "";
			this.removePattern.Values.Image = null;
			this.removePattern.Values.ImageStates.ImageCheckedNormal = null;
			this.removePattern.Values.ImageStates.ImageCheckedPressed = null;
			this.removePattern.Values.ImageStates.ImageCheckedTracking = null;
			this.removePattern.Values.Text = "Remove Pattern";
			this.removePattern.Click += new System.EventHandler( this.removePattern_Click );
			// 
			// updatePattern
			// 
			this.updatePattern.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.updatePattern.Enabled = false;
			this.updatePattern.Location = new System.Drawing.Point( 5, 126 );
			this.updatePattern.Name = "updatePattern";
			this.updatePattern.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.updatePattern.Size = new System.Drawing.Size( 98, 26 );
			this.updatePattern.TabIndex = 4;
			this.updatePattern.Text = "Update Pattern";
			this.updatePattern.Values.ExtraText = "";
			this.updatePattern.Values.Image = null;
			this.updatePattern.Values.ImageStates.ImageCheckedNormal = null;
			this.updatePattern.Values.ImageStates.ImageCheckedPressed = null;
			this.updatePattern.Values.ImageStates.ImageCheckedTracking = null;
			this.updatePattern.Values.Text = "Update Pattern";
			this.updatePattern.Click += new System.EventHandler( this.updatePattern_Click );
			// 
			// label2
			// 
			this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label2.Location = new System.Drawing.Point( 3, 48 );
			this.label2.Name = "label2";
			this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label2.Size = new System.Drawing.Size( 106, 20 );
			this.label2.TabIndex = 3;
			this.label2.Text = "Pattern Sequence";
			this.label2.Values.ExtraText = "";
			this.label2.Values.Image = null;
			this.label2.Values.Text = "Pattern Sequence";
			// 
			// patternSequence
			// 
			this.patternSequence.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.patternSequence.Location = new System.Drawing.Point( 6, 70 );
			this.patternSequence.Name = "patternSequence";
			this.patternSequence.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.patternSequence.ReadOnly = true;
			this.patternSequence.Size = new System.Drawing.Size( 201, 20 );
			this.patternSequence.TabIndex = 2;
			this.patternSequence.Text = "AAA AAA AAA";
			this.patternSequence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// patternName
			// 
			this.patternName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.patternName.Location = new System.Drawing.Point( 6, 26 );
			this.patternName.Name = "patternName";
			this.patternName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.patternName.Size = new System.Drawing.Size( 201, 20 );
			this.patternName.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label1.Location = new System.Drawing.Point( 3, 4 );
			this.label1.Name = "label1";
			this.label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label1.Size = new System.Drawing.Size( 43, 20 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Name";
			this.label1.Values.ExtraText = "";
			this.label1.Values.Image = null;
			this.label1.Values.Text = "Name";
			// 
			// staticDirectionList
			// 
			this.staticDirectionList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.staticDirectionList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.staticDirectionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.staticDirectionList.DropDownWidth = 126;
			this.staticDirectionList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.staticDirectionList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.staticDirectionList.Location = new System.Drawing.Point( 5, 67 );
			this.staticDirectionList.Name = "staticDirectionList";
			this.staticDirectionList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.staticDirectionList.Size = new System.Drawing.Size( 126, 21 );
			this.staticDirectionList.TabIndex = 3;
			// 
			// mapDirectionList
			// 
			this.mapDirectionList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.mapDirectionList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.mapDirectionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mapDirectionList.DropDownWidth = 126;
			this.mapDirectionList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.mapDirectionList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.mapDirectionList.Location = new System.Drawing.Point( 5, 23 );
			this.mapDirectionList.Name = "mapDirectionList";
			this.mapDirectionList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.mapDirectionList.Size = new System.Drawing.Size( 126, 21 );
			this.mapDirectionList.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label4.Location = new System.Drawing.Point( 5, 51 );
			this.label4.Name = "label4";
			this.label4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label4.Size = new System.Drawing.Size( 40, 20 );
			this.label4.TabIndex = 1;
			this.label4.Text = "Static";
			this.label4.Values.ExtraText = "";
			this.label4.Values.Image = null;
			this.label4.Values.Text = "Static";
			// 
			// label3
			// 
			this.label3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.label3.Location = new System.Drawing.Point( 5, 7 );
			this.label3.Name = "label3";
			this.label3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label3.Size = new System.Drawing.Size( 35, 20 );
			this.label3.TabIndex = 0;
			this.label3.Text = "Map";
			this.label3.Values.ExtraText = "";
			this.label3.Values.Image = null;
			this.label3.Values.Text = "Map";
			// 
			// button1
			// 
			this.button1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point( 475, 444 );
			this.button1.Name = "button1";
			this.button1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.button1.Size = new System.Drawing.Size( 136, 40 );
			this.button1.TabIndex = 14;
			this.button1.Text = "Close";
			this.button1.Values.ExtraText = "";
			this.button1.Values.Image = null;
			this.button1.Values.ImageStates.ImageCheckedNormal = null;
			this.button1.Values.ImageStates.ImageCheckedPressed = null;
			this.button1.Values.ImageStates.ImageCheckedTracking = null;
			this.button1.Values.Text = "Close";
			// 
			// patternStatistics
			// 
			this.patternStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.patternStatistics.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.patternStatistics.Location = new System.Drawing.Point( 0, 0 );
			this.patternStatistics.Name = "patternStatistics";
			this.patternStatistics.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.patternStatistics.Size = new System.Drawing.Size( 134, 198 );
			this.patternStatistics.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.patternStatistics.TabIndex = 0;
			this.patternStatistics.Values.ExtraText = "";
			this.patternStatistics.Values.Image = null;
			this.patternStatistics.Values.Text = "";
			// 
			// kryptonHeaderGroup1
			// 
			this.kryptonHeaderGroup1.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup1.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup1.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup1.Location = new System.Drawing.Point( 254, 404 );
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			this.kryptonHeaderGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup1.Panel
			// 
			this.kryptonHeaderGroup1.Panel.Controls.Add( this.dataModeList );
			this.kryptonHeaderGroup1.Panel.Controls.Add( this.savePattern );
			this.kryptonHeaderGroup1.Panel.Controls.Add( this.clearList );
			this.kryptonHeaderGroup1.Panel.Controls.Add( this.openPattern );
			this.kryptonHeaderGroup1.Size = new System.Drawing.Size( 216, 80 );
			this.kryptonHeaderGroup1.TabIndex = 15;
			this.kryptonHeaderGroup1.Text = "Heading";
			this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup1.ValuesSecondary.Heading = "File Control";
			this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
			// 
			// kryptonHeaderGroup2
			// 
			this.kryptonHeaderGroup2.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup2.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup2.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup2.Location = new System.Drawing.Point( 6, 2 );
			this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
			this.kryptonHeaderGroup2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup2.Panel
			// 
			this.kryptonHeaderGroup2.Panel.Controls.Add( this.refresh );
			this.kryptonHeaderGroup2.Panel.Controls.Add( this.patternList );
			this.kryptonHeaderGroup2.Panel.Controls.Add( this.label9 );
			this.kryptonHeaderGroup2.Panel.Controls.Add( this.filterBy );
			this.kryptonHeaderGroup2.Size = new System.Drawing.Size( 246, 482 );
			this.kryptonHeaderGroup2.TabIndex = 16;
			this.kryptonHeaderGroup2.Text = "Heading";
			this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Patterns";
			this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
			// 
			// kryptonHeaderGroup3
			// 
			this.kryptonHeaderGroup3.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup3.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup3.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup3.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup3.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup3.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup3.Location = new System.Drawing.Point( 255, 2 );
			this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
			this.kryptonHeaderGroup3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup3.Panel
			// 
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.massUpdate );
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.removePattern );
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.label1 );
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.updatePattern );
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.patternName );
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.addPattern );
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.patternSequence );
			this.kryptonHeaderGroup3.Panel.Controls.Add( this.label2 );
			this.kryptonHeaderGroup3.Size = new System.Drawing.Size( 214, 179 );
			this.kryptonHeaderGroup3.TabIndex = 17;
			this.kryptonHeaderGroup3.Text = "Heading";
			this.kryptonHeaderGroup3.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup3.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup3.ValuesSecondary.Heading = "Pattern Information";
			this.kryptonHeaderGroup3.ValuesSecondary.Image = null;
			// 
			// kryptonHeaderGroup4
			// 
			this.kryptonHeaderGroup4.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup4.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup4.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup4.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup4.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup4.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup4.Location = new System.Drawing.Point( 475, 274 );
			this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
			this.kryptonHeaderGroup4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup4.Panel
			// 
			this.kryptonHeaderGroup4.Panel.Controls.Add( this.terrainListA );
			this.kryptonHeaderGroup4.Size = new System.Drawing.Size( 136, 47 );
			this.kryptonHeaderGroup4.TabIndex = 18;
			this.kryptonHeaderGroup4.Text = "Heading";
			this.kryptonHeaderGroup4.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup4.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup4.ValuesSecondary.Heading = "Pattern Types";
			this.kryptonHeaderGroup4.ValuesSecondary.Image = null;
			// 
			// kryptonHeaderGroup5
			// 
			this.kryptonHeaderGroup5.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup5.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup5.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup5.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup5.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup5.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup5.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup5.Location = new System.Drawing.Point( 475, 2 );
			this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
			this.kryptonHeaderGroup5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup5.Panel
			// 
			this.kryptonHeaderGroup5.Panel.Controls.Add( this.patternStatistics );
			this.kryptonHeaderGroup5.Size = new System.Drawing.Size( 136, 219 );
			this.kryptonHeaderGroup5.TabIndex = 19;
			this.kryptonHeaderGroup5.Text = "Heading";
			this.kryptonHeaderGroup5.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup5.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup5.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup5.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup5.ValuesSecondary.Heading = "Pattern Statistics";
			this.kryptonHeaderGroup5.ValuesSecondary.Image = null;
			// 
			// kryptonHeaderGroup6
			// 
			this.kryptonHeaderGroup6.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup6.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup6.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup6.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup6.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup6.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup6.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup6.Location = new System.Drawing.Point( 475, 325 );
			this.kryptonHeaderGroup6.Name = "kryptonHeaderGroup6";
			this.kryptonHeaderGroup6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup6.Panel
			// 
			this.kryptonHeaderGroup6.Panel.Controls.Add( this.staticDirectionList );
			this.kryptonHeaderGroup6.Panel.Controls.Add( this.mapDirectionList );
			this.kryptonHeaderGroup6.Panel.Controls.Add( this.label3 );
			this.kryptonHeaderGroup6.Panel.Controls.Add( this.label4 );
			this.kryptonHeaderGroup6.Size = new System.Drawing.Size( 136, 113 );
			this.kryptonHeaderGroup6.TabIndex = 20;
			this.kryptonHeaderGroup6.Text = "Heading";
			this.kryptonHeaderGroup6.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup6.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup6.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup6.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup6.ValuesSecondary.Heading = "Pattern Direction";
			this.kryptonHeaderGroup6.ValuesSecondary.Image = null;
			// 
			// kryptonHeaderGroup7
			// 
			this.kryptonHeaderGroup7.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup7.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup7.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup7.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup7.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup7.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup7.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup7.Location = new System.Drawing.Point( 255, 187 );
			this.kryptonHeaderGroup7.Name = "kryptonHeaderGroup7";
			this.kryptonHeaderGroup7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup7.Panel
			// 
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.uButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.label7 );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.tButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.gButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.sButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.bButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.rButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.dButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.label8 );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.hButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.iButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.label6 );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.aButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.label5 );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.cButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.qButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.fButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.pButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.eButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.oButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.jButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.nButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.kButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.lButton );
			this.kryptonHeaderGroup7.Panel.Controls.Add( this.mButton );
			this.kryptonHeaderGroup7.Size = new System.Drawing.Size( 215, 211 );
			this.kryptonHeaderGroup7.TabIndex = 21;
			this.kryptonHeaderGroup7.Text = "Heading";
			this.kryptonHeaderGroup7.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup7.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup7.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup7.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup7.ValuesSecondary.Heading = "Pattern Control";
			this.kryptonHeaderGroup7.ValuesSecondary.Image = null;
			// 
			// kryptonComboBox1
			// 
			this.kryptonComboBox1.BackColor = System.Drawing.Color.FromArgb( 238, 243, 250 );
			this.kryptonComboBox1.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonComboBox1.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.kryptonComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.kryptonComboBox1.DropDownWidth = 128;
			this.kryptonComboBox1.FormattingEnabled = true;
			this.kryptonComboBox1.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.kryptonComboBox1.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.kryptonComboBox1.Location = new System.Drawing.Point( 3, 3 );
			this.kryptonComboBox1.Name = "kryptonComboBox1";
			this.kryptonComboBox1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonComboBox1.Size = new System.Drawing.Size( 128, 21 );
			this.kryptonComboBox1.TabIndex = 4;
			this.kryptonComboBox1.Tag = "1";
			// 
			// dataModeList
			// 
			this.dataModeList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataModeList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.dataModeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dataModeList.DropDownWidth = 84;
			this.dataModeList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.dataModeList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.dataModeList.Location = new System.Drawing.Point( 4, 33 );
			this.dataModeList.Name = "dataModeList";
			this.dataModeList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.dataModeList.Size = new System.Drawing.Size( 124, 21 );
			this.dataModeList.TabIndex = 17;
			// 
			// kryptonHeaderGroup8
			// 
			this.kryptonHeaderGroup8.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
			this.kryptonHeaderGroup8.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.kryptonHeaderGroup8.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonHeaderGroup8.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.kryptonHeaderGroup8.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup8.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeaderGroup8.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup8.Location = new System.Drawing.Point( 475, 224 );
			this.kryptonHeaderGroup8.Name = "kryptonHeaderGroup8";
			this.kryptonHeaderGroup8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// kryptonHeaderGroup8.Panel
			// 
			this.kryptonHeaderGroup8.Panel.Controls.Add( this.entryModeDataList );
			this.kryptonHeaderGroup8.Size = new System.Drawing.Size( 136, 47 );
			this.kryptonHeaderGroup8.TabIndex = 22;
			this.kryptonHeaderGroup8.Text = "Heading";
			this.kryptonHeaderGroup8.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup8.ValuesPrimary.Heading = "Heading";
			this.kryptonHeaderGroup8.ValuesPrimary.Image = null;
			this.kryptonHeaderGroup8.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup8.ValuesSecondary.Heading = "Pattern Mode";
			this.kryptonHeaderGroup8.ValuesSecondary.Image = null;
			// 
			// entryModeDataList
			// 
			this.entryModeDataList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.entryModeDataList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.entryModeDataList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.entryModeDataList.DropDownWidth = 220;
			this.entryModeDataList.FormattingEnabled = true;
			this.entryModeDataList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.entryModeDataList.Items.AddRange( new object[]
			{
				"A",
				"B",
				"C",
				"D",
				"E",
				"F",
				"G",
				"H",
				"I"
			} );
			this.entryModeDataList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.entryModeDataList.Location = new System.Drawing.Point( 3, 3 );
			this.entryModeDataList.Name = "entryModeDataList";
			this.entryModeDataList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.entryModeDataList.Size = new System.Drawing.Size( 128, 21 );
			this.entryModeDataList.TabIndex = 21;
			// 
			// PatternEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 623, 489 );
			this.Controls.Add( this.button1 );
			this.Controls.Add( this.kryptonHeaderGroup8 );
			this.Controls.Add( this.kryptonHeaderGroup7 );
			this.Controls.Add( this.kryptonHeaderGroup6 );
			this.Controls.Add( this.kryptonHeaderGroup5 );
			this.Controls.Add( this.kryptonHeaderGroup4 );
			this.Controls.Add( this.kryptonHeaderGroup3 );
			this.Controls.Add( this.kryptonHeaderGroup2 );
			this.Controls.Add( this.kryptonHeaderGroup1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "PatternEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.StateCommon.Header.Content.LongText.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.StateCommon.Header.Content.ShortText.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Text = "Pattern Editor";
			this.Load += new System.EventHandler( this.PatternEditor_Load );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup1.Panel ) ).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup1 ) ).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup2.Panel ) ).EndInit();
			this.kryptonHeaderGroup2.Panel.ResumeLayout( false );
			this.kryptonHeaderGroup2.Panel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup2 ) ).EndInit();
			this.kryptonHeaderGroup2.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup3.Panel ) ).EndInit();
			this.kryptonHeaderGroup3.Panel.ResumeLayout( false );
			this.kryptonHeaderGroup3.Panel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup3 ) ).EndInit();
			this.kryptonHeaderGroup3.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup4.Panel ) ).EndInit();
			this.kryptonHeaderGroup4.Panel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup4 ) ).EndInit();
			this.kryptonHeaderGroup4.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup5.Panel ) ).EndInit();
			this.kryptonHeaderGroup5.Panel.ResumeLayout( false );
			this.kryptonHeaderGroup5.Panel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup5 ) ).EndInit();
			this.kryptonHeaderGroup5.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup6.Panel ) ).EndInit();
			this.kryptonHeaderGroup6.Panel.ResumeLayout( false );
			this.kryptonHeaderGroup6.Panel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup6 ) ).EndInit();
			this.kryptonHeaderGroup6.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup7.Panel ) ).EndInit();
			this.kryptonHeaderGroup7.Panel.ResumeLayout( false );
			this.kryptonHeaderGroup7.Panel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup7 ) ).EndInit();
			this.kryptonHeaderGroup7.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup8.Panel ) ).EndInit();
			this.kryptonHeaderGroup8.Panel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.kryptonHeaderGroup8 ) ).EndInit();
			this.kryptonHeaderGroup8.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		//list of default colors
		private readonly Color[] defaultColors =
		{
			Color.Green,
			Color.Gold,
			Color.FromArgb( 120, 110, 90 ),
			Color.FromArgb( 0, 0, 150 ),
			Color.FromArgb( 0, 75, 75 ),
			Color.FromArgb( 0, 110, 90 ),
			Color.White,
			Color.Red,
			Color.FromArgb( 50, 65, 75 ),
		};

		/// <summary>
		/// Constructor
		/// </summary>
		public PatternEditor()
		{
			// Must come first, because every control field is null until this runs.
			InitializeComponent();



			// Created up front so saving and filtering have a set before any is opened.
			currentSet = new Patterns();
		}

		/// <summary>
		/// Handle the draw event of a pattern item
		/// </summary>
		private void patternList_DrawItem( object sender, DrawItemEventArgs e )
		{
			// The ListBox can ask to draw index -1, for example when the list is empty, and
			// nothing is drawn then.
			if ( e.Index >= 0 )
			{
				Pattern pat = (Pattern)patternList.Items[e.Index];

				// letters keeps the distinct letters in the order they are first seen. cells keeps
				// one entry per sequence position.
				List<string> letters = new List<string>();
				List<string> cells = new List<string>();

				// Letters are renumbered by first appearance, starting with the middle cell (index
				// 4), so the middle always draws in defaultColors[0]. Example: "BBABBBAAB" gives
				// B=0 (Green) and A=1 (Gold). A sequence with more than nine distinct letters
				// would index past defaultColors.
				letters.Add( pat.Sequence[4].ToString() );
				for ( int i = 0; i < pat.Sequence.Length; i++ )
				{
					string letter = Convert.ToString( pat.Sequence[i] );
					if ( !letters.Contains( letter ) )
						letters.Add( letter );

					//keep track of all letter
					cells.Add( letter );
				}

				// Each cell's letter is replaced by the position of that letter in letters, as a
				// string, ready to index defaultColors.
				for ( int i = 0; i < letters.Count; i++ )
					for ( int j = 0; j < cells.Count; j++ )
					{
						if ( letters[i].Equals( cells[j] ) )
							cells[j] = i.ToString();
					}

				e.DrawBackground();
				// 21 slots cover the longest (5x5) sequence.
				Color[] colors = new Color[21];
				// Entries past the sequence length stay at the default Color value.
				for ( int i = 0; i < cells.Count; i++ )
					colors[i] = defaultColors[Convert.ToInt32( cells[i] )];

				// Hands the per-cell colours to Pattern's own list drawing, between the background
				// and the focus rectangle.
				pat.DrawItemList( null, e, 7, colors );

				e.DrawFocusRectangle();
			}
		}

		#region Control Events

		/// <summary>
		/// Handle the selected index changed event
		/// </summary>
		private void patternList_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Index -1 means the selection was cleared, for example by Filter emptying the list,
			// and the editor is left as it was.
			if ( patternList.SelectedIndex >= 0 )
			{
				updatePattern.Enabled = true;
				removePattern.Enabled = true;
				//get our selected pattern
				Pattern select = (Pattern)patternList.SelectedItem;

				// Works because the combo is bound to the DataModeType enum list in Load.
				entryModeDataList.SelectedItem = select.DataMode;

				//populate the sequence
				patternSequence.Text = select.ToString();

				// For example, "BBABBBAAB" puts Green's ARGB number in every B cell and Gold's in
				// every A cell.
				List<string> letters = new List<string>();
				List<string> cells = new List<string>();

				// Same renumbering as the list drawing, but each letter maps straight to the ARGB
				// value of its colour so the cells match the list entry.
				letters.Add( select.Sequence[4].ToString() );
				for ( int i = 0; i < select.Sequence.Length; i++ )
				{
					string letter = Convert.ToString( select.Sequence[i] );
					if ( !letters.Contains( letter ) )
						letters.Add( letter );

					//keep track of all letter
					cells.Add( letter );
				}

				for ( int i = 0; i < letters.Count; i++ )
					for ( int j = 0; j < cells.Count; j++ )
					{
						if ( letters[i].Equals( cells[j] ) )
							cells[j] = defaultColors[i].ToArgb().ToString();
					}

				// When the loop ends, count holds the sequence length, 9 or 21.
				int count = 0;
				for ( int i = 0; i < cells.Count; i++, count++ )
				{
					// Turns the stored ARGB string back into a Color.
					buttons[i].TileColor = Color.FromArgb( Convert.ToInt32( cells[i] ) );
					buttons[i].Text = select.Sequence[i].ToString();
				}

				// Cells past the sequence length are blanked, so a 9-letter pattern clears the
				// outer ring left by a previous 5x5 one.
				for ( int i = count; i < 21; i++ )
				{
					buttons[i].TileColor = Color.Transparent;
					buttons[i].Text = "";
				}
				//update the map and static lists
				mapDirectionList.SelectedIndex = (byte)select.MapTileDirection;
				// Both lists are set by casting the direction to byte. This lands on the right
				// entry only if that value equals the item's position in the order Load added
				// TileDirections.Values.
				staticDirectionList.SelectedIndex = (byte)select.StaticTileDirection;

				//update the stats information
				patternStatistics.Text = GetStatitics();
			}
		}

		/// <summary>
		/// Handle the button click event for editing pattern information
		/// </summary>
		private void OnPatternButton( object sender, EventArgs e )
		{
			// Only the grid buttons are wired to this handler.
			if ( sender is TransitionButton )
			{
				// The length of this text tells the grid size: 9 means 3x3 and more means 5x5.
				string text = Pattern.ToString( patternSequence.Text );
				// -1 is the Blank entry of terrainListA, and 0 to 8 index defaultColors. -2 stops
				// painting altogether.
				if ( selectedColor != -2 )
				{
					TransitionButton btn = (TransitionButton)sender;
					// The clicked cell's Tag, read as an integer. The 5x5 growth check below
					// compares it with 9.
					int id = Convert.ToInt32( btn.Tag );


					// Number of cells the 5x5 grid adds around the 3x3 core: 21 - 9.
					int outerCount = 12;
					// Blank on a 5x5 grid: any click drops the 12 outer letters from index 9 and
					// clears cells 9 to 20, turning the grid back into 3x3. Blank on a 3x3 grid
					// changes nothing.
					if ( selectedColor == -1 && text.Length > 9 )
					{
						for ( int i = 9; i < buttons.Length; i++ )
						{
							buttons[i].TileColor = Color.Transparent;
							buttons[i].Text = "";
						}
						// Remove(9, 12) leaves the first nine letters, the 3x3 part.
						patternSequence.Text = Pattern.GetString( text.Remove( 9, outerCount ) );
						return;
					}

					// Blank on a 3x3 grid stops here, so the cell keeps its colour.
					if ( selectedColor == -1 )
						return;

					//replace the color
					btn.TileColor = ( ( selectedColor == -1 ) ? Color.Transparent : defaultColors[selectedColor] );

					//get the new pattern
					List<int> colors = new List<int>();
					// Built as pipe-separated ARGB numbers, then turned into letters.
					string sequence = "";
					// The middle cell (index 4) goes into the list first, so it always receives
					// the first letter wherever the other colours sit.
					if ( buttons[4] != null )
						colors.Add( buttons[4].TileColor.ToArgb() );

					// True only while a 3x3 grid is being grown to 5x5 by this click.
					bool append = false;
					// Painting a cell tagged 9 or more while the grid is still 3x3 grows it to
					// 5x5. The text is padded to 21 letters, and in the loop below all twelve
					// outer cells take the clicked colour.
					if ( id >= 9 && text.Length == 9 )
					{
						for ( int i = 0; i < outerCount; i++ )
							text += "A";

						append = true;
					}

					// Walks all 21 cells and skips transparent ones, so a 3x3 grid yields 9 tokens
					// and a 5x5 grid yields 21. Each colour is written as its ARGB number, joined
					// by "|". Each distinct colour is then replaced by a letter from
					// Patterns.PatternLetters in first-seen order, and the pipes are removed.
					// Example: with the middle Green and the top cell Gold, Green is colors[0]
					// and gets the first letter, Gold the second.
					for ( int i = 0; i < 21; i++ )
					{
						if ( append && i > 8 )
						{
							// Copies the colour of the clicked cell, found through its Tag, onto
							// every outer cell.
							buttons[i].TileColor = buttons[id].TileColor;
						}

						// Transparent cells are unused cells, so they add no token.
						if ( buttons[i].TileColor == Color.Transparent )
							continue;

						if ( !colors.Contains( buttons[i].TileColor.ToArgb() ) )
							colors.Add( buttons[i].TileColor.ToArgb() );

						// Opaque colours give negative ARGB values. "D5" keeps the sign and pads
						// only values shorter than five digits, so Green writes as -16744448.
						sequence += buttons[i].TileColor.ToArgb().ToString( "D5" );
						// No pipe after index 20, the last cell.
						if ( i != buttons.Length - 1 )
							sequence += "|";
					}

					// colors[0] is the middle cell's colour, so it always becomes
					// PatternLetters[0].
					for ( int i = 0; i < colors.Count; i++ )
						sequence = sequence.Replace( colors[i].ToString( "D5" ), Patterns.PatternLetters[i] );

					sequence = sequence.Replace( "|", "" );

					// Writes the new letters back onto the buttons, one per position.
					for ( int i = 0; i < sequence.Length; i++ )
						buttons[i].Text = sequence[i].ToString();

					patternSequence.Text = Pattern.GetString( sequence );
				}
			}
		}

		/// <summary>
		/// This handles the draw event for combobox
		/// </summary>
		private void OnTerrainDraw( object sender, DrawItemEventArgs e )
		{
			// Attached in Load to the inner ComboBox of terrainListA, which is set to
			// OwnerDrawFixed there.
			if ( sender is ComboBox && e.Index >= 0 )
			{
				e.DrawBackground();

				// Items are boxed ints. -1 draws a transparent swatch labelled "Blank", and the
				// others fill with their defaultColors entry, inset 3 px from the left.
				int id = (int)terrainListA.Items[e.Index];
				// The brush is created per item and disposed right after filling.
				SolidBrush brush = new SolidBrush( id == -1 ? Color.Transparent : defaultColors[id] );
				e.Graphics.FillRectangle( brush, new Rectangle( e.Bounds.X + 3,
					e.Bounds.Y + 1, e.Bounds.Width - 10, e.Bounds.Height - 3 ) );
				brush.Dispose();
				e.Graphics.DrawRectangle( Pens.Black, new Rectangle( e.Bounds.X + 3,
					e.Bounds.Y + 1, e.Bounds.Width - 10, e.Bounds.Height - 3 ) );

				if ( id == -1 )
				{
					StringFormat format = new StringFormat();
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;

					e.Graphics.DrawString( "Blank", e.Font, Brushes.Black,
						new Rectangle( e.Bounds.X + 3, e.Bounds.Y + 2, e.Bounds.Width - 10, e.Bounds.Height - 3 ), format );

					format.Dispose();
				}

				e.DrawFocusRectangle();
			}
		}

		/// <summary>
		/// Select the id to use when updating the pattern
		/// </summary>
		private void OnTerrainSelect( object sender, EventArgs e )
		{
			// Index -1, meaning no item, leaves selectedColor unchanged.
			if ( terrainListA.SelectedIndex >= 0 )
				selectedColor = (int)terrainListA.SelectedItem;
		}

		/// <summary>
		/// Handle the load event
		/// </summary>
		private void PatternEditor_Load( object sender, EventArgs e )
		{
			//apply a draw style
			terrainListA.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			// Wired here and not in InitializeComponent, because the draw mode lives on the inner
			// ComboBox.
			terrainListA.ComboBox.DrawItem += OnTerrainDraw;

			//style this form
			Config.UseDefaultStyle( this );

			// Item -1 is drawn as "Blank" and 0 to 8 index the nine defaultColors. The chosen
			// value becomes selectedColor.
			terrainListA.Items.Add( -1 );
			for ( int i = 0; i < 9; i++ )
				terrainListA.Items.Add( i );

			// Fires OnTerrainSelect, which sets selectedColor from item -1.
			terrainListA.SelectedIndex = 0;
			// populate the buttons array
			buttons = new TransitionButton[21]
			{
				aButton,
				bButton,
				cButton,
				dButton,
				eButton,
				fButton,
				gButton,
				hButton,
				iButton,
				jButton,
				kButton,
				lButton,
				mButton,
				nButton,
				oButton,
				pButton,
				qButton,
				rButton,
				sButton,
				tButton,
				uButton
			};

			// The array order is the sequence order: index 4 is the middle cell, 0 to 8 are the
			// 3x3 cells, and 9 to 20 are the outer ring of the 5x5 grid.
			for ( int i = 0; i < buttons.Length; i++ )
				buttons[i].ShowLetters = Core.Settings.GetFlag( ConfigFlag.ShowAllLetters );

			//set the terrain direction list
			foreach ( TileDirection td in Manager.Settings.CurrentWorkspace.Compiler.TileDirections.Values )
			{
				// The same objects go into both lists, so Filter's direction comparisons see
				// matching items.
				mapDirectionList.Items.Add( td );
				staticDirectionList.Items.Add( td );
			}

			// If TileDirections is empty, setting index 0 throws ArgumentOutOfRangeException.
			mapDirectionList.SelectedIndex = 0;
			staticDirectionList.SelectedIndex = 0;

			// Starts in Blank mode, matching item 0 selected above.
			selectedColor = -1;

			//set the index of filterying to none
			filterBy.SelectedIndex = 0;

			// Each list gets its own list instance from GetEnumList, and both start on Parent
			// below.
			dataModeList.DataSource = Utility.GetEnumList<DataModeType>();
			entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();
			dataModeList.SelectedItem = DataModeType.Parent;
			entryModeDataList.SelectedItem = DataModeType.Parent;
		}

		/// <summary>
		/// Gets the statistics involved in the pattern editor
		/// </summary>
		private string GetStatitics()
		{
			// Builds newline-separated text for the patternStatistics label.
			string results = "Total Patterns\n";
			results += totalPatterns.ToString() + "\n";

			// Direction lines are added only while an entry is selected.
			if ( patternList.SelectedItem != null )
			{
				Pattern p = (Pattern)patternList.SelectedItem;

				TileDirection mapDirection = p.MapTileDirection;
				TileDirection staticDirection = p.StaticTileDirection;

				// Keys are shown as two hex digits, e.g. key 10 reads "0x0A".
				results += "(M) Direction ID: 0x" + mapDirection.Key.ToString( "X2" ) + "\n";
				results += "(S) Direction ID: 0x" + staticDirection.Key.ToString( "X2" ) + "\n";
			}
			return results;
		}

		/// <summary>
		/// Update the current pattern list
		/// </summary>
		private void updatePattern_Click( object sender, EventArgs e )
		{
			// The grid editor writes the text with spaces, so they are removed before the length
			// check.
			string pattern = patternSequence.Text.Replace( " ", "" );
			// Spaces are stripped first, and only 9 letters (3x3) or 21 letters (5x5) are
			// accepted.
			if ( pattern.Length != 9 && pattern.Length != 21 )
			{
				MessageBox.Show( "You must have a valid pattern that contains either 9 letters or 21 letters",
					"Invalid Pattern", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}

			// The selected entry is edited in place. It is the same object held in patterns, so
			// Save and Filter see the change.
			int index = patternList.SelectedIndex;
			if ( index >= 0 )
			{
				Pattern p = (Pattern)patternList.SelectedItem;
				// Casts assume each combo has a selection. A null SelectedItem would fail the
				// DataModeType unbox.
				p.DataMode = (DataModeType)entryModeDataList.SelectedItem;
				p.Sequence = pattern;
				p.MapTileDirection = (TileDirection)mapDirectionList.SelectedItem;
				p.StaticTileDirection = (TileDirection)staticDirectionList.SelectedItem;
				// Removing and reinserting the same object makes the ListBox redraw the entry with
				// its new values. Filter then re-sorts, and the item is selected again.
				patternList.Items.RemoveAt( index );
				patternList.Items.Insert( index, p );
				// Filter may drop the edited entry if its new directions no longer pass. Selecting
				// it afterwards then leaves no selection.
				Filter();
				patternList.SelectedItem = p;
			}
		}

		/// <summary>
		/// Handle the Remove Pattern Click Event
		/// </summary>
		private void removePattern_Click( object sender, EventArgs e )
		{
			//remove pattern in list
			if ( patternList.SelectedItem != null )
			{
				// Removing from patterns and refiltering updates both the list and the count.
				Pattern p = (Pattern)patternList.SelectedItem;
				this.patterns.Remove( p );
				Filter();
			}
		}

		/// <summary>
		/// Add a pattern to the current list
		/// </summary>
		private void addPattern_Click( object sender, EventArgs e )
		{
			// Same 9-or-21 letter rule as Update.
			string pattern = patternSequence.Text.Replace( " ", "" );
			if ( pattern.Length != 9 && pattern.Length != 21 )
			{
				MessageBox.Show( "You must have a valid pattern that contains either 9 letters or 21 letters",
					"Invalid Pattern", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}

			// A new pattern needs a map direction and a static direction.
			if ( mapDirectionList.SelectedIndex >= 0 && staticDirectionList.SelectedIndex >= 0 )
			{
				Pattern p = new Pattern( pattern, ( (TileDirection)mapDirectionList.SelectedItem ),
					( (TileDirection)staticDirectionList.SelectedItem ) );
				p.DataMode = (DataModeType)entryModeDataList.SelectedItem;

				// Linear search over every pattern, the hidden ones included.
				bool hasIt = false;
				for ( int i = 0; i < this.patterns.Count; i++ )
				{
					Pattern currentP = this.patterns[i];
					// Duplicates are judged by sequence alone, so a pattern with the same letters
					// but other directions is silently not added.
					if ( p.Sequence.Equals( currentP.Sequence ) )
					{
						hasIt = true;
						break;
					}
				}

				if ( !hasIt )
				{
					this.patterns.Add( p );
					Filter();
					patternList.SelectedItem = p;
				}
			}
		}

		/// <summary>
		/// Handle the open event for the current loaded pattern
		/// </summary>
		private void openPattern_Click( object sender, EventArgs e )
		{
			// Dialog for picking a saved Patterns set. It is disposed whatever the result.
			SelectFile<Patterns> selector = new SelectFile<Patterns>();
			if ( selector.ShowDialog() == DialogResult.OK )
				if ( selector.SelectedItem != null )
				{
					currentSet = selector.SelectedItem;
					patternName.Text = currentSet.Name;
					// Takes the set's Data.DataMode for the file-level mode combo.
					dataModeList.SelectedItem = currentSet.Data.DataMode;
					patternList.BeginUpdate();
					// Loading replaces the whole list, and BeginUpdate/EndUpdate stop a redraw per
					// added item.
					patternList.Items.Clear();
					foreach ( Pattern pattern in currentSet.PatternList )
						patternList.Items.Add( pattern );
					patternList.EndUpdate();
					// A copy of the array, so adds and removes only reach currentSet.PatternList
					// on Save.
					this.patterns = new List<Pattern>( currentSet.PatternList );
					Filter();
				}
			selector.Dispose();
		}

		/// <summary>
		/// Handle the save event click button
		/// </summary>
		private void savePattern_Click( object sender, EventArgs e )
		{
			// Kept for the case where no set exists yet, so Save always has a target.
			if ( currentSet == null )
				currentSet = new Patterns();

			currentSet.DataMode = (DataModeType)dataModeList.SelectedItem;
			currentSet.Name = patternName.Text;
			// Takes every pattern of the set, those a filter hides included.
			currentSet.PatternList = this.patterns.ToArray();

			// Writes the set through Manager.G2DB. A failure surfaces as an exception before the
			// message box.
			currentSet.Save( Manager.G2DB );

			MessageBox.Show( currentSet.Name + " was saved!", "Saved!!!", MessageBoxButtons.OK,
				MessageBoxIcon.Information );
		}

		/// <summary>
		/// Clear the list
		/// </summary>
		private void clearList_Click( object sender, EventArgs e )
		{
			// Empties both the visible list and the backing patterns. The statistics label keeps
			// its last text until the next Filter.
			patternList.BeginUpdate();
			patternList.Items.Clear();
			patternList.EndUpdate();
			this.patterns.Clear();
		}

		/// <summary>
		/// This is the combobox used to filter the list of patterns
		/// </summary>
		private void filterBy_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( currentSet == null )
				return;

			// Rebuilds the list for the newly chosen filter.
			Filter();
		}

		/// <summary>
		/// Filter the results
		/// </summary>
		private void Filter()
		{
			// The list is rebuilt from every pattern of the set, so choosing None afterwards brings
			// back the patterns a filter dropped. The selection is read first because clearing the
			// items drops it.
			Pattern selectedItem;
			// Read before the switch, because Items.Clear inside each case drops the selection.
			if ( patternList.SelectedItem == null )
				selectedItem = new Pattern();
			else
				selectedItem = (Pattern)patternList.SelectedItem;

			// Case numbers follow the item order of filterBy. An index of -1 matches no case, and
			// the list is then left untouched.
			switch ( filterBy.SelectedIndex )
			{
				//No filter
				case 0:
				{
					// ToList copies, so sorting never reorders the backing patterns.
					List<Pattern> items = this.patterns.ToList();
					// Every case sorts by Pattern's own default ordering. totalPatterns counts
					// only the patterns left showing.
					items.Sort();

					patternList.BeginUpdate();
					patternList.Items.Clear();
					for ( int i = 0; i < items.Count; i++ )
						patternList.Items.Add( items[i] );

					patternList.EndUpdate();
					totalPatterns = items.Count;

					break;
				}
				//Filter by Map direction
				case 1:
				{
					// Falls back to showing every pattern when no map direction is chosen.
					if ( mapDirectionList.SelectedItem == null )
						goto case 0;

					TileDirection dir = (TileDirection)mapDirectionList.SelectedItem;

					// Compares with ==, so matching depends on the TileDirection equality used
					// there.
					List<Pattern> items = this.patterns.Where( pat => pat.MapTileDirection == dir )
						.ToList();
					items.Sort();

					patternList.BeginUpdate();
					patternList.Items.Clear();
					for ( int i = 0; i < items.Count; i++ )
						patternList.Items.Add( items[i] );

					patternList.EndUpdate();
					totalPatterns = items.Count;
					break;
				}
				//Filter by Static Direction
				case 2:
				{
					if ( staticDirectionList.SelectedItem == null )
						goto case 0;

					TileDirection dir = (TileDirection)staticDirectionList.SelectedItem;

					List<Pattern> items = this.patterns
						.Where( pat => pat.StaticTileDirection == dir )
						.ToList();
					items.Sort();

					patternList.BeginUpdate();
					patternList.Items.Clear();
					for ( int i = 0; i < items.Count; i++ )
						patternList.Items.Add( items[i] );

					patternList.EndUpdate();
					totalPatterns = items.Count;
					break;
				}
				//Filter by 3x3 grid patterns
				case 3:
				{
					// IsStandard selects the 3x3 patterns, matching the "3x3 Grid" item.
					List<Pattern> items = this.patterns.Where( pat => pat.IsStandard ).ToList();
					items.Sort();

					patternList.BeginUpdate();
					patternList.Items.Clear();
					for ( int i = 0; i < items.Count; i++ )
						patternList.Items.Add( items[i] );

					patternList.EndUpdate();
					totalPatterns = items.Count;
					break;
				}
				//filter by 5x5 grid patterns
				case 4:
				{
					// IsComplex selects the 5x5 patterns, matching the "5x5 Grid" item.
					List<Pattern> items = this.patterns.Where( pat => pat.IsComplex ).ToList();
					items.Sort();

					patternList.BeginUpdate();
					patternList.Items.Clear();
					for ( int i = 0; i < items.Count; i++ )
						patternList.Items.Add( items[i] );

					patternList.EndUpdate();
					totalPatterns = items.Count;
					break;
				}
				case 5:
				{
					// Falls back to no filter only when both lists lack a selection. With one
					// empty, its direction is null, and the comparison runs against null.
					if ( staticDirectionList.SelectedItem == null && mapDirectionList.SelectedItem == null )
						goto case 0;

					TileDirection mapDir = (TileDirection)mapDirectionList.SelectedItem;
					TileDirection staticDir = (TileDirection)staticDirectionList.SelectedItem;

					List<Pattern> items =
						this.patterns
							.Where( pattern => pattern.StaticTileDirection == staticDir && pattern.MapTileDirection == mapDir )
							.ToList();
					items.Sort();

					patternList.BeginUpdate();
					patternList.Items.Clear();
					for ( int i = 0; i < items.Count; i++ )
						patternList.Items.Add( items[i] );

					patternList.EndUpdate();
					totalPatterns = items.Count;
					break;
				}
				case 6:
				{
					// Same fallback rule as case 5. With one list empty, the OR still matches on
					// the other direction.
					if ( staticDirectionList.SelectedItem == null && mapDirectionList.SelectedItem == null )
						goto case 0;

					TileDirection mapDir = (TileDirection)mapDirectionList.SelectedItem;
					TileDirection staticDir = (TileDirection)staticDirectionList.SelectedItem;

					List<Pattern> items =
						this.patterns
							.Where( pattern => pattern.StaticTileDirection == staticDir || pattern.MapTileDirection == mapDir )
							.ToList();

					items.Sort();

					patternList.BeginUpdate();
					patternList.Items.Clear();
					for ( int i = 0; i < items.Count; i++ )
						patternList.Items.Add( items[i] );

					patternList.EndUpdate();
					totalPatterns = items.Count;
					break;
				}
			}

			// Selects the saved pattern again if it is still listed. That raises
			// SelectedIndexChanged, which refreshes the grid and the direction lists.
			patternList.SelectedItem = selectedItem;
			// Runs after the selection, so the statistics include the directions of the entry that
			// was selected again.
			patternStatistics.Text = GetStatitics();
		}

		/// <summary>
		/// This button re-filter's the current list
		/// </summary>
		private void refresh_Click( object sender, EventArgs e )
		{
			// Reapplies the filter, for example after the direction combos change, since they do
			// not trigger Filter themselves.
			Filter();
		}

		/// <summary>
		/// Update all patterns that contain the same data
		/// </summary>
		private void massUpdate_Click( object sender, EventArgs e )
		{

		}

		#endregion
	}
}
