/*
 * Joins each edge's start and end with one straight line segment and ignores the control points.
 */
using System.Drawing;
using Ixrorio.Fern;
using Ixrorio.Views.Fern;

namespace Ixrorio.bCisive
{
	/// <summary>
	/// A renderer for bCisive edges
	/// </summary>
	public class StraightEdgeRenderer : bCisiveEdgeRenderer
	{
		public StraightEdgeRenderer() {}

		protected override void DrawEdge (Graphics g, Pen pen, Point from, Point controlFrom, Point to, Point controlTo)
		{
			SafeDraw.Line(g, pen, from, to);
		}

		protected override Point GetControlPoints (Point primary, Point secondary, bCisiveEdge edge, bool isHorizontal)
		{
			// Returning the far point itself means no bend is ever computed.
			return secondary;
		}
	}
}
