/*
 * Draws a grid of isometric cells. Calculate builds one ground tile per cell at positions from
 * GetLocation, paints them once into a bitmap and places the statics; OnResize runs it again, so
 * the layout follows the control's size. Statics are kept per cell in a dictionary of lists,
 * looked up by tile, hue and Z, and a cell's list is sorted again whenever a static is added or
 * changed. Painting copies the ground bitmap, then draws the cursor, then the statics from back to
 * front. Mouse moves put the cursor over the tile under the pointer and left clicks raise
 * CellClick, both only when ViewerOnly is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Genesis.Ultima;

namespace Genesis.Drawing
{
    /// <summary>
    /// An isometric diamond of MapSize cells around CellCenter, each a ground tile of TileID, with
    /// the statics placed on the cells and a cursor on the cell under the mouse.
    /// </summary>
    public class StaticViewer : Control
    {
        #region Variables

        public static readonly ApplyHue OrangeHue = new ApplyHue(Color.Orange);
        public static readonly ApplyHue RedHue = new ApplyHue(Color.Red);
        public static readonly ApplyHue YellowHue = new ApplyHue(Color.Yellow);

        /// <summary>
        /// Column and row counts of the grid; CellCenter comes from integer halves, so 9 by 9
        /// centres on cell (4,4).
        /// </summary>
        private Size mapSize = new Size(9, 9);
        private int tileID;
        private int randomAmount = 1;
        private bool showGrid = true;
        private bool viewerOnly;
        /// <summary>
        /// Rebuilt on every Calculate; the list is in row order, y then x.
        /// </summary>
        private List<MapTile> tiles = new List<MapTile>();
        /// <summary>
        /// Maps each cell to the statics on it. A list can stay in the map after it becomes empty.
        /// </summary>
        private Dictionary<Point, List<MapStatic>> statics = new Dictionary<Point, List<MapStatic>>();
        /// <summary>
        /// The tiles painted once by Calculate; null while the client area has no size.
        /// </summary>
        private Bitmap ground;
        private MapCursor cursor;

        #endregion

        #region Events

        /// <summary>
        /// A cell was left-clicked; not raised when ViewerOnly.
        /// </summary>
        public event EventHandler<CellEventArgs> CellClick;

        #endregion

        #region Properties

        public Size MapSize
        {
            get { return this.mapSize; }
        }

        /// <summary>
        /// The middle cell, which is drawn at the middle of the control; piece offsets count from it.
        /// </summary>
        public Point CellCenter
        {
            get { return new Point(this.mapSize.Width / 2, this.mapSize.Height / 2); }
        }

        public int TileID
        {
            get { return this.tileID; }
            // Changing this, RandomAmount or ShowGrid does not redraw the tiles; the change shows
            // only on the next Calculate or resize.
            set { this.tileID = value; }
        }

        public int RandomAmount
        {
            get { return this.randomAmount; }
            set { this.randomAmount = value; }
        }

        public bool ShowGrid
        {
            get { return this.showGrid; }
            set { this.showGrid = value; }
        }

        public bool ViewerOnly
        {
            get { return this.viewerOnly; }
            set { this.viewerOnly = value; }
        }

        #endregion

        #region Constructors

        public StaticViewer()
        {
            // Double buffering makes each repaint appear at once, so the control does not flicker
            // while the cursor follows the mouse.
            this.DoubleBuffered = true;
            MapCursors.Initialize(this);
            this.cursor = MapCursors.Cursor;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The centre of a cell on the control.
        /// </summary>
        public Point GetLocation(int x, int y)
        {
            // Offsets count from the middle cell, which maps to the control's centre; each step in
            // x moves 22 pixels right and 22 down, each step in y moves 22 left and 22 down. On a
            // 9 by 9 grid, cell (5,5) gives dx=1, dy=1, so x is the centre and y is the centre
            // plus 44.
            int dx = x - this.CellCenter.X;
            int dy = y - this.CellCenter.Y;

            return new Point(this.ClientSize.Width / 2 + (dx - dy) * 22, this.ClientSize.Height / 2 + (dx + dy) * 22);
        }

        /// <summary>
        /// Lays the tiles out again with the current terrain and grid setting, draws them once and
        /// moves the statics to their cells.
        /// </summary>
        public void Calculate()
        {
            // The old tiles are disposed before they are replaced, because every Calculate builds
            // a new set.
            foreach (MapTile tile in this.tiles)
                tile.Dispose();
            this.tiles.Clear();

            for (int y = 0; y < this.mapSize.Height; y++)
            {
                for (int x = 0; x < this.mapSize.Width; x++)
                {
                    // With the grid on, the tile gets the extra colour argument Color.Black;
                    // without the grid, it is made without one.
                    MapTile tile = this.showGrid
                        ? new MapTile(this, this.GetLocation(x, y), this.tileID, this.randomAmount, Color.Black)
                        : new MapTile(this, this.GetLocation(x, y), this.tileID, this.randomAmount);
                    tile.Cell = new Point(x, y);
                    this.tiles.Add(tile);
                }
            }

            if (this.ground != null)
                this.ground.Dispose();
            this.ground = null;

            // A bitmap cannot be made with a zero width or height, which can happen during layout,
            // so the ground stays null and OnPaint skips it.
            if (this.ClientSize.Width > 0 && this.ClientSize.Height > 0)
            {
                this.ground = new Bitmap(this.ClientSize.Width, this.ClientSize.Height, PixelFormat.Format32bppArgb);

                using (Graphics g = Graphics.FromImage(this.ground))
                {
                    foreach (MapTile tile in this.tiles)
                        tile.Draw(g);
                }
            }

            // Positions depend on ClientSize through GetLocation, so every static is moved again
            // after a resize. Statics added since the last Calculate get their position here.
            foreach (KeyValuePair<Point, List<MapStatic>> cell in this.statics)
            {
                foreach (MapStatic item in cell.Value)
                    item.Move(this.GetLocation(cell.Key.X, cell.Key.Y));
            }

            this.Invalidate();
        }

        public void AddStatic(int x, int y, MapStatic item)
        {
            Point cell = new Point(x, y);
            List<MapStatic> list;

            if (!this.statics.TryGetValue(cell, out list))
                this.statics[cell] = list = new List<MapStatic>();

            // Only the cell is recorded here, not the drawing position, which comes from
            // MoveStatic or Calculate. Sorting after each add keeps the drawing order within the
            // cell.
            item.Cell = cell;
            list.Add(item);
            list.Sort();
            this.Invalidate();
        }

        public void ClearStatics()
        {
            foreach (List<MapStatic> list in this.statics.Values)
            {
                foreach (MapStatic item in list)
                    item.Dispose();
            }

            this.statics.Clear();
            this.Invalidate();
        }

        /// <summary>
        /// The static drawn for the piece on the cell; null when there is none.
        /// </summary>
        private MapStatic Find(int x, int y, StaticPiece piece)
        {
            List<MapStatic> list;

            if (!this.statics.TryGetValue(new Point(x, y), out list))
                return null;

            // A static matches only when its tile, hue and Z all equal the piece's. When two
            // statics on a cell match, the first in sorted order is returned.
            return list.Find(item => item.TileID == piece.TileID && item.Hue == piece.Hue && item.Z == piece.Z);
        }

        /// <summary>
        /// Fails when the piece is not on the old cell or the same piece is already on the new one.
        /// </summary>
        public bool MoveStatic(int oldX, int oldY, int newX, int newY, StaticPiece piece)
        {
            MapStatic item = this.Find(oldX, oldY, piece);

            // Moving onto the same cell fails, because the second Find returns the same item. The
            // check also keeps two identical statics from sharing a cell.
            if (item == null || this.Find(newX, newY, piece) != null)
                return false;

            // The item is taken off its old list and moved to the new cell's position before
            // AddStatic records its cell and sorts it into the new list.
            this.statics[new Point(oldX, oldY)].Remove(item);
            item.Move(this.GetLocation(newX, newY));
            this.AddStatic(newX, newY, item);
            return true;
        }

        public void MarkRemove(int x, int y, StaticPiece piece, ApplyHue removeHue, ApplyHue markedHue)
        {
            // Nothing happens when no static on the cell matches the piece.
            this.Find(x, y, piece)?.Remove(removeHue, markedHue);
        }

        public void ClearRemove(int x, int y, StaticPiece piece)
        {
            this.Find(x, y, piece)?.ClearRemove();
        }

        /// <summary>
        /// Takes every static marked for removal off the grid.
        /// </summary>
        public void RemoveMarked()
        {
            foreach (List<MapStatic> list in this.statics.Values)
                list.RemoveAll(item => item.IsRemoving);

            this.Invalidate();
        }

        public void Select(int x, int y, StaticPiece piece, ApplyHue hue)
        {
            this.Find(x, y, piece)?.Select(hue);
        }

        public void ClearSelected()
        {
            foreach (List<MapStatic> list in this.statics.Values)
            {
                foreach (MapStatic item in list)
                    item.ClearSelected();
            }
        }

        /// <summary>
        /// Redraws the static of the old piece as the new one.
        /// </summary>
        public void Update(int x, int y, StaticPiece oldPiece, StaticPiece newPiece)
        {
            MapStatic item = this.Find(x, y, oldPiece);

            if (item == null)
                return;

            // Tile, hue and Z are also the keys Find searches by, so later calls must pass the new
            // piece to reach this static.
            item.TileID = newPiece.TileID;
            item.Hue = newPiece.Hue;
            item.Z = newPiece.Z;
            // The new values can change the static's place in the drawing order, so the cell's
            // list is sorted again.
            this.statics[new Point(x, y)].Sort();
            this.Invalidate();
        }

        private MapTile FindTile(Point point)
        {
            // The first tile in row order whose IsVisible accepts the point; null when the point
            // is over no tile.
            return this.tiles.Find(tile => tile.IsVisible(point));
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The ground, the cursor, then the statics from the back cells to the front ones.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.ground != null)
                e.Graphics.DrawImage(this.ground, 0, 0);

            this.cursor.Draw(e.Graphics);

            // A cell's screen depth grows with X+Y, so cells are drawn by that sum, with ties
            // ordered by X. For example, (2,0), (1,1) and (0,2) are drawn before (1,2), so nearer
            // statics cover farther ones. The cursor is drawn before the statics, so statics cover
            // it.
            foreach (Point cell in this.statics.Keys.OrderBy(p => p.X + p.Y).ThenBy(p => p.X))
            {
                foreach (MapStatic item in this.statics[cell])
                    item.Draw(e.Graphics);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Calculate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            MapTile tile = this.FindTile(e.Location);
            bool visible = tile != null && !this.viewerOnly;

            // The control repaints only when the cursor appears, disappears or changes cell, not
            // on every pixel the mouse moves.
            if (visible != this.cursor.Visible || (visible && tile.Cell != this.cursor.Cell))
            {
                this.cursor.Visible = visible;

                if (visible)
                {
                    this.cursor.Cell = tile.Cell;
                    // The cursor is placed 22 pixels left of and above the tile's location.
                    this.cursor.Location = new Point(tile.Location.X - 22, tile.Location.Y - 22);
                }

                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.cursor.Visible = false;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            MapTile tile = this.FindTile(e.Location);

            // The event is raised only for the left button, only outside viewer-only mode, only
            // over a tile and only when it has handlers.
            if (e.Button == MouseButtons.Left && !this.viewerOnly && tile != null && this.CellClick != null)
                this.CellClick(this, new CellEventArgs(tile.Cell.X, tile.Cell.Y));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ClearStatics disposes every static. The tiles and the ground bitmap are disposed
                // after it.
                this.ClearStatics();

                foreach (MapTile tile in this.tiles)
                    tile.Dispose();

                if (this.ground != null)
                    this.ground.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
