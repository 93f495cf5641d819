using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ixrorio.Fern
{
    /// <summary>
    /// Drawing calls that do not fail the paint of the canvas: GDI+ throws for some degenerate
    /// figures (points far outside its range, zero-length paths), which are then skipped.
    /// </summary>
    public static class SafeDraw
    {
        public static void Line(Graphics g, Pen pen, int x1, int y1, int x2, int y2)
        {
            Try(() => g.DrawLine(pen, x1, y1, x2, y2));
        }

        public static void Line(Graphics g, Pen pen, Point from, Point to)
        {
            Try(() => g.DrawLine(pen, from, to));
        }

        public static void Lines(Graphics g, Pen pen, Point[] points)
        {
            Try(() => g.DrawLines(pen, points));
        }

        public static void Path(Graphics g, Pen pen, GraphicsPath path)
        {
            Try(() => g.DrawPath(pen, path));
        }

        public static void Bezier(Graphics g, Pen pen, Point p1, Point p2, Point p3, Point p4)
        {
            Try(() => g.DrawBezier(pen, p1, p2, p3, p4));
        }

        private static void Try(Action draw)
        {
            try
            {
                draw();
            }
            catch (OverflowException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (OutOfMemoryException)
            {
                // GDI+ reports a figure it cannot draw as out of memory.
            }
        }
    }
}
