/*
 * Draws and hit-tests a diamond-shaped map cursor on a StaticViewer. Calculate turns the corner
 * offsets into a closed GraphicsPath placed at location, and builds a Region from it. Draw strokes
 * that path with pen and, when fill is set, fills the region with brush; IsVisible tests points
 * against the same region. Setters that change the location or colours rebuild the matching GDI
 * object and ask the viewer to repaint, so viewer must be assigned before any of them run.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Genesis.Drawing
{
	public class MapCursor : IMapDrawable, IDisposable
	{
		private Point location;
		private Color color;
		private bool fill;
		private Color fillColor;
		private GraphicsPath path;
		private Region region;
		private Pen pen;
		private Brush brush;
		private StaticViewer viewer;
		private Point cell;
		private bool visible;
		
		public Point Cell
		{
			get{return cell;}
			set{cell=value;}
		}

		public StaticViewer Viewer
		{
			get{return viewer;}
		}

		/// <summary>
		/// Consecutive pairs are the endpoints of four lines forming a 44-pixel diamond, with
		/// location as its top-left; e.g. location (100,50) gives corners (122,50), (100,72),
		/// (122,94) and (144,72).
		/// </summary>
		private readonly Point[] CursorShape = new Point[]
			{
				new Point(22, 0), new Point(0, 22),
				new Point(0, 22), new Point(22, 44),
				new Point(22, 44), new Point(44, 22),
				new Point(44, 22), new Point(22, 0)
			};

		/// <summary>
		/// Outline-only cursor: brush stays null, which Draw never uses while fill is false.
		/// </summary>
		public MapCursor(StaticViewer viewer, Point location, Color color)
		{
			this.viewer = viewer;
			this.location=location;
			this.color=color;
			this.fill=false;
			this.fillColor=Color.Black;
			this.path=new GraphicsPath();
			this.pen=new Pen(color);

			// Runs last because it calls viewer.Invalidate and reads the fields set above.
			this.Calculate();
		}

		public MapCursor(StaticViewer viewer, Point location, Color color, Color fillColor)
		{
			this.viewer = viewer;
			this.location=location;
			this.color=color;
			this.fillColor=fillColor;
			this.fill=true;
			this.path=new GraphicsPath();
			this.pen=new Pen(color);
			this.brush=new SolidBrush(fillColor);

			this.Calculate();
		}

		public void Calculate()
		{
			// Reset drops the previous figure, so a later call moves the shape instead of adding a
			// second diamond.
			path.Reset();
			path.StartFigure();
			for (int i = 0; i < CursorShape.Length; i += 2)
			{
				path.AddLine(
					this.location.X + CursorShape[i].X,
					this.location.Y + CursorShape[i].Y,
					this.location.X + CursorShape[i + 1].X,
					this.location.Y + CursorShape[i + 1].Y
					);
			}
			path.CloseFigure();
			// The old region is disposed before a new one replaces it.
			if (region != null)
			{
				region.Dispose();
				region = null;
			}
			region=new Region(path);
			viewer.Invalidate();
		}
		
		public bool Visible
		{
			get{return this.visible;}
			set{this.visible=value;}
		}

		public void Draw(Graphics g)
		{
			// visible starts false in both constructors, so nothing is drawn until Visible is set.
			if (!visible)
				return;
			if (fill)
				g.FillRegion(brush, region);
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
			if (brush!=null)
			{
				brush.Dispose();
				brush=null;
			}
			if (pen!=null)
			{
				pen.Dispose();
				pen=null;
			}
		}

		public Color Color
		{
			get{return color;}
			set
			{
				// The pen is only rebuilt when the colour actually changes, which avoids a repaint
				// for the same value.
				if (color!=value)
				{
					color=value;
					if (pen!=null)
					{
						pen.Dispose();
						pen=null;
					}
					pen=new Pen(color);
					this.viewer.Invalidate();
				}
			}
		}

		public bool Fill
		{
			get{return fill;}
			set
			{
				if (fill!=value)
				{
					fill=value;
					if (brush!=null)
					{
						brush.Dispose();
						brush=null;
					}
					// Turning fill on rebuilds the brush from the stored fillColor; turning it off
					// leaves brush null.
					if (fill)
						brush=new SolidBrush(fillColor);
					this.viewer.Invalidate();
				}
			}
		}

		public Color FillColor
		{
			get{return fillColor;}
			set
			{
				if (fillColor!=value)
				{
					fillColor=value;
					// Setting a fill colour also switches filling on, even if Fill was false.
					fill=true;
					if (brush!=null)
					{
						brush.Dispose();
						brush=null;
					}
					brush=new SolidBrush(fillColor);
					this.viewer.Invalidate();
				}
			}
		}

		public Point Location
		{
			get{return location;}
			set
			{
				location=value;
				// Calculate rebuilds the path and region at the new location and repaints.
				this.Calculate();
			}
		}
	}
}
