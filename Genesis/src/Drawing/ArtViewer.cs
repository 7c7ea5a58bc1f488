/*
 * Displays land or static art as a grid of fixed-size cells, one item per cell, in the order of
 * the shared Items snapshot. OnResize counts the whole columns and rows, Load sizes a per-row
 * bitmap cache, and the row indexer renders each row once on demand, with one shared blank row for
 * anything past the cache. OnPaint draws the visible rows from StartIndex / cols, then the
 * selection box and a hover popup. Mouse handlers turn pixel positions into cell and item
 * positions and raise the selection, hover and click events. The wheel only reports a step through
 * Scroll, so moving the view is up to whoever sets StartIndex. Load must run after OnResize has
 * set cols; until Load runs, only the grid is painted.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Genesis.Ultima;
using System.Drawing;
using System.Windows.Forms;

namespace Genesis.Drawing
{
    public class ArtViewer : Control
    {
        /// <summary>
        /// One bitmap per grid row, indexed by absolute row (item row * cols, not counting
        /// StartIndex), null until Load and filled lazily by the indexer.
        /// </summary>
        private Bitmap[] artCache;
        /// <summary>
        /// Single row bitmap shared by every row at or past artCache.Length, created on first use
        /// and dropped when its color or the size changes.
        /// </summary>
        private Bitmap blankCache;
        private Color blankCacheBackColor;
        private int cols;
        /// <summary>
        /// Cell under the mouse in column and row units relative to the top of the control; (-1,
        /// -1) means the mouse is outside and no hover is drawn.
        /// </summary>
        private Point cursorPosition;
        private Size displaySize;
        private Color gridColor;
        private int rows;
        /// <summary>
        /// Position in Items, not the art id that SelectedArtIndex uses; -1 when nothing is
        /// selected.
        /// </summary>
        private int selectedIndex;
        private ArtEntry selectedItem;
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave; wheel steps are reported only while it is
        /// true.
        /// </summary>
        private bool focused;
        private List<int> selectedIndexes;
        private List<ArtEntry> selectedItems;
        private Color selectionBackColor;
        private Color selectionColorBorder;
        /// <summary>
        /// Item position of the top-left cell; OnPaint turns it into a row with StartIndex / cols.
        /// </summary>
        private int startIndex;
        private ArtType type;

        [Category("Art Viewer")]
        public event EventHandler ArtClick;

        [Category("Art Viewer")]
        public event EventHandler ArtDoubleClick;

        /// <summary>
        /// Both delegates carry the viewer as sender; HoverArtEventArgs holds an item position and
        /// entry, ArtSelectionEventArgs old and new positions in Items.
        /// </summary>
        public delegate void HoverArtEventHandler(object sender, HoverArtEventArgs e);
        public delegate void ArtSelectionEventHandler(object sender, ArtSelectionEventArgs e);

        [Category("Art Viewer")]
        public event HoverArtEventHandler ArtHover;

        /// <summary>
        /// Raised only by the SelectedArtIndex setter, before the selection fields change.
        /// </summary>
        [Category("Art Viewer")]
        public event ArtSelectionEventHandler ArtIndexSelectedChanged;

        [Category("Art Viewer")]
        public event HoverArtEventHandler ArtLeave;

        /// <summary>
        /// Raised by a left click and by the SelectedIndex setter; the click raises it after the
        /// fields change, the setter before.
        /// </summary>
        [Category("Art Viewer")]
        public event ArtSelectionEventHandler ArtSelectedChanged;

        [Category("Art Viewer")]
        public event EventHandler ArtTypeChanged;

        [Category("Art Viewer")]
        public event EventHandler DisplaySizeChanged;

        [Category("Art Viewer")]
        public event WheelScrollEventHandler Scroll;

        public ArtViewer()
            : this(ArtType.Land)
        {
        }

        public ArtViewer(ArtType type)
        {
            this.type = type;
            this.focused = false;
            // All drawing goes through OnPaint into a back buffer; OnPaint paints the background
            // itself with g.Clear.
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.UserPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            gridColor = Color.DodgerBlue;
            blankCacheBackColor = Color.Gray;
            selectionBackColor = Color.Blue;
            selectionColorBorder = Color.Blue;
            cursorPosition = new Point(-1, -1);
            displaySize = new Size(45, 45);
            selectedIndex = -1;
            startIndex = 0;
            selectedItem = null;
            selectedIndexes = new List<int>();
            selectedItems = new List<ArtEntry>();
        }

        /// <summary>
        /// NewIndex and OldIndex are positions in Items, never art ids, and OldIndex is -1 when
        /// there was no selection.
        /// </summary>
        public class ArtSelectionEventArgs : EventArgs
        {
            private ArtType aType;
            private int newIndex;
            private int oldIndex;

            public ArtSelectionEventArgs(ArtType aType, int newIndex, int oldIndex)
            {
                this.oldIndex = oldIndex;
                this.newIndex = newIndex;
                this.aType = aType;
            }

            public ArtType ArtType
            {
                get { return this.aType; }
            }

            public int NewIndex
            {
                get { return this.newIndex; }
            }

            public int OldIndex
            {
                get { return this.oldIndex; }
            }
        }

        public class HoverArtEventArgs : EventArgs
        {
            private int index;
            private ArtEntry item;

            public HoverArtEventArgs(int index, ArtEntry item)
            {
                this.index = index;
                this.item = item;
            }

            public int Index
            {
                get { return this.index; }
            }

            public ArtEntry Item
            {
                get { return this.item; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Row bitmaps belong to the viewer and are freed here; the static Items arrays are
                // shared and left alone.
                if (artCache != null)
                    Array.ForEach(artCache, delegate(Bitmap d)
                    {
                        if (d != null) d.Dispose();
                    }
                    );
                if (blankCache != null) blankCache.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Draw an art grid.
        /// </summary>
        private void DrawGrid(System.Drawing.Graphics g)
        {
            System.Drawing.Pen pen = new System.Drawing.Pen(this.gridColor);
            // Each pass draws lines from the origin, and the last values of r and c give
            // full-length lines, so the result is cols + 1 vertical and rows + 1 horizontal lines.
            // With cols 4 and 45 px cells, vertical lines fall at 0, 45, 90, 135 and 180.
            for (int c = 0; c <= this.cols; c++)
            {
                for (int r = 0; r <= this.rows; r++)
                {
                    g.DrawLine(pen, c * this.displaySize.Width, 0, c * this.displaySize.Width, r * this.displaySize.Height);
                    g.DrawLine(pen, 0, r * this.displaySize.Height, c * this.displaySize.Width, r * this.displaySize.Height);
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Draw the hover item.
        /// </summary>
        protected void DrawHover(Graphics g)
        {
            int x = cursorPosition.X, y = cursorPosition.Y;
            // This item position adds StartIndex directly, while the painted rows start at
            // StartIndex / cols.
            int index = startIndex + x + y * cols;

            // The cursor is never negative here, since OnPaint calls this only when cursorPosition
            // is not (-1, -1).
            if (index < Count)
            {
                int id = Items[index].Index;
                Bitmap image = GetArt(id);

                Point location = new Point();
                // Centers the full-size art on the hovered cell, moved up and left by 3 px, then
                // clamps it to the control. With x = 1, 45 px cells and a 44 px wide image:
                // Round(67.5) = 68, minus 22, minus 3 gives 43.
                location.X = (int)Math.Round((double)x * displaySize.Width + displaySize.Width / 2.0) - (int)Math.Round((double)image.Width / 2.0) - 3;
                if (location.X < 0) location.X = 0;
                if ((location.X + image.Width) > Width) location.X = (Width - image.Width) - 3;
                location.Y = (int)Math.Round((double)y * displaySize.Height + displaySize.Height / 2.0) - (int)Math.Round((double)image.Height / 2.0) - 3;
                if (location.Y < 0) location.Y = 0;
                if ((location.Y + image.Height) > Height) location.Y = (Height - image.Height) - 3;

                Rectangle r = new Rectangle(location, image.Size);
                System.Drawing.SolidBrush shadow = new System.Drawing.SolidBrush(Color.FromArgb(127, Color.Black));

                // The half-transparent shadow is drawn 5 px down and right first, so the white box
                // and image cover all but its offset edge.
                g.FillRectangle(shadow, location.X + 5, location.Y + 5, r.Width, r.Height);
                g.FillRectangle(Brushes.White, r);
                g.DrawRectangle(Pens.Black, r);

                g.DrawImage(image, location);

                // Raised on every paint while the mouse rests on an item, not only when the cell
                // changes.
                if (this.ArtHover != null)
                    this.ArtHover(this, new HoverArtEventArgs(index, Items[index]));

                // GetArt returns a new bitmap each call, so it is disposed once drawn.
                image.Dispose();
                shadow.Dispose();
            }
        }

        public Bitmap GetArt(int index)
        {
            // Returns a new Bitmap built from the Art image, owned by the caller; any other art
            // type yields null.
            switch (type)
            {
                case ArtType.Land: return new Bitmap(Art.GetLand(index));
                case ArtType.Static: return new Bitmap(Art.GetStatic(index));
                default: return null;
            }
        }

        public void Load()
        {
            // Two rows more than Count / cols, rounded to even. Count 10 and cols 4 gives
            // Round(2.5) = 2, so 4 cached rows; rows past the items are drawn in the background
            // color. With Count 0, artCache stays null and OnPaint draws only the grid.
            if (Count > 0)
                artCache = new Bitmap[(int)Math.Round((double)Count / (double)cols) + 1 + 1]; // 'Extra' row cache
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // Only raised once something is selected; the double click's own first click has
            // already selected through OnMouseDown.
            if (SelectedIndex >= 0 && ArtDoubleClick != null)
                this.ArtDoubleClick(this, new EventArgs());

            base.OnDoubleClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Taking focus on hover is what lets the wheel scroll without a click first.
            this.GetFocus();
            base.OnMouseEnter(e);
        }

      
        public void GetFocus()
        {
            this.Focus();
            this.focused = true;
            Invalidate();
        }

        public void LooseFocus()
        {
            this.focused = false;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.cursorPosition = new Point(-1, -1);

            // Index -1 marks the leave, and the item is the current selection rather than the last
            // hovered one.
            if (this.ArtLeave != null)
                this.ArtLeave(this, new HoverArtEventArgs(-1, selectedItem));
            this.LooseFocus();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point newCursorPosition = new Point(e.X / this.displaySize.Width, e.Y / this.displaySize.Height);
            // Repaints only when the cell changes, and ignores the partial column past the last
            // whole one. Y is not bounded here; DrawHover skips positions at or past Count.
            if (newCursorPosition.X < this.cols && (newCursorPosition.X != this.cursorPosition.X | newCursorPosition.Y != this.cursorPosition.Y))
            {
                this.cursorPosition = newCursorPosition;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int index = ((e.X / displaySize.Width) + ((e.Y / displaySize.Height) * cols)) + startIndex;
            // As in OnMouseMove, the partial column past the last whole one is ignored.
            if (index < Count && e.Button == MouseButtons.Left && (e.X / displaySize.Width) < cols)
            {
                // The click re-selects even the already selected item, so ArtSelectedChanged and
                // ArtClick fire on every valid left click.
                int oldIndex = selectedIndex;
                this.selectedItem = Items[index];
                this.selectedIndex = index;
                if (this.ArtSelectedChanged != null)
                    this.ArtSelectedChanged(this, new ArtSelectionEventArgs(type, this.selectedIndex, oldIndex));
                if (ArtClick != null)
                    ArtClick(this, new EventArgs());

                Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // One notch is a Delta of 120, so wheel up gives -1 and wheel down +1; a Delta under
            // 120, such as 60, gives 0 through integer division.
            int step = -(e.Delta / 120);
            if (focused)    
                if (this.Scroll != null) this.Scroll(step, e);
            
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Items always returns an array in the code shown, so in practice artCache decides
            // whether Load has run.
            if (Items != null && this.artCache != null)
            {
                Rectangle selectedArtLocation = Rectangle.Empty;

                g.Clear(this.BackColor);
                // The grid is drawn before the rows and again after them, so grid lines show over
                // the row bitmaps.
                this.DrawGrid(g);

                Region clip = g.Clip;
                int topRow = (this.StartIndex / this.cols);
                bool hasSelection = false;
                // Draws rows + 1 rows, the extra one filling any partial row at the bottom; rows
                // past the cache come back as the blank row.
                for (int y = 0; y <= this.rows; y++)
                {
                    g.DrawImage(this[y + topRow], 0, y * this.displaySize.Height);

                    // With no selection, -1 / cols is 0 in C#, so row 0 can match here; the
                    // selectedIndex >= 0 test below keeps that from drawing.
                    if (!hasSelection && ((y + topRow) == (this.selectedIndex / this.cols)))
                    {
                        hasSelection = true;
                        selectedArtLocation = new Rectangle(((this.selectedIndex % this.cols) * displaySize.Width), y * displaySize.Height, this.displaySize.Width, this.displaySize.Height);
                    }
                }
                this.DrawGrid(g);

                if (hasSelection && this.selectedIndex >= 0)
                {
                    Region reg = new Region(selectedArtLocation);
                    // The box is grown by 5 px on each side and drawn without a clip, so the
                    // highlight spills onto neighbouring cells, while the art itself is then
                    // clipped back to its cell.
                    selectedArtLocation.Inflate(5, 5);
                    Pen p = new Pen(this.selectionColorBorder);
                    SolidBrush b = new SolidBrush(this.selectionBackColor);
                    g.FillRectangle(b, selectedArtLocation);
                    g.DrawRectangle(p, selectedArtLocation);
                    b.Dispose();
                    p.Dispose();
                    selectedArtLocation.Inflate(-5, -5);
                    g.Clip = reg;
                    Bitmap art = GetArt(this.selectedItem.Index);
                    g.DrawImage(art, selectedArtLocation.Location);
                    art.Dispose();
                    g.Clip = clip;
                    reg.Dispose();
                }

                g.Clip = clip;
                if (!this.cursorPosition.Equals(new Point(-1, -1)))
                {
                    this.DrawHover(e.Graphics);
                }
                clip.Dispose();
            }
            else this.DrawGrid(g);
        }

        protected override void OnResize(EventArgs e)
        {
            // The overview's Load precondition holds here: cols is what keeps the cache and paint
            // sizes right.
            base.OnResize(e);
            // Only whole cells count. For example, a width of 200 with 45 px cells gives 4 cols. A
            // control narrower or lower than one cell still counts one, which OnPaint and Load
            // divide by.
            this.cols = Math.Max(1, Width / displaySize.Width);
            this.rows = Math.Max(1, Height / displaySize.Height);
            // Rows cached for the old size are dropped and the cache is sized again for the new
            // column count.
            if (this.artCache != null)
            {
                Array.ForEach(this.artCache, delegate(Bitmap d) { if (d != null) d.Dispose(); });
                if (this.blankCache != null) this.blankCache.Dispose();
                this.blankCache = null;
                Load();
            }
            Invalidate();
        }

        [Category("Art Viewer"),
        DefaultValue(typeof(ArtType), "Land"),
        Description("The Art Type to display.")]
        public ArtType ArtType
        {
            get { return this.type; }
            set
            {
                // Changing the type clears the selection position and scroll position, then
                // rebuilds the row cache, because cached rows hold the other type's art; the blank
                // row is kept since its size and color are unchanged.
                if (this.type != value)
                {
                    this.type = value;
                    this.selectedIndex = -1;
                    this.startIndex = 0;
                    Invalidate();
                    if (this.ArtTypeChanged != null)
                        this.ArtTypeChanged(this, new EventArgs());
                    if (this.artCache != null && this.artCache.Length > 0)
                    {
                        Array.ForEach(this.artCache, delegate(Bitmap d) { if (d != null) d.Dispose(); });
                        Load();
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and fixed; assignments to this and the other hidden overrides
        /// below are ignored.
        /// </summary>
        [Browsable(false)]
        public override bool AutoSize
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { }
        }

        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return ImageLayout.None; }
            set { }
        }

        [Category("Art Viewer"),
        Description("The back color of the blank cache row."),
        DefaultValue(typeof(Color), "Gray")]
        public Color BlankCacheBackColor
        {
            get { return this.blankCacheBackColor; }
            set
            {
                // Rows already in artCache were cleared with the old color and keep it until they
                // are rebuilt; only the blank row is recreated.
                blankCacheBackColor = value;
                if (this.blankCache != null) this.blankCache.Dispose();
                this.blankCache = null;
                Invalidate();
            }
        }

        [Category("Art Viewer"),
        Description("The total items in the art viewer.")]
        public int Count
        {
            get
            {
                // Reads the live collection size, while Items is built once per art type.
                switch (this.type)
                {
                    case ArtType.Land: return ArtCache.LandArts.Count;
                    case ArtType.Static: return ArtCache.StaticArts.Count;
                    default: return 0;
                }
            }
        }

        [Category("Art Viewer"),
        DefaultValue(typeof(Size), "45, 45"),
        Description("The display size for the grid and item")]
        public Size DisplaySize
        {
            get { return this.displaySize; }
            set
            {
                if (this.displaySize != value)
                {
                    // Cell sizes of zero width or height would make OnResize divide by zero.
                    this.displaySize = value;
                    // Recounts the cells and rebuilds the cached rows for the new size.
                    this.OnResize(EventArgs.Empty);
                    if (this.DisplaySizeChanged != null)
                        this.DisplaySizeChanged(this, new EventArgs());
                }
            }
        }

        [Browsable(false)]
        public override Font Font
        {
            get { return base.Font; }
            set { }
        }

        [Browsable(false)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { }
        }

        [Category("Art Viewer"),
        DefaultValue(typeof(Color), "DodgerBlue"),
        Description("The grid color.")]
        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; Invalidate(); }
        }

        public Bitmap this[int row]
        {
            get
            {
                Bitmap image = null;

                if (row >= this.artCache.Length)
                {
                    if (blankCache == null)
                    {
                        // 32 bpp: libgdiplus cannot draw into a 16 bpp bitmap.
                        image = new Bitmap(this.cols * this.displaySize.Width, this.displaySize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        Graphics g = Graphics.FromImage(image);
                        g.Clear(this.blankCacheBackColor);
                        g.Dispose();
                        return this.blankCache = image;
                    }
                    else return this.blankCache;
                }

                if (artCache[row] != null) return artCache[row];

                image = new Bitmap(this.cols * this.displaySize.Width, this.displaySize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g1 = Graphics.FromImage(image);

                g1.Clear(blankCacheBackColor);

                Region clip = g1.Clip;
                Rectangle clipRectangle = new Rectangle(0, 0, this.cols * this.displaySize.Width, this.rows * this.displaySize.Height);
                Region clipRegion = new Region(clipRectangle);

                g1.Clip = clipRegion;

                SolidBrush artBlockBrush = new System.Drawing.SolidBrush(Color.White);

                // Each cell is clipped to its own rectangle, filled white and given its art 1 px
                // in from the left, so art larger than the cell is cut at the cell edge.
                for (int col = 0, total = this.cols - 1; col <= total; col++)
                {
                    int index = row * this.cols + col;

                    if (index < this.Count)
                    {
                        Bitmap artImage = this.GetArt(Items[index].Index);
                        clipRectangle = new Rectangle(col * this.displaySize.Width, 0, this.displaySize.Width, this.displaySize.Height);
                        clipRegion = new Region(clipRectangle);
                        g1.Clip = clipRegion;
                        g1.FillRectangle(artBlockBrush, col * this.displaySize.Width, 0, this.displaySize.Width, this.displaySize.Height);
                        g1.DrawImage(artImage, col * this.displaySize.Width + 1, 0);
                        artImage.Dispose(); clipRegion.Dispose();
                    }
                }

                artBlockBrush.Dispose();
                g1.Clip = clip;
                clip.Dispose();
                g1.Dispose();
                return this.artCache[row] = image;
            }
        }

        [Browsable(false)]
        public ArtEntry[] Items
        {
            get
            {
                // The arrays are built once from the collection values and kept in static fields
                // shared by every ArtViewer, so entries added to ArtCache later do not appear
                // here.
                switch (this.type)
                {
                    case ArtType.Land:
                        if (ArtViewer.landCache != null)
                            return ArtViewer.landCache;
                        return ArtViewer.landCache = new List<ArtEntry>(ArtCache.LandArts.Values).ToArray();
                    case ArtType.Static:
                        if (ArtViewer.staticCache != null)
                            return ArtViewer.staticCache;
                        return ArtViewer.staticCache = new List<ArtEntry>(ArtCache.StaticArts.Values).ToArray();
                    default: 
                        return new ArtEntry[0];
                }
            }
        }

        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get { return RightToLeft.No; }
            set { }
        }

        [Browsable(false)]
        public int SelectedArtIndex
        {
            // Returns the art id of the selected entry, or 0 when nothing is selected.
            get
            {
                if (this.selectedIndex == -1) return 0;
                return this.Items[this.selectedIndex].Index;
            }
            set
            {
                if (this.Count > 0)
                {
                    // Searches Items for the entry with this art id. An unknown id leaves the
                    // selection as it is, and a known one raises the event even if it is already
                    // selected.
                    int index = Array.FindIndex(Items, delegate(ArtEntry entry) { return entry.Index == value; });
                    if (index != -1)
                    {
                        if (this.ArtIndexSelectedChanged != null)
                            this.ArtIndexSelectedChanged(this, new ArtSelectionEventArgs(type, index, selectedIndex));

                        this.selectedIndex = index;
                        this.selectedItem = Items[index];
                        Invalidate();
                    }
                }
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                // Value must be below Items.Length; any negative value clears the selected item,
                // and the event sees the old state because it is raised before the fields change.
                if (value != this.selectedIndex) 
                {
                    if (this.ArtSelectedChanged != null)
                        this.ArtSelectedChanged(this, new ArtSelectionEventArgs(type, value, selectedIndex));

                    this.selectedIndex = value;
                    this.selectedItem = value < 0 ? null : this.Items[value];
                    Invalidate();
                }
            }
        }

        [Browsable(false)]
        public ArtEntry SelectedItem
        {
            get { return this.selectedItem; }
        }

        [Category("Art Viewer"),
        Description("The back color when selecting an 'art' item."),
        DefaultValue(typeof(Color), "Blue")]
        public Color SelectionBackColor
        {
            get { return selectionBackColor; }
            set { selectionBackColor = value; Invalidate(); }
        }

        [Category("Art Viewer"),
        Description("The border color when selecting an 'art' item."),
        DefaultValue(typeof(Color), "Blue")]
        public Color SelectionColorBorder
        {
            get { return this.selectionColorBorder; }
            set { this.selectionColorBorder = value; Invalidate(); }
        }

        [Browsable(false)]
        public int StartIndex
        {
            get { return this.startIndex; }
            // Neither clamped nor repainted here; OnPaint shows rows from StartIndex / cols, so 10
            // with cols 4 starts at row 2.
            set { this.startIndex = value; }
        }

        [Browsable(false)]
        public override string Text
        {
            get { return ""; }
            set { }
        }

        [Category("Art Viewer")]
        public int TotalCols
        {
            get { return this.cols; }
        }

        [Category("Art Viewer")]
        public int TotalRows
        {
            get { return this.rows; }
        }

        [Browsable(false)]
        public int VScrollLargeChange
        {
            // One less than the whole visible rows, so a page step leaves one row in view; with
            // rows 1 it is 0.
            get { return this.rows - 1; }
        }

        [Browsable(false)]
        public int VScrollMaximum
        {
            // Rounds Count / cols to even and adds one; Count 10 and cols 4 gives Round(2.5) = 2,
            // so 3.
            get { return (int)Math.Round((double)Count / (double)this.cols) + 1; }
        }

        /// <summary>
        /// Shared by every ArtViewer and filled on first use of Items for each art type.
        /// </summary>
        private static ArtEntry[] landCache;
        private static ArtEntry[] staticCache;
    }
}
