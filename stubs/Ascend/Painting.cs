// Stands in for the drawing helpers of the Ascend.NET controls library (namespace Ascend, which
// frmTagsConfigure imports): the gradient fill and alignment the navigation pane draws with.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ascend
{
	public static class Painting
	{
		/// <summary>Fills the rectangle with a vertical gradient from the high colour to the low one.</summary>
		public static void FillGradient(Graphics graphics, Rectangle bounds, Color highColor, Color lowColor)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;
			using (Brush brush = new LinearGradientBrush(bounds, highColor, lowColor, LinearGradientMode.Vertical))
				graphics.FillRectangle(brush, bounds);
		}

		/// <summary>Where an item of the given size goes inside the bounds for the alignment.</summary>
		public static Point Align(Rectangle bounds, Size size, ContentAlignment alignment)
		{
			const ContentAlignment center = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
			const ContentAlignment right = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
			const ContentAlignment middle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;
			const ContentAlignment bottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
			int x = bounds.X;
			int y = bounds.Y;
			if ((alignment & center) != 0)
				x += (bounds.Width - size.Width) / 2;
			else if ((alignment & right) != 0)
				x = bounds.Right - size.Width;
			if ((alignment & middle) != 0)
				y += (bounds.Height - size.Height) / 2;
			else if ((alignment & bottom) != 0)
				y = bounds.Bottom - size.Height;
			return new Point(x, y);
		}
	}
}
