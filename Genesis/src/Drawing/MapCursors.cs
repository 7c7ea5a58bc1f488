/*
 * Holds one shared MapCursor and recolours it. Initialize creates a white cursor, and each Make
 * method sets the outline colour and a translucent fill of the same hue; setting FillColor also
 * turns filling on.
 */
using System.Drawing;

namespace Genesis.Drawing
{
	public class MapCursors
	{
		private static MapCursor cursor;
		
		public static MapCursor Cursor
		{
			get{return cursor;}
			set{cursor=value;}
		}
		
		public static void Initialize(StaticViewer viewer)
		{
			cursor=new MapCursor(viewer, Point.Empty, Color.White, Color.FromArgb(90, Color.White));
		}

		public static void MakeOrange()
		{
			// 90 out of 255 is the default fill opacity.
			MakeOrange(90);
		}

		public static void MakeYellow()
		{
			MakeYellow(90);
		}

		public static void MakeWhite()
		{
			MakeWhite(90);
		}

		/// <summary>
		/// These methods dereference cursor, so Initialize or the Cursor setter must run first;
		/// Color.FromArgb throws for an alpha outside 0 to 255.
		/// </summary>
		public static void MakeOrange(int alpha)
		{
			cursor.Color=Color.Orange;
			cursor.FillColor=Color.FromArgb(alpha, Color.Orange);
		}

		public static void MakeYellow(int alpha)
		{
			cursor.Color=Color.Yellow;
			cursor.FillColor=Color.FromArgb(alpha, Color.Yellow);
		}

		public static void MakeWhite(int alpha)
		{
			cursor.Color=Color.White;
			cursor.FillColor=Color.FromArgb(alpha, Color.White);
		}

	}
}
