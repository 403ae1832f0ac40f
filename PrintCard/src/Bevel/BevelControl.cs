/*
 * A control that paints a bevel as pairs of one-pixel lines inside its own bounds. Each property
 * setter stores its value and invalidates the control, so the next paint uses it. OnPaint picks
 * which colour leads from the style, then hands a rectangle or line coordinates to PaintBox or
 * PaintLine. Those two create and dispose their own pens on each call.
 */
namespace Bevel {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Represents a control that paints a bevel: a box, a frame or one of its four lines.
	/// </summary>
	public class BevelControl : Control {
		private BevelStyle _BevelStyle = BevelStyle.Lowered;
		private BevelType _BevelType = BevelType.Box;
		private Color _HighlightColor = SystemColors.ButtonHighlight;
		private Color _ShadowColor = SystemColors.ButtonShadow;

		public BevelStyle BevelStyle {
			get { return this._BevelStyle; }
			set { this._BevelStyle = value; this.Invalidate(); }
		}

		public BevelType BevelType {
			get { return this._BevelType; }
			set { this._BevelType = value; this.Invalidate(); }
		}

		public Color HighlightColor {
			get { return this._HighlightColor; }
			set { this._HighlightColor = value; this.Invalidate(); }
		}

		public Color ShadowColor {
			get { return this._ShadowColor; }
			set { this._ShadowColor = value; this.Invalidate(); }
		}

		/// <summary>
		/// A lowered bevel is dark at its top and left, a raised one light there. A frame is a box twice,
		/// the inner one in the other order; a spacer paints nothing.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Color first = this._BevelStyle == BevelStyle.Lowered ? this._ShadowColor : this._HighlightColor;
			Color second = this._BevelStyle == BevelStyle.Lowered ? this._HighlightColor : this._ShadowColor;
			// Width and height are cut by one because Right and Bottom are then the last pixel;
			// for a control 100 wide, Right is 99.
			Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			switch(this._BevelType) {
				case BevelType.Box:
					PaintBox(e.Graphics, r, first, second);
					break;
				case BevelType.Frame:
					PaintBox(e.Graphics, r, first, second);
					// Shrinks by one pixel on each side: a 100 by 50 control gives an inner box
					// from (1,1) to (98,48).
					r.Inflate(-1, -1);
					PaintBox(e.Graphics, r, second, first);
					break;
				case BevelType.TopLine:
					PaintLine(e.Graphics, 0, 0, this.Width, 0, first, second, 0, 1);
					break;
				case BevelType.BottomLine:
					// Starts one row above the bottom edge so that the second line, one pixel
					// lower, lands on the last row; RightLine does the same on the last column.
					PaintLine(e.Graphics, 0, this.Height - 2, this.Width, this.Height - 2, first, second, 0, 1);
					break;
				case BevelType.LeftLine:
					PaintLine(e.Graphics, 0, 0, 0, this.Height, first, second, 1, 0);
					break;
				case BevelType.RightLine:
					PaintLine(e.Graphics, this.Width - 2, 0, this.Width - 2, this.Height, first, second, 1, 0);
					break;
			}
		}

		private static void PaintBox(Graphics g, Rectangle r, Color topLeft, Color bottomRight) {
			using(Pen a = new Pen(topLeft))
			using(Pen b = new Pen(bottomRight)) {
				// Corners are shared, so the bottom-right pen, drawn last, takes the top-right and
				// bottom-left corner pixels.
				g.DrawLine(a, r.Left, r.Top, r.Right, r.Top);
				g.DrawLine(a, r.Left, r.Top, r.Left, r.Bottom);
				g.DrawLine(b, r.Right, r.Top, r.Right, r.Bottom);
				g.DrawLine(b, r.Left, r.Bottom, r.Right, r.Bottom);
			}
		}

		private static void PaintLine(Graphics g, int x1, int y1, int x2, int y2, Color first, Color second, int dx, int dy) {
			using(Pen a = new Pen(first))
			using(Pen b = new Pen(second)) {
				g.DrawLine(a, x1, y1, x2, y2);
				// The offset moves the second line one pixel down for horizontal lines and one
				// pixel right for vertical ones.
				g.DrawLine(b, x1 + dx, y1 + dy, x2 + dx, y2 + dy);
			}
		}
	}
}
