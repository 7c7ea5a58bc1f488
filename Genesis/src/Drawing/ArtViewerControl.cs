/*
 * Pairs an ArtViewer with a vertical scroll bar, keeps the two in step and passes appearance and
 * cell-size settings through to the viewer. Bar value changes, wheel events from the viewer,
 * resizing, a new art type and loading all end in vScrollBar_Scroll, which turns the bar's row
 * into the viewer's first shown item and repaints. The wheel's running row is held in
 * scrollAmount, and bar value changes and loading copy the bar's row into it. Each of these paths
 * refreshes the bar's range from the viewer before relying on it, because the viewer's row counts
 * depend on its size, cell size and items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Genesis.Ultima;

namespace Genesis.Drawing
{
	public class ArtViewerControl : UserControl
	{
		private IContainer components;
		private ArtViewer artViewer;
		private VScrollBar vScrollBar;

		[Description( "The Art Type to display." )]
		[DefaultValue( typeof(ArtType), "Land" )]
		[Category( "Art Viewer" )]
		public ArtType ArtType
		{
			get
			{
				return artViewer.ArtType;
			}
			set
			{
				artViewer.ArtType = value;
				// Returns to the first row for the new art set before taking that set's range.
				vScrollBar.Value = 0;
				vScrollBar.Maximum = this.artViewer.VScrollMaximum;
				vScrollBar.LargeChange = this.artViewer.VScrollLargeChange;

				// Called directly because setting Value to 0 when it is already 0 raises no
				// ValueChanged, yet StartIndex must still be worked out again for the new set.
				vScrollBar_Scroll( vScrollBar, null );
			}
		}

		[Browsable( false )]
		public ArtViewer ArtViewer
		{
			get
			{
				return this.artViewer;
			}
		}

		[Category( "Art Viewer" )]
		[Description( "The back color of the blank cache row." )]
		[DefaultValue( typeof(Color), "Gray" )]
		public Color BlankCacheBackColor
		{
			get
			{
				return this.artViewer.BlankCacheBackColor;
			}
			set
			{
				this.artViewer.BlankCacheBackColor = value;
			}
		}

		[Category("Art Viewer")]
		[Description("The total items in the art viewer.")]
		public int Count
		{
			get
			{
				return this.artViewer.Count;
			}
		}

		[Category( "Art Viewer" )]
		[Description( "The display size for the grid and item" )]
		[DefaultValue( typeof( Size ), "45, 45" )]
		public Size DisplaySize
		{
			get
			{
				return this.artViewer.DisplaySize;
			}
			set
			{
				this.artViewer.DisplaySize = value;
				// A new cell size changes the rows and columns as a resize does.
				this.ArtViewerControl_Resize( this, EventArgs.Empty );
			}
		}

		[Category( "Art Viewer" )]
		[DefaultValue( typeof( Color ), "DodgerBlue" )]
		[Description( "The grid color." )]
		public Color GridColor
		{
			get
			{
				return this.artViewer.GridColor;
			}
			set
			{
				this.artViewer.GridColor = value;
			}
		}

		public VScrollBar ScrollBar
		{
			get
			{
				return this.vScrollBar;
			}
		}

		[Category( "Art Viewer" )]
		[DefaultValue( typeof( Color ), "Blue" )]
		[Description( "The back color when selecting an 'art' item." )]
		public Color SelectionBackColor
		{
			get
			{
				return this.artViewer.SelectionBackColor;
			}
			set
			{
				this.artViewer.SelectionBackColor = value;
			}
		}

		[DefaultValue( typeof( Color ), "Blue" )]
		[Category( "Art Viewer" )]
		[Description( "The border color when selecting an 'art' item." )]
		public Color SelectionColorBorder
		{
			get
			{
				return this.artViewer.SelectionColorBorder;
			}
			set
			{
				this.artViewer.SelectionColorBorder = value;
			}
		}

		[Category( "Art Viewer" )]
		public int TotalCols
		{
			get
			{
				return this.artViewer.TotalCols;
			}
		}

		[Category( "Art Viewer" )]
		public int TotalRows
		{
			get
			{
				return this.artViewer.TotalRows;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.vScrollBar = new VScrollBar();
			this.artViewer = new ArtViewer();
			this.SuspendLayout();
			// 
			// vScrollBar
			// 
			this.vScrollBar.Dock = DockStyle.Right;
			this.vScrollBar.Enabled = false;
			this.vScrollBar.Location = new Point( 226, 0 );
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new Size( 17, 229 );
			this.vScrollBar.TabIndex = 1;
			this.vScrollBar.MouseLeave += new System.EventHandler( this.vScrollBar_MouseLeave );
			this.vScrollBar.ValueChanged += new System.EventHandler( this.vScrollBar_ValueChanged );
			this.vScrollBar.Scroll += new ScrollEventHandler( this.vScrollBar_Scroll );
			this.vScrollBar.MouseEnter += new System.EventHandler( this.vScrollBar_MouseEnter );
			// 
			// artViewer
			// 
			this.artViewer.BackgroundImageLayout = ImageLayout.None;
			this.artViewer.Dock = DockStyle.Fill;
			this.artViewer.Location = new Point( 0, 0 );
			this.artViewer.Name = "artViewer";
			this.artViewer.SelectedArtIndex = 0;
			this.artViewer.SelectedIndex = -1;
			this.artViewer.Size = new Size( 226, 229 );
			this.artViewer.StartIndex = 0;
			this.artViewer.TabIndex = 0;
			this.artViewer.Scroll += new WheelScrollEventHandler( artViewer_Scroll );
			// 
			// ArtViewerControl
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this.artViewer );
			this.Controls.Add( this.vScrollBar );
			this.Name = "ArtViewerControl";
			this.Size = new Size( 243, 229 );
			this.Load += new EventHandler( ArtViewerControl_Load );
			this.Resize += new EventHandler( ArtViewerControl_Resize );
			this.ResumeLayout( false );

		}
		#endregion

		public ArtViewerControl()
		{
			InitializeComponent();
		}

		public void vScrollBar_Scroll( object sender, ScrollEventArgs e )
		{
			// Turns the bar's row into the index of the first item shown, e.g. row 3 with 8
			// columns starts at item 24. The event args are never read, so internal callers pass
			// null.
			this.artViewer.StartIndex = this.vScrollBar.Value * this.artViewer.TotalCols;
			this.artViewer.Invalidate();
		}

		private void ArtViewerControl_Load( object sender, EventArgs e )
		{
			this.artViewer.Load();

			// The bar starts disabled and stays so when nothing was loaded.
			if (this.artViewer.Count > 0)
			{
				this.vScrollBar.Enabled = true;
			}

			this.vScrollBar.Maximum = this.artViewer.VScrollMaximum;
			this.vScrollBar.LargeChange = this.artViewer.VScrollLargeChange;
			// Opens on the row holding the selected item, e.g. SelectedIndex 17 with 5 columns
			// gives row 3. Integer division makes the initial SelectedIndex of -1 give row 0.
			this.vScrollBar.Value = this.artViewer.SelectedIndex / this.artViewer.TotalCols;
			// Syncing here makes the first wheel step count from the opening row.
			this.scrollAmount = this.vScrollBar.Value;

			this.vScrollBar_Scroll( vScrollBar, null );
		}

		private void ArtViewerControl_Resize( object sender, EventArgs e )
		{
			// A new size changes the visible and total rows, so the bar's range is refreshed, and
			// the columns, so the first item shown is worked out again from the bar's row.
			this.vScrollBar.Maximum = this.artViewer.VScrollMaximum;
			this.vScrollBar.LargeChange = this.artViewer.VScrollLargeChange;
			this.vScrollBar_Scroll( vScrollBar, null );
		}

		/// <summary>
		/// Row reached by wheel scrolling, kept apart from the bar's Value so successive deltas add
		/// onto it.
		/// </summary>
		private int scrollAmount;

		private void artViewer_Scroll( int delta, MouseEventArgs e )
		{
			// Clamps against the limits refreshed just before. Maximum - (LargeChange - 1) is the
			// highest Value the bar itself can reach, e.g. Maximum 100 and LargeChange 10 give 91.
			this.vScrollBar.Maximum = this.artViewer.VScrollMaximum;
			this.vScrollBar.LargeChange = this.artViewer.VScrollLargeChange;
			this.scrollAmount = Utility.Clamp( this.scrollAmount + delta, this.vScrollBar.Minimum, this.vScrollBar.Maximum - (this.vScrollBar.LargeChange - 1) );
			// This may raise ValueChanged, which copies the same row back. The direct call below
			// still runs when the clamped row is unchanged.
			this.vScrollBar.Value = this.scrollAmount;
			this.vScrollBar_Scroll( vScrollBar, null );
		}

		private void vScrollBar_ValueChanged( object sender, EventArgs e )
		{
			// Keeps the wheel's running row in step after the bar is dragged or clicked, so the
			// next wheel delta starts from the bar's position.
			this.scrollAmount = this.vScrollBar.Value;
			this.vScrollBar_Scroll( vScrollBar, null );
		}
		private void vScrollBar_MouseEnter( object sender, EventArgs e )
		{
			// GetFocus here and LooseFocus on leaving are called as a pair for each hover over the
			// bar.
			this.artViewer.GetFocus();
		}
		private void vScrollBar_MouseLeave( object sender, EventArgs e )
		{
			this.artViewer.LooseFocus();
		}
	}
}
