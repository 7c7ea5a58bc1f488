/*
 * Draws one land tile as a 44-pixel diamond centred on location, with an optional random variation
 * of its art and an optional grid outline. Calculate builds the diamond path and region from the
 * constructor. Draw paints the land art and, when grid is set, strokes the path; IsVisible
 * hit-tests against the region. Location has no setter, so the shape stays where it was built.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Genesis.Ultima;

namespace Genesis.Drawing
{
	public class MapTile : IMapDrawable, IDisposable
	{
		private int randomAmount;
		private int tileID;
		private StaticViewer viewer;
		private Point cell;
		private Color gridColor;
		private bool grid;
		private Point location;
		private GraphicsPath path;
		private Region region;
		private Pen pen;

		public StaticViewer Viewer
		{
			get{return viewer;}
		}

		public Point Cell
		{
			get{return cell;}
			set{cell = value;}
		}

		public int RandomAmount
		{
			get{return randomAmount;}
			// Values outside 1 to 10 are clamped, e.g. 15 becomes 10; the constructors store
			// randAmount without clamping.
			set
			{if (value != randomAmount)
					randomAmount = Utility.Clamp(value, 1, 10);}
		}

		public int TileID
		{
			get{return tileID;}
			// Clamped to the range 0 to 16384 when set through this property.
			set
			{if (value != tileID)
					tileID=Utility.Clamp(value, 0, 16384);}
		}

		public Point Location
		{
			get{return location;}
		}
		
		public bool Grid
		{
			get{return grid;}
			// Only toggles drawing; the pen keeps the colour given at construction.
			set{grid=value;}
		}
		
		public MapTile(StaticViewer viewer, Point location, int tileID)
		{
			this.location = location;
			this.viewer = viewer;
			this.tileID = tileID;
			// Constructors without a grid colour draw a grid, once Grid is set, in black.
			this.randomAmount = 1;
			this.grid = false;
			this.gridColor = Color.Black;
			this.path = new GraphicsPath();
			this.pen=new Pen(gridColor);
			this.Calculate();
		}

		public MapTile(StaticViewer viewer, Point location, int tileID, int randAmount)
		{
			this.location = location;
			this.viewer = viewer;
			this.tileID = tileID;
			this.randomAmount = randAmount;
			this.grid = false;
			this.gridColor = Color.Black;
			this.path = new GraphicsPath();
			this.pen=new Pen(gridColor);
			this.Calculate();
		}

		public MapTile(StaticViewer viewer, Point location, int tileID, Color gridColor)
		{
			this.location = location;
			this.viewer = viewer;
			this.tileID = tileID;
			this.randomAmount = 1;
			this.grid = true;
			this.gridColor = gridColor;
			this.path = new GraphicsPath();
			this.pen=new Pen(gridColor);
			this.Calculate();
		}

		public MapTile(StaticViewer viewer, Point location, int tileID, int randAmount, Color gridColor)
		{
			this.location = location;
			this.viewer = viewer;
			this.tileID = tileID;
			this.randomAmount = randAmount;
			this.grid = true;
			this.gridColor = gridColor;
			this.path = new GraphicsPath();
			this.pen=new Pen(gridColor);
			this.Calculate();
		}

		public void Calculate()
		{
			path.StartFigure();
			// The corners are 22 pixels left, below, right and above location; e.g. location
			// (100,100) gives (78,100), (100,122), (122,100) and (100,78).
			path.AddLine(location.X - 22, location.Y, location.X, location.Y + 22);
			path.AddLine(location.X, location.Y + 22, location.X + 22, location.Y);
			path.AddLine(location.X + 22, location.Y, location.X, location.Y - 22);
			path.AddLine(location.X, location.Y - 22, location.X - 22, location.Y);
			path.CloseFigure();
			this.region=new Region(path);
		}
		
		public void Draw(Graphics g)
		{
			// The offset from Utility.Random is taken again on every call; if no land art exists
			// for the resulting ID, only the grid, if any, is drawn.
			int landID = tileID+Utility.Random(randomAmount);
			Bitmap bmp=null;
			if (Art.LandArtExists(landID))
				bmp=new Bitmap(Art.GetLand(landID));
			if (bmp!=null)
			{
				// Subtracting 22 places the 44-pixel art's top-left at the diamond's bounding-box
				// corner.
				g.DrawImage(bmp, location.X-22, location.Y-22);
				bmp.Dispose();
			}
			if (grid)
				g.DrawPath(pen, path);
		}

		public bool IsVisible(Point point)
		{
			return region.IsVisible(point);
		}

		public void Dispose()
		{
			if (path!=null)
			{
				path.Dispose();
				path=null;
			}
			if (region!=null)
			{
				region.Dispose();
				region=null;
			}
			if (pen!=null)
			{
				pen.Dispose();
				pen=null;
			}
		}
	}
}
