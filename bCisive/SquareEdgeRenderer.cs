/*
 * Draws edges as right-angled elbows: a polyline runs from the start through two bend points to
 * the end. Each bend point shares one coordinate with its endpoint. The other coordinate is one
 * bend position, picked by one of three rules: the edge's own displacement when spread, the
 * average over its sibling edges, or a line just past the outermost box in a row when levels are
 * enforced.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Ixrorio.Fern;
using Ixrorio.Views.Fern;
using Rectangle = System.Drawing.Rectangle;

namespace Ixrorio.bCisive
{
    /// <summary>
    /// A renderer that draws clean, square edges.
    /// </summary>
    public class SquareEdgeRenderer : bCisiveEdgeRenderer
    {
        public SquareEdgeRenderer() {}

		protected override void DrawEdge (Graphics g, Pen pen, Point from, Point controlFrom, Point to, Point controlTo)
		{
			// Anti-aliasing is turned off while the lines are drawn so the right angles stay
			// crisp, and the caller's mode is put back afterwards.
			SmoothingMode smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.None;
			SafeDraw.Lines(g, pen, new Point[]{from, controlFrom, controlTo, to});
			g.SmoothingMode = smoothing;
		}

		protected override Point GetControlPoints (Point primary, Point secondary, bCisiveEdge edge, bool isHorizontal)
		{
			Point point2;
			int disp;
			if (edge.IsSpread)
			{
				disp = edge.BendDisplacement;
			}
			else if (!LayoutManager.EnforceLevels)
			{
				// Walks left to the first neighbour with the same parent, then right, summing
				// every sibling's displacement so all siblings bend at one shared position.
				ControllerNode start = edge.From;
				ControllerNode parent = start.Parent;
				while ((start.LeftNeighbour != null) && (start.LeftNeighbour.Parent == parent))
				{
					start = start.LeftNeighbour;
				}
				int count = 0;
				int sum = 0;
				// Whether the target box is a ghost decides if siblings' ghost edges or real edges
				// are read.
				bool ghost = ((FernBox) edge.ToShape).IsGhost;
				while (start != null && start.Parent == parent)
				{
					sum += ((bCisiveEdge) start.EdgeOrGhost(ghost)).BendDisplacement;
					count++;
					start = start.RightNeighbour;
				}
				// count is at least 1, because edge.From itself has the parent the loop compares
				// with.
				disp = sum / count;
			}
			else
			{
				bool ghost = ((FernBox) edge.ToShape).IsGhost;
				ControllerNode parent = edge.To;
				NodeOrientation orientation = parent.Orientation;
				Edge firstchild = parent.FirstChild.EdgeOrGhost(ghost);
				int x = edge.ToPoint.X;
				int y = edge.ToPoint.Y;
				// Scans the whole neighbour row from its leftmost node, pushing the bound to the
				// farthest box side in the orientation's direction (South gives the largest
				// Bottom).
				while (parent.LeftNeighbour != null)
				{
					parent = parent.LeftNeighbour;
				}
				while (parent != null)
				{
					if (orientation == NodeOrientation.South)
					{
						y = Math.Max(y, parent.PresentationOrGhost(ghost).Bottom);
					}
					else if (orientation == NodeOrientation.North)
					{
						y = Math.Min(y, parent.PresentationOrGhost(ghost).Top);
					}
					else if (orientation == NodeOrientation.East)
					{
						x = Math.Max(x, parent.PresentationOrGhost(ghost).Right);
					}
					else
					{
						x = Math.Min(x, parent.PresentationOrGhost(ghost).Left);
					}
					parent = parent.RightNeighbour;
				}
				if (isHorizontal)
				{
					// The bend lies halfway between that bound and where the first child's edge
					// starts: bound 200 and FromPoint 260 give 230.
					disp = (firstchild.FromPoint.X + x) / 2;
				}
				else
				{
					disp = (firstchild.FromPoint.Y + y) / 2;
				}
			}
			if (isHorizontal)
			{
				point2 = new Point(disp, primary.Y);
			}
			else
			{
				point2 = new Point(primary.X, disp);
			}
			return point2;
		}
    }
}
