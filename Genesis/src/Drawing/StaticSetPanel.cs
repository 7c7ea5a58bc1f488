/*
 * Edits one StaticSet through a collapsible panel showing its name, chance, density, group and
 * data mode. SetNode loads a set and its tree node into the controls while isSetting blocks
 * write-back. After that, every control change runs UpdateSet. UpdateSet copies all control values
 * back into the set, moves it between groups in Manager.StaticGroups, and renames the editor's
 * tree node and this panel's header. Collapsing shrinks the panel to its header and expanding
 * restores it; both raise CollapseChanged and ask the editor to lay out its panels again. Remove
 * deletes the set from the tree, the database and the editor's list, asking first when it still
 * has pieces.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using Genesis.Data;
using Genesis.Data.Properties;

using TreeNode = System.Windows.Forms.TreeNode;

namespace Genesis.Drawing
{
	public class StaticSetPanel : UserControl
	{
		#region Methods
		/// <summary>
		/// Fills the group and mode lists before any set is attached. Any change events this raises
		/// reach UpdateSet, which returns at once because StaticSet is still null.
		/// </summary>
		public StaticSetPanel( StaticEditor editor )
		{
			if ( editor != null )
				this.editor = editor;

			InitializeComponent();

			// These heights are static, so every new panel overwrites them with its designer size
			// before anything is resized.
			expandedHeight = this.Height;
			collapsedHeight = this.staticControlHeader.PreferredSize.Height;

			this.removeButton.Image = Resources.closeicon;
			this.collapseButton.Image = Resources.expander_expanded;

			collapsed = false;

			this.groupList.BeginUpdate();
			this.groupList.Items.Clear();

			// This entry always sits at index 0 and stands for "no group" in SetNode and
			// UpdateSet.
			this.groupList.Items.Add( new StaticSetGroup( -1, "None" ) );

			// Groups follow the None entry in the dictionary's enumeration order, so each group
			// sits at its position in that enumeration plus one.
			foreach( StaticSetGroup group in Manager.StaticGroups.Values )
				this.groupList.Items.Add( group );

			this.groupList.EndUpdate();

			this.entryModeDataList.DataSource = Utility.GetEnumList<DataModeType>();
			// Parent is the default until SetNode loads the set's own mode.
			this.entryModeDataList.SelectedItem = DataModeType.Parent;
		}

		#region SetNode

		/// <summary>
		/// Attaches a StaticSet and its tree node to this control.
		/// </summary>
		public void SetNode( StaticSet set, TreeNode node )
		{
			// Set before any control is touched, because each assignment below raises that
			// control's change event and UpdateSet would write half-loaded values back into the
			// set.
			isSetting = true;

			this.set = set;
			this.node = node;

			// These controls are filled in the same order UpdateSet reads them, and only through
			// their own change events.
			this.entryModeDataList.SelectedItem = set.DataMode;
			this.densityValue.Value = set.Density;
			// This is the inverse of the conversion in UpdateSet, so a round trip keeps the value:
			// a stored 0.25 shows as 25.
			this.chanceValue.Value = (decimal) ( set.Chance * 100f );
			this.staticGroupBox.Text = set.Name;
			this.staticControlHeader.Text = set.Name;

			// A null group selects index 0 explicitly, so a selection left over from a previously
			// attached set does not carry over.
			if ( set.Group != null )
				this.groupList.SelectedItem = set.Group;
			else
				this.groupList.SelectedIndex = 0;

			isSetting = false;
		}
		#endregion

		#region Rendering

		#region Private Methods

		#region OnCollapseChange

		/// <summary>
		/// Reads collapsed, which must already hold the target state; both Collapse and
		/// OnCollapseClick assign the field before calling this.
		/// </summary>
		private void OnCollapseChange( EventArgs e )
		{
			this.SuspendLayout();

			if ( !collapsed )
			{
				this.collapseButton.Image = Resources.expander_expanded;

				// Both bounds are cleared first, because the collapsed branch pins them to the
				// header height and would clamp the restored height.
				this.MaximumSize = Size.Empty;
				this.MinimumSize = Size.Empty;
				// fullHeight is always stored before this branch runs. Collapse and the button
				// only toggle from the current state, and the panel starts expanded.
				this.ClientSize = new Size( this.Width, fullHeight );
				this.staticPanel.Visible = true;
			}
			else
			{
				// Records the expanded height so that expanding again restores it.
				fullHeight = this.Height;
				this.collapseButton.Image = Resources.expander_collapse;

				Size size = new Size( this.Width, this.staticControlHeader.PreferredSize.Height );
				// Minimum and maximum are pinned so that layout cannot stretch the collapsed panel
				// past its header.
				this.MinimumSize = size;
				this.MaximumSize = size;
				this.ClientSize = size;
				this.staticPanel.Visible = false;
			}

			this.ResumeLayout();

			// CollapseChanged is raised after the new size is applied, and the editor then lays
			// out its panels again.
			if ( collapseChanged != null )
				collapseChanged( this, e );

			editor.BeginUpdatePanels();
			editor.EndUpdatePanels();
		}

		#endregion

		#region OnCollapseClick

		/// <summary>
		/// Called when the collapse button is clicked.
		/// </summary>
		private void OnCollapseClick( object sender, System.EventArgs e )
		{
			// The button flips the current state and then applies the new layout.
			if ( Collapse )
			{
				// Assigns the field directly rather than going through Collapse, so
				// OnCollapseChange runs exactly once per click.
				collapsed = false;
				this.OnCollapseChange( new EventArgs() );
			}
			else
			{
				collapsed = true;
				this.OnCollapseChange( new EventArgs() );
			}
		}
		#endregion

		#endregion

		#region Protected/Internal

		#region Remove

		/// <summary>
		/// Acts only when the node's Tag is a StaticSet. It clears the viewer and pieces, detaches
		/// the tree node, deletes the database entry, then drops the set from editor.sets.
		/// </summary>
		protected internal void Remove()
		{
			bool update = false;

			if ( node.Tag is StaticSet )
			{
				StaticSet oldSet = this.set;

				// Confirmation is asked only when pieces would be lost. An empty set is removed
				// without asking.
				if ( oldSet.Pieces.Count > 0 )
				{
					DialogResult result = MessageBox.Show( "You are about to remove this set, this will clear all the pieces associated to this set. Do you wish to do this?", "Remove Set?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation );

					// Answering No leaves the set, node and database untouched, and update stays
					// false.
					if ( result == DialogResult.Yes )
					{
						// Clear
						editor.staticViewerControl.Viewer.ClearStatics();
						oldSet.Pieces.Clear();
						node.Remove();

						XmlGenesis.Delete<StaticSet>( Manager.G2DB, oldSet );
						update = true;
						editor.sets.Remove( oldSet );
					}
				}
				else if ( oldSet.Pieces.Count == 0 )
				{
					node.Remove();
					XmlGenesis.Delete<StaticSet>( Manager.G2DB, oldSet );
					update = true;
					editor.sets.Remove( oldSet );
				}
			}

			// These menu items are disabled once no sets remain, even when nothing was removed
			// here.
			if ( editor.staticList.Nodes.Count == 0 )
			{
				editor.saveToolStripMenuItem.Enabled = false;
				editor.removeSet.Enabled = false;
				editor.removeToolStripMenuItem.Enabled = false;
			}

			// Panels are laid out again only when a set was actually removed.
			if ( update )
			{
				editor.BeginUpdatePanels();
				editor.EndUpdatePanels();
			}
		}
		#endregion

		#endregion

		#region Private Methods

		#region OnRemovePanel

		/// <summary>
		/// Called when the remove button is clicked, and begins the removal process.
		/// </summary>
		private void OnRemovePanel( object sender, System.EventArgs e )
		{
			this.Remove();
		}
		#endregion

		#region UpdateSet

		/// <summary>
		/// Rewrites every field of the set from the controls on any single control change, not only
		/// the field that changed.
		/// </summary>
		private void UpdateSet()
		{
			if ( isSetting )
				return;

			// Null until SetNode attaches a set, which covers every event raised during
			// construction.
			if ( this.StaticSet != null )
			{
				if ( this.groupList.SelectedIndex == 0 )
				{
					// The set's GroupID is read while the set still holds its group, so this
					// removal must come before MoveGroup(null). The group stays while another set
					// of the database names it.
					if ( Manager.StaticGroups.ContainsKey( this.StaticSet.GroupID ) && !Manager.G2DB.Find( "Statics", "Sets" ).Entries.Exists( e => e.Guid != this.StaticSet.Guid && e.Extra == this.StaticSet.GroupID.ToString() ) )
						Manager.StaticGroups.Remove( this.StaticSet.GroupID );

					this.StaticSet.MoveGroup( null );
				}
				else
				{
					this.StaticSet.MoveGroup( this.groupList.SelectedItem as StaticSetGroup );
					// The group is registered under the set's GroupID only after the move, so that
					// ID belongs to the new group.
					Manager.StaticGroups[this.StaticSet.GroupID] = this.StaticSet.Group;
				}

				// The text box is the single source of the name, which is copied to the tree node,
				// the set and the panel header.
				this.node.Text = this.staticGroupBox.Text;
				this.StaticSet.Name = this.staticGroupBox.Text;
				this.Header = this.staticGroupBox.Text;

				this.StaticSet.DataMode = (DataModeType) this.entryModeDataList.SelectedItem;
				// The int cast truncates the decimal toward zero, so 3.7 becomes 3.
				this.StaticSet.Density = (int) this.densityValue.Value;
				// The control holds a percentage and the set stores a fraction: 25 in the control
				// becomes 0.25.
				this.StaticSet.Chance = (float) this.chanceValue.Value / 100.0f;

				// The property grid is refreshed only when it is already showing this same set.
				if ( editor.staticList.SelectedNode != null &&
					 editor.staticList.SelectedNode.Tag is StaticSet &&
					 (StaticSet) editor.staticList.SelectedNode.Tag == this.StaticSet &&
					 editor.staticProperty.SelectedObject is StaticSet )
				{
					editor.staticProperty.SelectedObject = this.StaticSet;
				}
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Every input control's change handler forwards here, so any edit triggers the full
		/// write-back in UpdateSet.
		/// </summary>
		private void OnChanceChanged( object sender, EventArgs e )
		{
			UpdateSet();
		}

		private void OnGroupChanged( object sender, System.EventArgs e )
		{
			UpdateSet();
		}

		private void OnTextChanged( object sender, EventArgs e )
		{
			UpdateSet();
		}

		private void OnDensityValueChanged( object sender, EventArgs e )
		{
			UpdateSet();
		}

		private void OnModeChanged( object sender, EventArgs e )
		{
			UpdateSet();
		}
		#endregion

		#endregion

		#endregion

		#endregion

		#region Propertie(s)

		#region Static

		#region ExpandedHeight

		/// <summary>
		/// The height of the control when expanded.
		/// </summary>
		public static int ExpandedHeight
		{
			get
			{
				return expandedHeight;
			}
		}
		#endregion

		#region CollapsedHeight

		/// <summary>
		/// The height of the control when collapsed.
		/// </summary>
		public static int CollapsedHeight
		{
			get
			{
				return collapsedHeight;
			}
		}
		#endregion

		#endregion

		#region CollapseChanged

		/// <summary>
		/// The event raised when the Collapse property changes.
		/// </summary>
		public event EventHandler CollapseChanged
		{
			add
			{
				// Handlers are kept in collapseChanged, which OnCollapseChange invokes.
				this.collapseChanged = ( EventHandler ) Delegate.Combine( this.collapseChanged, value );
			}
			remove
			{
				// Delegate.Remove returns null once the last handler is gone, and OnCollapseChange
				// then skips raising the event.
				this.collapseChanged = ( EventHandler ) Delegate.Remove( this.collapseChanged, value );
			}
		}
		#endregion

		#region Collapse

		/// <summary>
		/// Whether or not the control is collapsed.
		/// </summary>
		public bool Collapse
		{
			get
			{
				return this.collapsed;
			}
			set
			{
				// Assigning the current value does nothing: no resize, no CollapseChanged and no
				// panel relayout.
				if ( this.collapsed != value )
				{
					this.collapsed = value;
					this.OnCollapseChange( new EventArgs() );
				}
			}
		}
		#endregion

		#region Header

		/// <summary>
		/// The header of the control.
		/// </summary>
		public string Header
		{
			get
			{
				return this.staticControlHeader.Text;
			}
			set
			{
				// UpdateSet overwrites this with the name text, so a value set here lasts only
				// until the next control change.
				this.staticControlHeader.Text = value;
			}
		}
		#endregion

		#region StaticSet

		/// <summary>
		/// The StaticSet attached to this control.
		/// </summary>
		public StaticSet StaticSet
		{
			get
			{
				// Null until SetNode runs.
				return this.set;
			}
		}
		#endregion

		#endregion

		#region Member(s)

		#region Events

		#region private EventHandler collapseChanged

		/// <summary>
		/// Null while no handler is attached.
		/// </summary>
		private EventHandler collapseChanged;
		#endregion

		#endregion

		#region Private
		/// <summary>
		/// The editor tree node for the set; UpdateSet renames it and Remove detaches it.
		/// </summary>
		private TreeNode node;
		private StaticEditor editor;

		private StaticSet set;

		private static int collapsedHeight;
		private static int expandedHeight;
		/// <summary>
		/// True only while SetNode is writing the set's values into the controls.
		/// </summary>
		private bool isSetting = false;
		#endregion

		#region Members

		/// <summary>
		/// Holds the target collapse state that OnCollapseChange applies.
		/// </summary>
		private bool collapsed;
		/// <summary>
		/// Panel height recorded when collapsing, restored as the client height when expanding.
		/// </summary>
		private int fullHeight;
		#endregion

		#endregion

		#region Component Designer generated code

		#region InitializeComponent

		/// <summary>
		/// Lays out the header docked at the top with its collapse and remove buttons, border edges
		/// on the left, right and bottom, and the field panel filling the rest. The collapse button
		/// is created hidden, so collapsing goes through the Collapse property. Each input
		/// control's change event is wired to a handler that calls UpdateSet.
		/// </summary>
		private void InitializeComponent()
		{
			this.kryptonPage3 = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.staticControlHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
			this.collapseButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.removeButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
			this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
			this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
			this.staticPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.groupList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.staticGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.densityValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.chanceValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.entryModeDataList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.staticPanel)).BeginInit();
			this.staticPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPage3
			// 
			this.kryptonPage3.LastVisibleSet = true;
			this.kryptonPage3.MinimumSize = new System.Drawing.Size( 50, 50 );
			this.kryptonPage3.Name = "kryptonPage3";
			this.kryptonPage3.Size = new System.Drawing.Size( 233, 50 );
			this.kryptonPage3.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
			this.kryptonPage3.Text = "kryptonPage3";
			this.kryptonPage3.ToolTipTitle = "Page ToolTip";
			this.kryptonPage3.UniqueName = "2227C5437B994D062227C5437B994D06";
			// 
			// staticControlHeader
			// 
			this.staticControlHeader.ButtonSpecs.AddRange( new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.collapseButton,
            this.removeButton} );
			this.staticControlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.staticControlHeader.Location = new System.Drawing.Point(0, 0);
			this.staticControlHeader.Name = "staticControlHeader";
			this.staticControlHeader.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.staticControlHeader.Size = new System.Drawing.Size(213, 20);
			this.staticControlHeader.TabIndex = 0;
			this.staticControlHeader.Text = "ABC";
			this.staticControlHeader.Values.Description = "";
			this.staticControlHeader.Values.Heading = "ABC";
			this.staticControlHeader.Values.Image = null;
			// 
			// collapseButton
			// 
			this.collapseButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
			this.collapseButton.ExtraText = "";
			this.collapseButton.Image = null;
			this.collapseButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Auto;
			this.collapseButton.Text = "";
			this.collapseButton.UniqueName = "32EE5638275740EC32EE5638275740EC";
			this.collapseButton.Visible = false;
			this.collapseButton.Click += new System.EventHandler(this.OnCollapseClick);
			// 
			// removeButton
			// 
			this.removeButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
			this.removeButton.ExtraText = "";
			this.removeButton.Image = null;
			this.removeButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Auto;
			this.removeButton.Text = "";
			this.removeButton.UniqueName = "1D770AD488C647601D770AD488C64760";
			this.removeButton.Click += new System.EventHandler(this.OnRemovePanel);
			// 
			// kryptonBorderEdge1
			// 
			this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Left;
			this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 20);
			this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
			this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.kryptonBorderEdge1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 143);
			this.kryptonBorderEdge1.TabIndex = 1;
			this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
			// 
			// kryptonBorderEdge2
			// 
			this.kryptonBorderEdge2.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Right;
			this.kryptonBorderEdge2.Location = new System.Drawing.Point(212, 20);
			this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
			this.kryptonBorderEdge2.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.kryptonBorderEdge2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonBorderEdge2.Size = new System.Drawing.Size(1, 143);
			this.kryptonBorderEdge2.TabIndex = 2;
			this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
			// 
			// kryptonBorderEdge3
			// 
			this.kryptonBorderEdge3.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.kryptonBorderEdge3.Location = new System.Drawing.Point(1, 162);
			this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
			this.kryptonBorderEdge3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonBorderEdge3.Size = new System.Drawing.Size(211, 1);
			this.kryptonBorderEdge3.TabIndex = 3;
			this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
			// 
			// staticPanel
			// 
			this.staticPanel.Controls.Add( this.entryModeDataList );
			this.staticPanel.Controls.Add(this.kryptonLabel5);
			this.staticPanel.Controls.Add(this.groupList);
			this.staticPanel.Controls.Add(this.kryptonLabel4);
			this.staticPanel.Controls.Add(this.kryptonLabel3);
			this.staticPanel.Controls.Add(this.staticGroupBox);
			this.staticPanel.Controls.Add(this.kryptonLabel2);
			this.staticPanel.Controls.Add(this.densityValue);
			this.staticPanel.Controls.Add(this.kryptonLabel1);
			this.staticPanel.Controls.Add(this.chanceValue);
			this.staticPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.staticPanel.Location = new System.Drawing.Point(1, 20);
			this.staticPanel.Name = "staticPanel";
			this.staticPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.staticPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.staticPanel.Size = new System.Drawing.Size(211, 142);
			this.staticPanel.TabIndex = 4;
			// 
			// groupList
			// 
			this.groupList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.groupList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.groupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.groupList.DropDownWidth = 148;
			this.groupList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.groupList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this.groupList.Location = new System.Drawing.Point(60, 87);
			this.groupList.Name = "groupList";
			this.groupList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.groupList.Size = new System.Drawing.Size(148, 21);
			this.groupList.TabIndex = 10;
			this.groupList.SelectedIndexChanged += new System.EventHandler(this.OnGroupChanged);
			// 
			// kryptonLabel4
			// 
			this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonLabel4.Location = new System.Drawing.Point(3, 88);
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel4.Size = new System.Drawing.Size(45, 20);
			this.kryptonLabel4.TabIndex = 9;
			this.kryptonLabel4.Text = "Group";
			this.kryptonLabel4.Values.ExtraText = "";
			this.kryptonLabel4.Values.Image = null;
			this.kryptonLabel4.Values.Text = "Group";
			// 
			// kryptonLabel3
			// 
			this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonLabel3.Location = new System.Drawing.Point(3, 6);
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel3.Size = new System.Drawing.Size(43, 20);
			this.kryptonLabel3.TabIndex = 8;
			this.kryptonLabel3.Text = "Name";
			this.kryptonLabel3.Values.ExtraText = "";
			this.kryptonLabel3.Values.Image = null;
			this.kryptonLabel3.Values.Text = "Name";
			// 
			// staticGroupBox
			// 
			this.staticGroupBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.staticGroupBox.Location = new System.Drawing.Point( 60, 6 );
			this.staticGroupBox.Name = "staticGroupBox";
			this.staticGroupBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.staticGroupBox.Size = new System.Drawing.Size( 148, 20 );
			this.staticGroupBox.TabIndex = 7;
			this.staticGroupBox.TextChanged += new System.EventHandler( this.OnTextChanged );
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonLabel2.Location = new System.Drawing.Point(3, 62);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel2.Size = new System.Drawing.Size(51, 20);
			this.kryptonLabel2.TabIndex = 4;
			this.kryptonLabel2.Text = "Density";
			this.kryptonLabel2.Values.ExtraText = "";
			this.kryptonLabel2.Values.Image = null;
			this.kryptonLabel2.Values.Text = "Density";
			// 
			// densityValue
			// 
			this.densityValue.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.densityValue.Location = new System.Drawing.Point( 60, 60 );
			this.densityValue.Name = "densityValue";
			this.densityValue.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.densityValue.Size = new System.Drawing.Size( 148, 22 );
			this.densityValue.TabIndex = 3;
			this.densityValue.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.densityValue.ValueChanged += new System.EventHandler( this.OnDensityValueChanged );
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonLabel1.Location = new System.Drawing.Point(3, 34);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel1.Size = new System.Drawing.Size(51, 20);
			this.kryptonLabel1.TabIndex = 2;
			this.kryptonLabel1.Text = "Chance";
			this.kryptonLabel1.Values.ExtraText = "";
			this.kryptonLabel1.Values.Image = null;
			this.kryptonLabel1.Values.Text = "Chance";
			// 
			// chanceValue
			// 
			this.chanceValue.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this.chanceValue.Location = new System.Drawing.Point(60, 32);
			this.chanceValue.Name = "chanceValue";
			this.chanceValue.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.chanceValue.Size = new System.Drawing.Size(148, 22);
			this.chanceValue.TabIndex = 0;
			this.chanceValue.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this.chanceValue.ValueChanged += new System.EventHandler(this.OnChanceChanged);
			// 
			// entryModeDataList
			// 
			this. entryModeDataList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this. entryModeDataList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
			this. entryModeDataList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this. entryModeDataList.DropDownWidth = 148;
			this. entryModeDataList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
			this. entryModeDataList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
			this. entryModeDataList.Location = new System.Drawing.Point(60, 114);
			this. entryModeDataList.Name = "entryModeDataList";
			this. entryModeDataList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this. entryModeDataList.Size = new System.Drawing.Size(148, 21);
			this. entryModeDataList.TabIndex = 12;
			this. entryModeDataList.SelectedIndexChanged += new System.EventHandler( this.OnModeChanged );
			// 
			// kryptonLabel5
			// 
			this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.kryptonLabel5.Location = new System.Drawing.Point(3, 115);
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.kryptonLabel5.Size = new System.Drawing.Size(43, 20);
			this.kryptonLabel5.TabIndex = 11;
			this.kryptonLabel5.Text = "Mode";
			this.kryptonLabel5.Values.ExtraText = "";
			this.kryptonLabel5.Values.Image = null;
			this.kryptonLabel5.Values.Text = "Mode";
			// 
			// StaticSetPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.staticPanel);
			this.Controls.Add(this.kryptonBorderEdge3);
			this.Controls.Add(this.kryptonBorderEdge2);
			this.Controls.Add(this.kryptonBorderEdge1);
			this.Controls.Add(this.staticControlHeader);
			this.DoubleBuffered = true;
			this.Name = "StaticSetPanel";
			this.Size = new System.Drawing.Size(213, 163);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.staticPanel)).EndInit();
			this.staticPanel.ResumeLayout(false);
			this.staticPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		#region Components

		#region kryptonPage3

		private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage3;
		#endregion

		#region staticControlHeader

		private ComponentFactory.Krypton.Toolkit.KryptonHeader staticControlHeader;
		#endregion

		#region collapseButton

		private ComponentFactory.Krypton.Toolkit.ButtonSpecAny collapseButton;
		#endregion

		#region removeButton

		private ComponentFactory.Krypton.Toolkit.ButtonSpecAny removeButton;
		#endregion

		#region kryptonBorderEdge1

		private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
		#endregion

		#region kryptonBorderEdge2

		private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
		#endregion

		#region kryptonBorderEdge3

		private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
		#endregion

		#region staticPanel

		private ComponentFactory.Krypton.Toolkit.KryptonPanel staticPanel;
		#endregion

		#region kryptonLabel1

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		#endregion

		#region kryptonLabel2

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		#endregion

		#region kryptonLabel3

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		#endregion

		#region kryptonLabel4

		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		#endregion

		#region chanceValue

		/// <summary>
		/// Shows the set's fractional chance as a percentage.
		/// </summary>
		protected internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown chanceValue;
		#endregion

		#region densityValue

		protected internal ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown densityValue;
		#endregion

		#region staticGroupBox

		protected internal ComponentFactory.Krypton.Toolkit.KryptonTextBox staticGroupBox;
		#endregion

		#region groupList

		/// <summary>
		/// Index 0 is the None entry added by the constructor; the other items are StaticSetGroup
		/// objects taken from Manager.StaticGroups.
		/// </summary>
		protected internal ComponentFactory.Krypton.Toolkit.KryptonComboBox groupList;
		#endregion
		#region entryModeDataList
		protected internal ComponentFactory.Krypton.Toolkit.KryptonComboBox entryModeDataList;
		#endregion
		#region kryptonLabel5
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		#endregion

		#endregion
	}
}
