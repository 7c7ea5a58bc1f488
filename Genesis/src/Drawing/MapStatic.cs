/*
 * Represents one placed static item on a StaticViewer: it draws the cached art for its tile, hued
 * by selection and removal state, and answers hit tests with its rectangle. Calculate keeps rect's
 * size in step with the cached art and rebuilds a 21-byte key from tile, z, hue, cell and height.
 * The setters of those fields call Calculate, and GetHashCode hashes that key to match the
 * field-by-field Equals. CompareTo orders statics by descending z, then by ascending height.
 */
using System;
using System.Drawing;
using System.Text;
using Genesis.Ultima;
using Genesis.Crypto;

namespace Genesis.Drawing
{
	public class MapStatic : IMapDrawable, IDisposable, ICloneable, IComparable, IComparable<MapStatic>, IEquatable<MapStatic>
	{
		private StaticViewer viewer;
		/// <summary>
		/// These are set by Select and Remove; Draw picks one of them according to the selected and
		/// removing flags.
		/// </summary>
		private ApplyHue selectedColor, removeColor, removeMarkedColor;
		private bool visible, selected, removing;
		private Rectangle rect;
		private int tileID;
		private sbyte z;
		private int hue;
		/// <summary>
		/// Set only in the constructor, from the tile data, and left at 0 when no art is cached for
		/// the tile.
		/// </summary>
		private int height;
		private byte[] buffer;
		private const uint StaticKeySeed = 0xFFFF2184;
		private Point cell;

		public int TileID
		{
			get{return this.tileID;}
			set
			{
				this.tileID = value;
				this.Calculate();
			}
		}
		public sbyte Z
		{
			get{return this.z;}
			set
			{
				this.z=value;
				this.Calculate();
			}
		}
		public int Hue
		{
			get{return this.hue;}
			set
			{
				this.hue=value;
				this.Calculate();
			}
		}
		public StaticViewer Viewer
		{
			get{return this.viewer;}
		}
		public Rectangle Rect
		{
			get{return this.rect;}
			set
			{
				this.rect=value;
				this.Calculate();
			}
		}
		public Point Cell
		{
			get{return this.cell;}
			set
			{
				this.cell=value;
				this.Calculate();
			}
		}
		public bool Visible
		{
			get{return this.visible;}
			set{this.visible=value;}
		}
		public bool IsRemoving
		{
			get{return this.removing;}
		}

		public void Select(ApplyHue selectedColor)
		{
			this.selectedColor=selectedColor;
			selected=true;
			visible=true;
			viewer.Invalidate();
		}

		public void ClearSelected()
		{
			selectedColor=null;
			selected=false;
			viewer.Invalidate();
		}

		public void Remove(ApplyHue removeColor, ApplyHue markRemoveColor)
		{
			this.removeColor = removeColor;
			this.removeMarkedColor = markRemoveColor;
			removing = true;
			viewer.Invalidate();
		}

		public void ClearRemove()
		{
			removeColor = null;
			removeMarkedColor = null;
			removing = false;
			viewer.Invalidate();
		}

		public void Move(Point newPoint)
		{
			// Only the drawing position changes; cell and the hash key stay as they are.
			rect.Location=newPoint;
			viewer.Invalidate();
		}

		public MapStatic(StaticViewer viewer, Point location, int tileID, int hue, sbyte z)
		{
			this.z=z;
			this.hue=hue;
			this.tileID=tileID;
			this.viewer=viewer;
			this.rect=new Rectangle(location, Size.Empty);

			if (ArtCache.StaticArts.ContainsKey(tileID))
			{
				this.height = TileData.ItemTable[tileID].CalcHeight;
			}
			visible = true;
			this.Calculate();
		}

		/// <summary>
		/// Resizes rect to the cached art, when the tile has any, and rebuilds the 21-byte key
		/// hashed by GetHashCode.
		/// </summary>
		public void Calculate()
		{
			if (ArtCache.StaticArts.ContainsKey(tileID))
				rect.Size=new Size(ArtCache.StaticArts[tileID].Width, ArtCache.StaticArts[tileID].Height);
			// Key layout: bytes 0-3 tileID, byte 4 the low byte of z, 5-8 hue, 9-12 cell X, 13-16
			// cell Y, 17-20 height, in BitConverter's platform byte order.
			buffer = new byte[21];

			byte[] tileIDBuffer = BitConverter.GetBytes(tileID);
			byte[] zBuffer = BitConverter.GetBytes((short)z);
			byte[] hueBuffer = BitConverter.GetBytes(hue);
			byte[] pointXBuffer = BitConverter.GetBytes(cell.X);
			byte[] pointYBuffer = BitConverter.GetBytes(cell.Y);
			byte[] heightBuffer = BitConverter.GetBytes(height);
			System.Buffer.BlockCopy(tileIDBuffer, 0, buffer, 0, 4);
			System.Buffer.BlockCopy(zBuffer, 0, buffer, 4, 1);
			System.Buffer.BlockCopy(hueBuffer, 0, buffer, 5, 4);
			System.Buffer.BlockCopy(pointXBuffer, 0, buffer, 9, 4);
			System.Buffer.BlockCopy(pointYBuffer, 0, buffer, 13, 4);
			System.Buffer.BlockCopy(heightBuffer, 0, buffer, 17, 4);
		}

		public void Draw(Graphics g)
		{
			if (!visible)
				return;

			if (!ArtCache.StaticArts.ContainsKey(tileID))
				return;

			const int inset = 22;
			const int tileSize = 44;
			// Example: art 44 wide and 80 high at z 0 with rect at (100,200) gives x 0 and y 36,
			// so the image is drawn at (78,142). It is centred on rect.X with its bottom 22 pixels
			// below rect.Y, and each z step lifts it 4 pixels.
			int x = (rect.Width >> 1) - inset;
			int y = (z * 4) + rect.Height - (tileSize);

			// Hues are applied to a copy so the cached art is left unchanged; the copy is disposed
			// after drawing.
			Bitmap bmp = new Bitmap(Art.GetStatic(tileID));
			// Priority order: the marked-remove hue when both selected and removing, then the
			// remove hue, then the selection hue, then the stored hue minus one when it is
			// positive.
			if (selected && removing && this.removeMarkedColor != null)
				this.removeMarkedColor.ApplyTo(bmp, false);
			else if (removing && this.removeColor != null)
				this.removeColor.ApplyTo(bmp, false);
			else if (selected && this.selectedColor != null)
				this.selectedColor.ApplyTo(bmp, false);
			else if (this.hue > 0)
				ApplyHue.ApplyHueTo((this.hue - 1), bmp, false);
			g.DrawImage(bmp, rect.X - x - inset, rect.Y - y - inset);

			bmp.Dispose();
		}

		public bool IsVisible(Point point)
		{
			return rect.Contains(point);
		}

		public void Dispose()
		{
			if (this.selectedColor != null)
				this.selectedColor = null;
			if (this.removeColor != null)
				this.removeColor = null;

		}

		public int CompareTo(object obj)
		{
			if (obj == null || !(obj is MapStatic))
				return 1;
			
			MapStatic other = (MapStatic)obj;

			// Higher z sorts first, e.g. z 10 before z 5; for equal z, the lower height comes
			// first.
			if (other.z < z)
				return -1;
			else if (z < other.z)
				return 1;
			else //z's are equal
			{
				if (height < other.height)
					return -1;
				else if (other.height < height)
					return 1;
				else //heights are equal
				{
					return 0;
				}
			}
		}

		public int CompareTo(MapStatic s)
		{
			// A null argument makes this instance compare greater, matching the object overload.
			if (s == null)
				return 1;

			if (s.z < z)
				return -1;
			else if (z < s.z)
				return 1;
			else //z's are equal
			{
				if (height < s.height)
					return -1;
				else if (s.height < height)
					return 1;
				else //heights are equal
				{
					return 0;
				}
			}
		}

		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is MapStatic))
				return false;

			MapStatic other = (MapStatic)obj;
			if (other.cell.X != cell.X)
				return false;

			if (other.cell.Y != cell.Y)
				return false;

			if (other.tileID != tileID)
				return false;

			if (other.z != z)
				return false;

			if (other.hue != hue)
				return false;

			if (other.height != height)
				return false;

			return true;
		}

		/// <summary>
		/// Hashes the key from the last Calculate call, which the TileID, Z, Hue and Cell setters
		/// make.
		/// </summary>
		public override int GetHashCode()
		{
			// The CRC runs over the key bytes with the given polynomial and seed; Cell changes
			// also rebuild the key, so the hash follows them.
			return (int)(Crc32.Compute(0x82F63B78, MapStatic.StaticKeySeed, buffer));
		}

		public bool Equals(MapStatic other)
		{
			if (other.cell.X != cell.X)
				return false;

			if (other.cell.Y != cell.Y)
				return false;

			if (other.tileID != tileID)
				return false;

			if (other.z != z)
				return false;

			if (other.hue != hue)
				return false;

			if (other.height != height)
				return false;

			return true;
		}

		public MapStatic GetClone()
		{
			return (MapStatic)this.Clone();
		}

		public object Clone()
		{
			// The copy takes rect's location but not cell, so its Cell starts at Point.Empty and
			// can differ from this one in Equals and the hash until Cell is set; height is looked
			// up again.
			return new MapStatic(viewer, rect.Location, tileID, hue, z);
		}
	}
}
