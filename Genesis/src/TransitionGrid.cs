/*
 * Shows a fixed 176-pixel square preview of isometric land tiles around a centre cell, with a
 * black diamond lattice, a red outline on the centre tile and, optionally, a static image on top.
 * Tiles live in a 21-slot bitmap array whose slots match the offsets in gridPoints one to one.
 * Recache swaps one slot and repaints. OnPaint draws the slots in index order, then the lattice,
 * then the static image. The control holds its own copies of the bitmaps and disposes them when
 * they are replaced or when the control is disposed.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Genesis
{
    public class TransitionGrid : PictureBox
    {
        private static readonly Pen GridColor = Pens.Black;

        private Bitmap[] grid;
        private Bitmap staticArt;
        private Point staticPosition;

        /// <summary>
        /// Top-left offset of each slot's 44-pixel tile from the paint origin (22,22). Slots 0 to 8
        /// form a 3x3 diamond centred on slot 4 at (44,44), and slots 9 to 20 ring it.
        /// </summary>
        private Point[] gridPoints = new Point[]
        {
            new Point(44, 0), new Point(66, 22), new Point(88, 44),
            new Point(22, 22), new Point(44, 44), new Point(66, 66),
            new Point(0, 44), new Point(22, 66), new Point(44, 88),

            new Point(66, -22), new Point(88, 0), new Point(110, 22),
            new Point(22, -22), new Point(110, 66), 

            new Point(0, 0), new Point(88, 88), new Point(-22, 22),
            new Point(66, 110), new Point(-22, 66), new Point(0, 88),
            new Point(22, 110),
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public TransitionGrid()
        {
            Size size = new Size(176, 176);
            staticPosition = Point.Empty;

            // Setting the minimum and maximum to the same size stops layout from resizing the
            // control.
            MinimumSize = MaximumSize = Size = size;

            // All painting happens in OnPaint, and double buffering keeps repaints from
            // flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            grid = new Bitmap[21];

            try
            {
                // Fills only the 3x3 core with land tile 2. If a load fails, the exception is
                // ignored and the remaining core slots stay empty.
                for (int i = 0; i < 9; i++)
                {
                    grid[i] = new Bitmap(Ultima.Art.GetLand(2));
                }
            }
            catch
            {
            }
        }

        public void SetStaticArt(Bitmap art, Point position)
        {
            // Copies the bitmap so later disposal of the copy leaves the caller's bitmap
            // untouched; the copy held before is disposed.
            ClearStaticArt();
            staticArt = new Bitmap(art);
            staticPosition = position;
            Invalidate();
        }

        public void ClearStaticArt()
        {
            if (staticArt != null)
            {
                staticArt.Dispose();
                staticArt = null;
                Invalidate();
            }
        }

        public void Recache(int index, int id)
        {
            try
            {
                if (grid == null)
                {
                    grid = new Bitmap[21];
                }

                // Disposing before replacing keeps one bitmap per slot. A negative id just clears
                // the slot. index must be 0 to 20 to have an offset. If anything throws here, the
                // exception is swallowed and nothing repaints.
                if (grid[index] != null)
                {
                    grid[index].Dispose();
                    grid[index] = null;
                }

                if (id >= 0)
                {
                    grid[index] = new Bitmap(Ultima.Art.GetLand(id));
                }

                Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Cleanup the bitmaps
            if (disposing)
            {
                for (int i = 0; i < grid.Length; i++)
                {
                    if (grid[i] != null)
                    {
                        grid[i].Dispose();
                        grid[i] = null;
                    }
                }
                // Leaves an array of 21 empty slots, so a later paint finds nothing to draw.
                grid = new Bitmap[21];
                if (staticArt != null)
                    staticArt.Dispose();
            }
            //Dispose controls:
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws the tiles, the grid and the static art
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);

            //Starting points
            int x = 22, y = 22;

            // Where two images overlap, the slot with the higher index is drawn on top.
            for (int i = 0; i < grid.Length; i++)
            {
                if (grid[i] != null)
                {
                    g.DrawImage(grid[i], new Point(x + gridPoints[i].X, y + gridPoints[i].Y));
                }
            }

            DrawGrid(g);

            if (staticArt != null)
            {
                // Places the static art relative to the centre tile. With staticPosition (0,0),
                // its top-left is (22+44, 22+44) = (66,66), the same corner as slot 4.
                g.DrawImage(staticArt, new Point(x + staticPosition.X + gridPoints[4].X, y + staticPosition.Y + gridPoints[4].Y));
            }
        }

        private void DrawGrid(Graphics g)
        {
            int x = 22, y = 22;

            int ix = 0;
            int iy = 0;

            // Each cell at (ix,iy), in steps of 44, gets a diamond through (ix+22,iy), (ix,iy+22),
            // (ix+22,iy+44) and (ix+44,iy+22). Neighbouring diamonds touch only at their vertices,
            // so the gaps between them are diamonds too, and the lattice lines bound both.
            for (int a = 0; a < 4; a++)
            {
                ix = a * 44;

                for (int b = 0; b < 4; b++)
                {
                    iy = b * 44;

                    g.DrawLine(GridColor, ix + 22, iy, ix, iy + 22);
                    g.DrawLine(GridColor, ix, iy + 22, ix + 22, iy + 44);
                    g.DrawLine(GridColor, ix + 22, iy + 44, ix + 44, iy + 22);
                    g.DrawLine(GridColor, ix + 44, iy + 22, ix + 22, iy);
                } //4x4 Grid
            }

            // Joins (88,66), (110,88), (88,110) and (66,88). This is the diamond of the tile drawn
            // at slot 4's corner (66,66), one of the lattice's gap cells.
            g.DrawLine(Pens.Red, new Point(x + 66, y + 44), new Point(x + 88, y + 66)); //North
            g.DrawLine(Pens.Red, new Point(x + 88, y + 66), new Point(x + 66, y + 88)); //East
            g.DrawLine(Pens.Red, new Point(x + 66, y + 88), new Point(x + 44, y + 66)); //South
            g.DrawLine(Pens.Red, new Point(x + 44, y + 66), new Point(x + 66, y + 44)); //West
        }
    } //Class
} //NameSpace
