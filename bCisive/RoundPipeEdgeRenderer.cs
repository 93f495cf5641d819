/*
 * Draws a link as straight runs joined by rounded corners at two control points; the bend position
 * comes from the edge. DrawEdge builds one path: from the start to just short of controlFrom, an
 * arc round that corner, a straight run toward controlTo, a second arc, then on to the end point.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ixrorio.Fern;

namespace Ixrorio.bCisive
{
public class RoundPipeEdgeRenderer: bCisiveEdgeRenderer {

    protected override void DrawEdge (
        Graphics g, 
        Pen pen,
        Point from, 
        Point controlFrom, 
        Point to, 
        Point controlTo)
    {
        GraphicsPath gp = new GraphicsPath();
   
        // The corner size is capped at 10 and at half the gap between control points, so close
        // corners do not overlap. Integer division means a gap of 12 or 13 both give 6.
        int throatDisplacement = Math.Min (10, Distance (controlFrom, controlTo) / 2);

        Point fromMid = Retract (controlFrom, from,        10);
        Point endFrom = Retract (controlFrom, controlTo,   throatDisplacement);
        Point startTo = Retract (controlTo,   controlFrom, throatDisplacement);
        Point toMid   = Retract (controlTo,   to,          10);

        gp.AddLine (from, fromMid);
        AddArc (gp, fromMid, controlFrom, endFrom);
        gp.AddLine (endFrom, startTo);
        AddArc (gp, startTo, controlTo, toMid);
        gp.AddLine (toMid, to);

        SafeDraw.Path (g, pen, gp);
        gp.Dispose();

    }

    protected override Point GetControlPoints (
        Point primary, 
        Point secondary, 
        bCisiveEdge edge, 
        bool isHorizontal) 
    {
        Point controlPoint;
        if (isHorizontal) {
            // A horizontal edge bends at X = BendDisplacement on the primary point's row: primary
            // (40,100) with displacement 70 gives (70,100). A vertical edge swaps X and Y.
            controlPoint = new Point (edge.BendDisplacement, primary.Y);
        } else {
            controlPoint = new Point (primary.X, edge.BendDisplacement);
        }
        return controlPoint;
    }
}
}
