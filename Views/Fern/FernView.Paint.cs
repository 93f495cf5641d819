using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>Drawing the maps: on the canvas, into pictures and onto printed pages.</summary>
    public partial class FernView
    {
        private EmbeddableImage backgroundImage;
        private float backgroundOpacity = 1f;
        private double visibility = 1;
        private readonly EvaluationMode evaluationMode = new EvaluationMode();
        private DisplayOption mapOverview = DisplayOption.Off;

        public EvaluationMode EvaluationMode { get { return evaluationMode; } }

        /// <summary>Whether the small overview of all maps shows in the corner (Auto: when not all maps are in sight).</summary>
        public DisplayOption MapOverview
        {
            get { return mapOverview; }
            set
            {
                mapOverview = value;
                canvas.Invalidate();
            }
        }

        /// <summary>How visible the maps other than the selection's are, from 0 to 1.</summary>
        public double Visibility { get { return visibility; } }

        public override void SetBackgroundImage(EmbeddableImage image, bool animate)
        {
            backgroundImage = image;
            canvas.Invalidate();
        }

        public override void SetOpacity(float opacity)
        {
            backgroundOpacity = Math.Max(0f, Math.Min(1f, opacity));
            canvas.Invalidate();
        }

        public float BackgroundOpacity { get { return backgroundOpacity; } }
        public bool HasBackgroundImage { get { return backgroundImage != null; } }

        public override void SetVisibility(double value)
        {
            visibility = Math.Max(0, Math.Min(1, value));
            canvas.Invalidate();
        }

        private void PaintWorld(Graphics g)
        {
            Paint(g, WorkspaceBounds, true);
        }

        /// <summary>Draws the maps within area; decorations of the canvas (selection, drag) only when interactive.</summary>
        internal void Paint(Graphics g, Rectangle area, bool interactive)
        {
            if (backgroundImage != null && !area.IsEmpty)
            {
                ColorMatrix matrix = new ColorMatrix { Matrix33 = backgroundOpacity };
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(matrix);
                    backgroundImage.DrawImage(g, area, attributes);
                }
            }
            if (interactive && pagePreview)
                PaintPageGuides(g);
            using (Pen pen = new Pen(Color.DimGray, 1.5f))
            using (Pen notePen = new Pen(Color.DarkGoldenrod) { DashStyle = DashStyle.Dot })
            {
                foreach (ControllerNode c in controllers.Values)
                {
                    if (!c.Presentation.IsVisible)
                        continue;
                    if (c.Parent != null)
                        parts.PaintEdge(g, pen, c.Edge);
                    foreach (ControllerNode note in c.notes)
                        if (note.Presentation.IsVisible)
                            g.DrawLine(notePen, c.Presentation.Right, c.Presentation.Top + 8, note.Presentation.Left, note.Presentation.Top + 8);
                }
            }
            if (interactive && evaluationMode.ShowContextHull && selection != null)
                PaintContextHull(g);
            foreach (ControllerNode c in controllers.Values)
            {
                if (!c.Presentation.IsVisible)
                    continue;
                bool selected = interactive && c == selection;
                c.Presentation.Paint(g, selected, highlighted.Contains(c.Abstraction), layoutManager.ShowMapReferences);
                double shown = (selection == null || c.MyRoot == selection.MyRoot ? 1 : visibility)
                    * (layoutManager.InFocus(c, selection) ? 1 : 0.35);
                if (shown < 1)
                    using (Brush fade = new SolidBrush(Color.FromArgb((int)(255 * (1 - shown)), canvas.BackColor)))
                        g.FillRectangle(fade, Rectangle.Inflate(c.Presentation.Rectangle, 4, 4));
            }
            if (interactive)
                PaintDrag(g);
        }

        /// <summary>A soft hull around the selection and its children.</summary>
        private void PaintContextHull(Graphics g)
        {
            Rectangle hull = selection.Presentation.Rectangle;
            foreach (ControllerNode child in selection.children)
                if (child.Presentation.IsVisible)
                    hull = Rectangle.Union(hull, child.Presentation.Rectangle);
            hull.Inflate(12, 12);
            using (Brush brush = new SolidBrush(Color.FromArgb(40, SystemColors.Highlight)))
                g.FillRectangle(brush, hull);
        }

        private void PaintOverlay(Graphics g)
        {
            Rectangle all = WorkspaceBounds;
            bool show = mapOverview == DisplayOption.On
                || mapOverview == DisplayOption.Auto && !all.IsEmpty && !canvas.VisibleWorld.Contains(all);
            if (!show || all.IsEmpty)
                return;
            Rectangle frame = new Rectangle(canvas.ClientSize.Width - 170, canvas.ClientSize.Height - 130, 160, 120);
            g.FillRectangle(Brushes.White, frame);
            g.DrawRectangle(Pens.Gray, frame);
            float scale = Math.Min(frame.Width / (float)all.Width, frame.Height / (float)all.Height);
            foreach (ControllerNode c in controllers.Values)
                if (c.Presentation.IsVisible)
                    g.FillRectangle(Brushes.SteelBlue, frame.X + (c.X - all.X) * scale, frame.Y + (c.Y - all.Y) * scale,
                        Math.Max(1, c.Width * scale), Math.Max(1, c.Height * scale));
            RectangleF shown = canvas.VisibleWorld;
            Region outside = g.Clip;
            g.SetClip(frame); // the part shown on screen is marked within the overview alone
            g.DrawRectangle(Pens.Red, frame.X + (shown.X - all.X) * scale, frame.Y + (shown.Y - all.Y) * scale,
                shown.Width * scale, shown.Height * scale);
            g.Clip = outside;
        }

        #region Pictures

        /// <summary>The part of the world a picture of the given kind covers.</summary>
        public Rectangle Extent(Specificity spec)
        {
            if (selection == null || spec == Specificity.Workspace)
                return WorkspaceBounds;
            if (spec == Specificity.Map)
                return MapBounds(selection.Abstraction);
            Rectangle r = selection.Presentation.Rectangle;
            if (spec == Specificity.Branch)
                foreach (INode n in selection.Abstraction.DepthFirst)
                {
                    ControllerNode c = GetControllerNode(n);
                    if (c != null && c.Presentation.IsVisible)
                        r = Rectangle.Union(r, c.Presentation.Rectangle);
                }
            return r;
        }

        /// <summary>A picture of the world rectangle area, drawn at the given scale.</summary>
        public Bitmap Render(Rectangle area, float scale)
        {
            area.Inflate(16, 16);
            Bitmap bitmap = new Bitmap(Math.Max(1, (int)(area.Width * scale)), Math.Max(1, (int)(area.Height * scale)));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.ScaleTransform(scale, scale);
                g.TranslateTransform(-area.X, -area.Y);
                canvas.DrawingPicture = true;
                try
                {
                    Paint(g, area, false);
                }
                finally
                {
                    canvas.DrawingPicture = false;
                }
            }
            return bitmap;
        }

        /// <summary>Saves a picture of the workspace (or the selection's map) that fits width x height.</summary>
        public void ExportAsImage(string path, ImageFormat format, int width, int height)
        {
            Rectangle area = selection == null ? WorkspaceBounds : MapBounds(selection.Abstraction);
            if (area.IsEmpty)
                area = new Rectangle(0, 0, width, height);
            float scale = Math.Min(width / (float)(area.Width + 32), height / (float)(area.Height + 32));
            using (Bitmap picture = Render(area, scale))
            using (Bitmap framed = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(framed))
            {
                g.Clear(Color.White);
                g.DrawImage(picture, (width - picture.Width) / 2, (height - picture.Height) / 2);
                framed.Save(path, format);
            }
        }

        public override void CopyAsImage(Specificity spec)
        {
            CopyAsBitmap(spec, false);
        }

        /// <summary>Puts a picture of the workspace, the map, the branch or the box on the clipboard.</summary>
        public override void CopyAsBitmap(Specificity spec, bool forEssay)
        {
            Rectangle area = Extent(spec);
            if (area.IsEmpty)
                return;
            using (Bitmap picture = Render(area, forEssay ? 1f : 1.5f))
            {
                DataObject data = new DataObject();
                data.SetData(DataFormats.Bitmap, true, new Bitmap(picture));
                MemoryStream png = new MemoryStream();
                picture.Save(png, ImageFormat.Png);
                data.SetData("PNG", false, png);
                Clipboard.SetDataObject(data, true);
            }
        }

        public override void RefreshForLogging(Graphics g)
        {
            Paint(g, WorkspaceBounds, false);
        }

        #endregion
    }

    /// <summary>How evaluations are shown on the map.</summary>
    public class EvaluationMode
    {
        /// <summary>Whether a hull marks the selection with its children.</summary>
        public bool ShowContextHull { get; set; }
    }
}
