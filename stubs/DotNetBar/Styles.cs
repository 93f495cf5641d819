/*
 * Stand-in for DevComponents DotNetBar: the style objects the designer code fills in (element
 * styles of group panels, labels and wizard headers; item styles of panels). The controls of
 * this stand-in paint with the back colours, gradient angle and border they hold.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
	/// <summary>A colour that is either given or taken from a part of the colour scheme.</summary>
	public class ColorEx
	{
		public Color Color = Color.Empty;
		public eColorSchemePart ColorSchemePart;
	}

	public class ItemStyle
	{
		public StringAlignment Alignment;
		public ColorEx BackColor1 = new ColorEx();
		public ColorEx BackColor2 = new ColorEx();
		public ColorEx BorderColor = new ColorEx();
		public ColorEx ForeColor = new ColorEx();
		public eBorderType Border;
		public eBorderSide BorderSide = eBorderSide.All;
		public int GradientAngle;

		/// <summary>Fills the bounds with the back colours and draws the border.</summary>
		internal void Paint(Graphics g, Rectangle bounds, Color fallback)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;
			Color c1 = BackColor1.Color.IsEmpty ? fallback : BackColor1.Color;
			Color c2 = BackColor2.Color.IsEmpty ? c1 : BackColor2.Color;
			using (Brush brush = new LinearGradientBrush(bounds, c1, c2, GradientAngle))
				g.FillRectangle(brush, bounds);
			if (Border == eBorderType.SingleLine)
			{
				Color border = BorderColor.Color.IsEmpty ? SystemColors.ControlDark : BorderColor.Color;
				using (Pen pen = new Pen(border))
				{
					Rectangle r = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
					if ((BorderSide & eBorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
					if ((BorderSide & eBorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
					if ((BorderSide & eBorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
					if ((BorderSide & eBorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
				}
			}
		}
	}

	public class ElementStyle
	{
		public Color BackColor = Color.Empty;
		public Color BackColor2 = Color.Empty;
		public int BackColorGradientAngle;
		public eColorSchemePart BackColorSchemePart;
		public eColorSchemePart BackColor2SchemePart;
		public eStyleBorderType BorderBottom, BorderLeft, BorderRight, BorderTop;
		public int BorderBottomWidth, BorderLeftWidth, BorderRightWidth, BorderTopWidth;
		public Color BorderColor = Color.Empty;
		public Color BorderBottomColor = Color.Empty;
		public eColorSchemePart BorderColorSchemePart;
		public int CornerDiameter;
		public eCornerType CornerType;
		public eStyleTextAlignment TextAlignment;
		public eStyleTextAlignment TextLineAlignment;
		public eColorSchemePart TextColorSchemePart;

		/// <summary>Fills the bounds with the back colours and draws the bottom border line.</summary>
		internal void Paint(Graphics g, Rectangle bounds)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;
			if (!BackColor.IsEmpty && BackColor.A > 0)
			{
				Color c2 = BackColor2.IsEmpty ? BackColor : BackColor2;
				using (Brush brush = new LinearGradientBrush(bounds, BackColor, c2, BackColorGradientAngle))
					g.FillRectangle(brush, bounds);
			}
			if (BorderBottom == eStyleBorderType.Solid && BorderBottomWidth > 0)
			{
				Color c = BorderBottomColor.IsEmpty ? SystemColors.ControlDark : BorderBottomColor;
				using (Pen pen = new Pen(c, BorderBottomWidth))
					g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
			}
		}
	}
}
