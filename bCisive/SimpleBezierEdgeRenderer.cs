/*
 * Draws each edge as one cubic Bézier curve from the start to the end point, bent by the two
 * control points handed to DrawEdge.
 */
using System.Drawing;
using Ixrorio.Fern;
using Ixrorio.Views.Fern;

namespace Ixrorio.bCisive
{
	/// <summary>
	/// A renderer for bCisive edges
	/// </summary>
	public class SimpleBezierEdgeRenderer : bCisiveEdgeRenderer
	{
		public SimpleBezierEdgeRenderer() {}

		protected override void DrawEdge (Graphics g, Pen pen, Point from, Point controlFrom, Point to, Point controlTo)
		{
			SafeDraw.Bezier(g, pen, from, controlFrom, controlTo, to);
		}

		protected override Point GetControlPoints (Point primary, Point secondary, bCisiveEdge edge, bool isHorizontal)
		{
			Point point2;
			int disp = edge.BendDisplacement;
			if (isHorizontal)
			{
				// The control point stays level with primary, halfway between BendDisplacement and
				// secondary, using integer division: disp 100 and secondary.X 301 give X 200.
				point2 = new Point((disp + secondary.X) / 2, primary.Y);
			}
			else
			{
				point2 = new Point(primary.X, (disp + secondary.Y) / 2);
			}
			return point2;
		}
	}
}
