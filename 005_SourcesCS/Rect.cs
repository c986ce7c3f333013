/*
 * Axis-aligned integer rectangle stored by its four edges, with Width and Height derived from
 * them. It loads from and saves to a SimpleXmlTag as left, top, width and height, converts both
 * ways to System.Drawing.Rectangle, and offers hit tests for the interior and for bands around
 * each edge.
 */
using TORLATIX.Tools.Xml;
using System;
using System.Drawing;

namespace TORLATIX.Tools {
	[Serializable]
	public struct Rect
	{
		int left, top, right, bottom;

		public static readonly Rect Empty=new Rect(0, 0, 0, 0);

		public Rect(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		/// <summary>
		/// The XML holds width and height, so right and bottom are computed from them; missing
		/// values default to 0.
		/// </summary>
		public Rect(SimpleXmlTag tag)
		{
			left=tag.Get("l", 0);
			top=tag.Get("t", 0);
			right=tag.Get("w", 0)+left;
			bottom=tag.Get("h", 0)+top;
	}

		public void Save(SimpleXmlTag tag)
		{
			tag.Set("l", left).Set("t", top);
			tag.Set("w", Width).Set("h", Height);
		}

		public void Shift(int x, int y) { left += x; right += x; top += y; bottom += y; }

		/// <summary>
		/// Integer division rounds the half size down; left 10 with width 5 gives X 12.
		/// </summary>
		public Point Center { get { return new Point(left + Width / 2, top + Height / 2); } }
			
		public int Left { get { return this.left; } set { this.left = value; } }
		public int Top { get { return this.top; } set { this.top = value; } }
		public bool IsEmpty { get { return Width==0 || Height==0; } }
		public bool IsPoint { get { return Width == 0 && Height == 0; } }
		public int Right { get { return this.right; } set { this.right = value; } }
		public int Bottom { get { return this.bottom; } set { this.bottom = value; } }

		/// <summary>
		/// Mutates this rectangle and also returns it; an empty r is ignored, and a zero-size
		/// rectangle is replaced by r instead of being stretched to include its own point.
		/// </summary>
		public Rect Include(Rect r)
		{
			if (r.IsEmpty) return this;
			if (IsPoint)
			{
				left = r.left; top = r.top; right = r.right; bottom = r.bottom;
			}
			else
			{
				left = Math.Min(left, r.left);
				top = Math.Min(top, r.top);
				right = Math.Max(right, r.right);
				bottom = Math.Max(bottom, r.bottom);
			}
			return this;
		}

		public void Expand(int width)
		{
			left -= width;
			top -= width;
			right += width;
			bottom += width;
		}
		public int Width { get { return right - left; } }
		public int Height { get { return bottom - top; } }

		public static implicit operator Rectangle(Rect r)
		{
			return new Rectangle(r.Left, r.Top, r.Width, r.Height);
		}
		public static implicit operator Rect(Rectangle r)
		{
			return new Rect(r.Left, r.Top, r.Right, r.Bottom);
		}

		/// <summary>
		/// Half-open: points on the right or bottom edge count as outside.
		/// </summary>
		public bool IsInside(Point p)
		{
			return
				p.X >= left && p.X < right
				&& p.Y >= top && p.Y < bottom;
		}

		/// <summary>
		/// The band is width units wide, with bleft units inside the edge and bright outside: width
		/// 5 accepts X from left - 2 to left + 2, width 4 from left - 1 to left + 2. Vertically the
		/// band also reaches past top and bottom by those margins.
		/// </summary>
		public bool IsLeftBorder(Point point, int width)
		{
			int bleft = width / 2;
			int bright = width - bleft;

			return
				point.X >  left - bright && point.X <= left + bleft && 
				point.Y > top - bright &&
				point.Y <= bottom + bleft;
		}

		public bool IsRightBorder(Point point, int width)
		{
			int bleft = width / 2;
			int bright = width - bleft;

			return
				point.X > right - bright && point.X <= right + bleft &&
				point.Y > top - bright &&
				point.Y <= bottom + bleft;
		}
		public bool IsTopBorder(Point point, int width)
		{
			int bleft = width / 2;
			int bright = width - bleft;

			return
				point.Y > top - bright && point.Y <= top + bleft && 
				point.X > left - bright &&
				point.X <= right + bleft;
		}

		public bool IsBottomBorder(Point point, int width)
		{
			int bleft = width / 2;
			int bright = width - bleft;

			return
				point.Y > bottom - bright && point.Y <= bottom + bleft &&
				point.X > left - bright &&
				point.X <= right + bleft;
		}

		public bool IsVBorder(Point point, int width) { return IsLeftBorder(point, width) || IsRightBorder(point, width); }
		public bool IsHBorder(Point point, int width) { return IsTopBorder(point, width) || IsBottomBorder(point, width); }
		public bool IsBorder(Point point, int width) { return IsVBorder(point, width) || IsHBorder(point, width); }
	}
}
