/*
 * Draws a fixed 44x44 diamond-shaped button that shows either a land tile image from Art.GetLand
 * or a flat tile colour, with its Text optionally shown in a small black box. The mouse handlers
 * move a three-value state between normal, hover and down, and each change invalidates the control
 * so OnPaint redraws it. OnPaint also assigns the diamond as the control's Region, which limits
 * drawing and mouse hits to that shape. Setting TileID only loads art while UseArt is already
 * true, so UseArt must be set first.
 */
#region References
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Genesis.Ultima;
#endregion

namespace Genesis
{
	public class TransitionButton : Button
	{
		private enum ButtonState
		{
			Normal,
			Hover,
			Down
		}

		private ButtonState state;
		private bool showLetters;
		private bool useArt;
		private ushort tileID;
		private Color tileColor;

		private Bitmap landArt;

		public bool ShowLetters
		{
			get { return showLetters; }
			set
			{
				showLetters = value;

				Invalidate();
			}
		}

		public bool UseArt
		{
			get { return useArt; }
			set
			{
				useArt = value;

				// Turning art off frees the cached bitmap, so turning it back on draws the flat
				// colour until TileID is set again.
				if (!value && landArt != null)
				{
					landArt.Dispose();
					landArt = null;
				}

				Invalidate();
			}
		}

		public Color TileColor
		{
			get { return tileColor; }
			set
			{
				tileColor = value;

				Invalidate();
			}
		}

		public ushort TileID
		{
			get { return tileID; }
			set
			{
				// While UseArt is false the id is dropped, not stored for later.
				if (!UseArt)
					return;

				tileID = value;

				try
				{
					// The copy is made before the old bitmap is freed, so if this throws, the
					// catch keeps the previous image while tileID already holds the new id.
					Bitmap art = new Bitmap(Art.GetLand(tileID));
					if (landArt != null)
						landArt.Dispose();
					landArt = art;
				}
				catch { }

				Invalidate();
			}
		}

		/// <summary>
		/// Read in pairs: each two points form one border segment drawn by OnPaint.
		/// </summary>
		private readonly Point[] ButtonShapeBorder = new[] {
			new Point(22, 0), new Point(0, 22),
			new Point(0, 22), new Point(22, 44),
			new Point(21, 44), new Point(44, 21),
			new Point(44, 23), new Point(21, 0)
		};

		/// <summary>
		/// Also read in pairs, tracing the diamond with corners at (22,0), (0,22), (22,44) and
		/// (44,22); used for the fill path and the clip region.
		/// </summary>
		private readonly Point[] ButtonShape = new[] {
			new Point(22, 0), new Point(0, 22),
			new Point(0, 22), new Point(22, 44),
			new Point(22, 44), new Point(44, 22),
			new Point(44, 22), new Point(22, 0)
		};

		public TransitionButton()
		{
			state = ButtonState.Normal;

			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer,
					 true);

			// The size is locked because every shape and text coordinate is hard-coded for 44x44.
			var s = new Size(44, 44);

			MinimumSize = s;
			MaximumSize = s;
			Size = s;

			showLetters = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (landArt != null)
					landArt.Dispose();
			}

			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			g.Clear(BackColor);

			var path = new GraphicsPath();

			// Stepping by two takes each pair as one segment, so the array length must stay even.
			for (int i = 0; i < ButtonShape.Length; i += 2)
				path.AddLine(ButtonShape[i], ButtonShape[i + 1]);

			// Closed, or libgdiplus makes the region of the open figure clip every later paint away.
			path.CloseFigure();

			var region = new Region(path);

			// Normal keeps opaque ButtonFace, hover uses Highlight at alpha 90 and down uses
			// Highlight at alpha 200.
			var alpha = 255;
			var color = SystemColors.ButtonFace;

			switch (state)
			{
				case ButtonState.Hover:
					{
						alpha = 90;
						color = SystemColors.Highlight;
						break;
					}
				case ButtonState.Down:
					{
						alpha = 200;
						color = SystemColors.Highlight;
						break;
					}
			}

			var highlightBrush = new SolidBrush(Color.FromArgb(alpha, color));

			// In the normal state the face colour goes under the tile; hover and down instead
			// paint the translucent highlight over everything at the end.
			if (state == ButtonState.Normal)
				g.FillRegion(highlightBrush, region);

			var textBrush = new SolidBrush(ForeColor);

			if ((landArt != null) && UseArt)
				g.DrawImage(landArt, new Point(0, 0));
			else
			{
				var tileBrush = new SolidBrush(tileColor);

				g.FillRegion(tileBrush, region);

				tileBrush.Dispose();
			}

			if (!string.IsNullOrEmpty(Text) && ShowLetters)
			{
				// A fixed box near the diamond's centre that fits about one character.
				g.FillRectangle(Brushes.Black, new Rectangle(17, 18, 10, 10));
				g.DrawRectangle(Pens.White, new Rectangle(16, 17, 11, 11));

				g.DrawString(Text, Font, Brushes.White, new PointF(17f, 16));
			}

			if (state == ButtonState.Down || state == ButtonState.Hover)
				g.FillRegion(highlightBrush, region);

			for (int i = 0; i < ButtonShapeBorder.Length; i += 2)
				g.DrawLine(Pens.Black, ButtonShapeBorder[i], ButtonShapeBorder[i + 1]);

			Region = region;

			textBrush.Dispose();
			highlightBrush.Dispose();

			path.Dispose();
		}

		protected override void OnMouseEnter(System.EventArgs e)
		{
			state = ButtonState.Hover;

			Invalidate();

			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			state = ButtonState.Normal;

			Invalidate();

			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				state = ButtonState.Down;

				Invalidate();
			}

			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			state = ButtonState.Normal;

			Invalidate();

			base.OnMouseUp(e);
		}
	}
}
