/*
 * Paints one edge between two node boxes, plus an optional bracket that ties clumped siblings
 * together. Aligned endpoints get a straight line; other edges get a curve whose control points
 * and drawing are left to subclasses. Paint finds the control points, lets DrawArrow shorten each
 * end so the line stops inside its arrowhead, passes the shortened ends to SafeDraw.Line or
 * DrawEdge, then calls DrawThreadLink. The helpers do vector arithmetic in floats and round back
 * to integer pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.bCisive {
	public abstract class bCisiveEdgeRenderer {
        /// <summary>
        /// Returns the control point for the primary end of an edge; Paint calls it twice with the
        /// ends swapped, passing true as isHorizontal for left-to-right and right-to-left
        /// orientations.
        /// </summary>
        protected abstract Point GetControlPoints(Point primary, Point secondary, bCisiveEdge edge, bool isHorizontal);

        protected abstract void DrawEdge(Graphics g, Pen pen, Point from, Point controlFrom, Point to, Point controlTo);

        /// <summary>
        /// When a subclass returns true, every head drawn by Paint becomes Triangle_Hollow whatever
        /// the edge style's own head is.
        /// </summary>
        protected virtual bool ForceParentArrow {
            get { return false; }
        }

        public void Paint(Graphics g, Pen pen, bCisiveEdge edge) {
            if (edge.IsVisible) {
                // Calculate the positions of the start of the arrow and control points.
                Point from = edge.FromPoint;
                Point to = edge.ToPoint;
                NodeOrientation o = edge.To.Orientation;
                Point start;
                Point end;
                // True when both endpoints share the coordinate along the flow axis, e.g. equal Y
                // in a top-to-bottom layout; such edges are drawn as one straight segment.
                bool isHorizontal = IsHorizontalLayout(o, from, to);
                if (isHorizontal)
                {
                	// Point is a value type, so start and end keep the original endpoints after
                	// DrawArrow reassigns to and from below, and each arrowhead is aimed along the
                	// straight line itself.
                	start = to;
                    end = from;
                    
                }else {
                	bool v = IsVertical(o);
                	// For curves each arrowhead is aimed from that end's control point, so it
                	// follows the curve's direction at that end.
                	start = GetControlPoints(edge.FromPoint, edge.ToPoint, edge,!v);
                    end = GetControlPoints(edge.ToPoint, edge.FromPoint, edge,!v);
                }
                IEdgeStyle style = edge.To.Abstraction.Flavor.EdgeStyle;
                
                // Draw the arrow heads.
                Brush brush = new SolidBrush(pen.Color);
                bool showDetails = edge.Canvas.DepictDetails;
                EdgePointer head = ForceParentArrow ? EdgePointer.Triangle_Hollow : style.Head;
				// The head is drawn first, with half the target node's EdgeMinHeadGap as wing
				// width (capped at 4 inside DrawArrow); the tail uses a fixed 4. Both calls return
				// where the line should now end.
				to = DrawArrow(g, brush, end, to, head, 0.5f * edge.To.EdgeMinHeadGap, showDetails);
                from = DrawArrow(g, brush, start, from, style.Tail, 4f, showDetails);
                brush.Dispose();
                // Draw the lines.
                if (isHorizontal) {
					SafeDraw.Line(g, pen, from, to);
                }                
                else {
                	DrawEdge(g, pen, from, start, to, end);
                }
			}
            
            // Runs even for invisible edges, since DrawThreadLink makes its own visibility test.
            DrawThreadLink(g, pen, edge);
		}
   
        private void DrawThreadLink(Graphics g, Pen pen, bCisiveEdge edge) {
            // A bracket is drawn only when the source node is part of a clump and either this edge
            // is visible or the target is a MapNode whose source is the oldest sibling.
            bool isFirstChildOfFolder = edge.To.Abstraction.Flavor.Is(NodeFlavor.MapNode) && edge.From.Abstraction.IsOldestSibling;
            if (edge.From.Abstraction.IsPartOfClump) {
                if (edge.IsVisible || isFirstChildOfFolder) {
  
                	FernBox from = edge.From.PresentationOrGhost(edge.IsGhost);
                    List<INode> bulletIcons = new List<INode>();
                    bulletIcons.Add(edge.From.Abstraction);
                    // Gathers the source node and each following sibling flagged ClumpLeft,
                    // stopping at the first that is not; only the first and last of this run shape
                    // the bracket.
                    for (int i = edge.From.Abstraction.MyIndex + 1; i < edge.From.Parent.ChildCount; i++) {
                        INode sibling = edge.From.Abstraction.Parent[i];
                        if (!sibling.ClumpLeft) break;
                        bulletIcons.Add(sibling);
                    }
                    FernBox last = edge.From.FernView.GetControllerNode(bulletIcons[bulletIcons.Count - 1]).PresentationOrGhost(edge.IsGhost);

                    Point firstPoint;
                    Point lastPoint;
                    Point firstConnect;
                    Point lastConnect;
                    // p pushes the bracket corners out from the boxes, q is the length of each
                    // bracket arm, and q2 is the radius of a rounded corner.
                    int p = 6;
                    int q = 40;
                    int q2 = 15;
                    // The bracket runs along the bottom for BottomToTop, the left side for
                    // LeftToRight, the right side for RightToLeft and the top otherwise, each arm
                    // reaching q pixels back across the boxes.
                    if (edge.From.Orientation == NodeOrientation.BottomToTop) {
                        firstPoint = from.BottomLeft;
                        lastPoint = last.BottomRight;
                        firstPoint.Offset(-p, p);
                        lastPoint.Offset(p, p);
                        firstConnect = new Point(firstPoint.X, firstPoint.Y - q);
                        lastConnect = new Point(lastPoint.X, lastPoint.Y - q);
                    }
                    else if (edge.From.Orientation == NodeOrientation.LeftToRight) {
                        firstPoint = from.TopLeft;
                        lastPoint = last.BottomLeft;
                        firstPoint.Offset(-p, -p);
                        lastPoint.Offset(-p, p);
                        firstConnect = new Point(firstPoint.X + q, firstPoint.Y);
                        lastConnect = new Point(lastPoint.X + q, lastPoint.Y);
                    }
                    else if (edge.From.Orientation == NodeOrientation.RightToLeft) {
                        firstPoint = from.TopRight;
                        lastPoint = last.BottomRight;
                        firstPoint.Offset(p, -p);
                        lastPoint.Offset(p, p);
                        firstConnect = new Point(firstPoint.X - q, firstPoint.Y);
                        lastConnect = new Point(lastPoint.X - q, lastPoint.Y);
                    }
                    else {
                        firstPoint = from.TopLeft;
                        lastPoint = last.TopRight;
                        firstPoint.Offset(-p, -p);
                        lastPoint.Offset(p, -p);
                        firstConnect = new Point(firstPoint.X, firstPoint.Y + q);
                        lastConnect = new Point(lastPoint.X, lastPoint.Y + q);
                    }

                    // A widened clone is used so the caller's pen is left unchanged; the clone is
                    // disposed after drawing.
                    Pen parentOutline = (Pen)pen.Clone();
                    parentOutline.Width = pen.Width + 2.5f;

                    GraphicsPath path = new GraphicsPath();
                    // Each corner is rounded on its own, the first by the source node's outline
                    // style. Example, last branch with firstPoint (0,0): the arm runs (0,40) to
                    // (0,15), the arc in the 30x30 square at (0,0) sweeps from (0,15) to (15,0),
                    // and firstPoint moves to (15,0) so the next line starts where the arc ends.
                    if (edge.From.Abstraction.Flavor.BoxStyle.Outline == OutlineStyle.Curved) {
                        if (edge.From.Orientation == NodeOrientation.BottomToTop) {
                            Point connect = new Point(firstPoint.X, firstPoint.Y - q2);
                            path.AddLine(firstConnect, connect);
                            path.AddArc(firstPoint.X, firstPoint.Y - q2 - q2, q2 + q2, q2 + q2, 180, -90f);
                            firstPoint.Offset(q2, 0);
                        }
                        else if (edge.From.Orientation == NodeOrientation.RightToLeft) {
                            Point connect = new Point(firstPoint.X - q2, firstPoint.Y);
                            path.AddLine(firstConnect, connect);
                            path.AddArc(firstPoint.X - q2 - q2, firstPoint.Y, q2 + q2, q2 + q2, -90f, 90f);
                            firstPoint.Offset(0, q2);
                        }
                        else if (edge.From.Orientation == NodeOrientation.LeftToRight) {
                            Point connect = new Point(firstPoint.X + q2, firstPoint.Y);
                            path.AddLine(firstConnect, connect);
                            path.AddArc(firstPoint.X, firstPoint.Y, q2 + q2, q2 + q2, -90, -90f);
                            firstPoint.Offset(0, q2);
                        }
                        else {
                            Point connect = new Point(firstPoint.X, firstPoint.Y + q2);
                            path.AddLine(firstConnect, connect);
                            path.AddArc(firstPoint.X, firstPoint.Y, q2 + q2, q2 + q2, 180, 90f);
                            firstPoint.Offset(q2, 0);
                        }
                    }
                    else {
                        path.AddLine(firstConnect, firstPoint);
                    }

                    // Mirrors the first corner using the last node's outline style: the line stops
                    // q2 short of lastPoint, an arc turns the corner, and lastPoint moves q2 along
                    // the arm so the closing line to lastConnect starts at the arc's end.
                    if (last.Controller.Abstraction.Flavor.BoxStyle.Outline == OutlineStyle.Curved) {
                        if (edge.From.Orientation == NodeOrientation.BottomToTop) {
                            Point connect = new Point(lastPoint.X - q2, lastPoint.Y);
                            path.AddLine(firstPoint, connect);
                            path.AddArc(lastPoint.X - q2 - q2, lastPoint.Y - q2 - q2, q2 + q2, q2 + q2, 90, -90f);
                            lastPoint.Offset(0, -q2);
                        }
                        else if (edge.From.Orientation == NodeOrientation.RightToLeft) {
                            Point connect = new Point(lastPoint.X, lastPoint.Y - q2);
                            path.AddLine(firstPoint, connect);
                            path.AddArc(lastPoint.X - q2 - q2, lastPoint.Y - q2 - q2, q2 + q2, q2 + q2, 0f, 90f);
                            lastPoint.Offset(-q2, 0);
                        }
                        else if (edge.From.Orientation == NodeOrientation.LeftToRight) {
                            Point connect = new Point(lastPoint.X, lastPoint.Y - q2);
                            path.AddLine(firstPoint, connect);
                            path.AddArc(lastPoint.X, lastPoint.Y - q2 - q2, q2 + q2, q2 + q2, 180, -90f);
                            lastPoint.Offset(q2, 0);
                        }
                        else {
                            Point connect = new Point(lastPoint.X - q2, lastPoint.Y);
                            path.AddLine(firstPoint, connect);
                            path.AddArc(lastPoint.X - q2 - q2, lastPoint.Y, q2 + q2, q2 + q2, -90, 90f);
                            lastPoint.Offset(0, q2);
                        }
                        path.AddLine(lastPoint, lastConnect);
                    }
                    else {
                        path.AddLine(firstPoint, lastPoint);
                        path.AddLine(lastPoint, lastConnect);
                    }


                    SafeDraw.Path(g, parentOutline, path);
                    path.Dispose();
                    parentOutline.Dispose();
                }
            }
        }    
        
        private bool IsVertical(NodeOrientation o) {
        	return o == NodeOrientation.TopToBottom || o == NodeOrientation.BottomToTop;
        }
        
        private bool IsHorizontalLayout(NodeOrientation o, Point from, Point to) {
        	bool result;
        	if(IsVertical(o)) {
        		result = from.Y == to.Y;
        	}else {
        		result = from.X == to.X;
        	}
        	return result;
        }
        
		/// <summary>
		/// Only a Triangle_Hollow pointer with details on is drawn; otherwise to comes back
		/// unchanged. Example: from (100,0), to (100,100), width 4: result is retracted to
		/// (100,93), unit (0,1), perp (1,0), wings at (104,90) and (96,90), tip at (100,100).
		/// </summary>
		protected Point DrawArrow(Graphics g, Brush b, Point from, Point to, EdgePointer e, float width, bool showDetails) {
			Point result = to;
			if (showDetails && e == EdgePointer.Triangle_Hollow) {
				result = Retract(to, from, 7);
				
				// Unit vector along the line.
				PointF unit = Unitize(from, result);
				// Unit vector perpendicular to the line.
				PointF perp = Perpendicular(unit);
				// Point on the line touching the outer arrow base point.
				PointF baseLine = Add(result, unit, -3);
				// Outer arrow base point.
				PointF baseArrow = Add(result, unit, 7);			
				
				width = Math.Min(4, width);
				
				GraphicsPath arrowPath = new GraphicsPath();
				// The outline runs back point, wing, tip, wing, back point, so the filled head is
				// notched: the line ends at the notch, 3 px ahead of the wings and 7 px short of
				// the tip.
				arrowPath.AddLines(
				                   new PointF[] {
				                   	result,
				                   	Add(baseLine, perp,width),
				                   	baseArrow,
				                   	Add(baseLine, perp,-width),
				                   	result
				                   });
				g.FillPath(b, arrowPath);
				arrowPath.Dispose();
			}
			return result;
		}
		
		private PointF Add(PointF a,PointF b,float c) {
		 	return new PointF(a.X + b.X*c,a.Y + b.Y *c);
		}
		
		private PointF Unitize(Point a,Point b) {
			return Unitize(b.X-a.X,b.Y-a.Y);
		}
		
		private PointF Unitize(float x,float y) {
			float d = Normalize(x,y);
			return new PointF(x/d,y/d);
		}
		
		/// <summary>
		/// Returns the Euclidean length, but 1 instead of 0, so Unitize of a zero vector yields
		/// (0,0) and callers never divide by zero.
		/// </summary>
		private float Normalize(float x,float y) {
			float result = (float)Math.Sqrt(x*x+y*y);
			if(result == 0) result = 1;
			return result;
		}
		
		/// <summary>
		/// Returns a unit vector at right angles to a, of either sign; axis-aligned inputs are
		/// handled first so the slope ratios below never divide by zero, and a zero vector gives
		/// (1,0).
		/// </summary>
		private PointF Perpendicular(PointF a) {
			PointF result;
			if(a.X == 0) {
				result = new PointF(1,0);
			}else if(a.Y == 0) {
				result = new PointF(0,1);
			}else if(Math.Abs(a.Y) > Math.Abs(a.X)) {
				result = Unitize(a.Y/a.X,-1);
			}else {
				result = Unitize(-1,a.X/a.Y);
			}
			return result;
		}

		
        /// <summary>
        /// Moves p toward towards with lambda = pixels / distance; 7 px over a distance of 100
        /// gives 0.07. Coincident points return p unchanged; a distance shorter than pixels gives
        /// lambda above 1, landing past towards.
        /// </summary>
        protected Point Retract(Point p, Point towards, int pixels) {
            float lambda = pixels / Normalize((towards.X - p.X), (towards.Y - p.Y));
            return new Point(
                Interpolate(p.X, towards.X, lambda),
                Interpolate(p.Y, towards.Y, lambda)
            );
        }


        /// <summary>
        /// Adds a cubic Bézier whose control points lie 0.5522848 of the way toward corner, the
        /// usual factor for approximating a circular quarter arc when both legs are equal and
        /// perpendicular.
        /// </summary>
        protected void AddArc(GraphicsPath path, Point from, Point corner, Point to) {
            path.AddBezier(from, Interpolate(from, corner), Interpolate(to, corner), to);
        }

        protected Point Interpolate(Point a, Point b) {
            return new Point(
                Interpolate(a.X, b.X, 0.5522848f),
                Interpolate(a.Y, b.Y, 0.5522848f)
            );
        }

        /// <summary>
        /// Rounded Euclidean distance; because of Normalize, two identical points report 1, not 0.
        /// </summary>
        protected int Distance(Point a, Point b) {
            return (int)Math.Round(Normalize((b.X-a.X), (b.Y-a.Y)));
        }

        /// <summary>
        /// Linear blend where 0 gives a and 1 gives b; Math.Round rounds halves to even, so 2.5
        /// becomes 2.
        /// </summary>
        protected int Interpolate(int a, int b, float lambda) {
            return (int)Math.Round((1 - lambda) * a + lambda * b);
        }

    }

}
