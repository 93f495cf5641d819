using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Ixrorio.AppAndViews;
using Ixrorio.Fern;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>What the map view lets the user do with a kind of box.</summary>
    public class FernFlavor
    {
        private readonly INode node;

        public FernFlavor(INode node)
        {
            this.node = node;
        }

        /// <summary>A box showing an image beside its text may show it as a thumbnail or at the box's width.</summary>
        public bool CanToggleImageSize
        {
            get { return node.ImageKey != string.Empty && !node.IsPureImage && ImageCache.ContainsImage(node.ImageKey); }
        }
    }

    /// <summary>
    /// The box of a node in a map view: its size follows its text and image, and it draws its
    /// outline, fill, tint, rating, image, text, link and notes marker as the node's styles say.
    /// </summary>
    public class FernBox : Shape
    {
        public const int Padding = 6;
        public const int MaxTextWidth = 200;
        public const int ThumbnailWidth = 60;
        private readonly ControllerNode controller;
        private readonly bool isGhost;

        public FernBox(ControllerNode controller, bool isGhost)
        {
            this.controller = controller;
            this.isGhost = isGhost;
            Width = DefaultWidth;
            Height = DefaultHeight;
        }

        public override FernCanvas Canvas { get { return controller.FernView.Canvas; } }
        public ControllerNode Controller { get { return controller; } }
        public NodeFlavor Flavor { get { return Node.Flavor.AsEnum; } }
        public bool IsGhost { get { return isGhost; } }
        public FernFlavor FernFlavor { get { return new FernFlavor(Node); } }
        private INode Node { get { return controller.Abstraction; } }

        /// <summary>Shown: the node is visible, is not a map's invisible root, and no box above it hides its children.</summary>
        public bool IsVisible
        {
            get
            {
                if (!Node.IsVisible || Node.Flavor.Is(NodeFlavor.MapNode))
                    return false;
                for (ControllerNode c = controller.Parent; c != null; c = c.Parent)
                    if (c.childrenHidden)
                        return false;
                return true;
            }
        }

        /// <summary>Whether the heading of the text is locked (kept when the text is edited).</summary>
        public bool HeadingLocked
        {
            get { return Node.GetTag(Tags.HeadingLocked) is bool ? (bool)Node.GetTag(Tags.HeadingLocked) : "True".Equals(Node.GetTag(Tags.HeadingLocked)); }
            set { controller.FernView.SetLockHeading(Node, value); }
        }

        /// <summary>The widest an image in this box may be shown.</summary>
        public int MaxImageWidth
        {
            get
            {
                if (!ImageCache.ContainsImage(Node.ImageKey))
                    return ThumbnailWidth;
                return Math.Min(400, ImageCache.GetImage(Node.ImageKey).Width);
            }
        }

        /// <summary>The width the box's image is shown at.</summary>
        public int ImageWidth
        {
            get
            {
                int width;
                object tag = Node.GetTag(Tags.ImageWidth);
                if (tag != null && int.TryParse(tag.ToString(), out width))
                    return Math.Min(width, MaxImageWidth);
                return Node.IsPureImage ? MaxImageWidth : Math.Min(MaxImageWidth, 120);
            }
        }

        /// <summary>The zone for putting a box between this one and its children, during a drag.</summary>
        public ZoneDropInsertLevel GetDropZoneInsertLevel()
        {
            return controller.FernView.GetInsertLevelZone(controller);
        }

        private Image Picture
        {
            get { return Node.ImageKey != string.Empty && ImageCache.ContainsImage(Node.ImageKey) ? ImageCache.GetImage(Node.ImageKey) : null; }
        }

        /// <summary>A picture-only box keeps no room for an empty text: its picture stands alone, with any text it has below it.</summary>
        private bool PictureOnly
        {
            get { return Node.IsPureImage && Picture != null; }
        }

        private bool IsNote
        {
            get { return Node.Flavor.Is(NodeFlavor.Note); }
        }

        internal Font Font
        {
            get
            {
                Font basis = IsNote ? Constants.FONT_FERNVIEW_NOTE : Constants.FONT_FERNVIEW_STANDARD;
                float size = Math.Max(6f, basis.Size - (IsNote ? 2 : 0) + Node.FontSizeDelta);
                return new Font(basis.FontFamily, size);
            }
        }

        /// <summary>The text shown: a locked heading only when the view shows locked headings.</summary>
        private string ShownHeading
        {
            get { return HeadingLocked && !controller.FernView.ShowLockedHeading ? string.Empty : Node.HeadingText; }
        }

        /// <summary>Sets the box's size from its text, image and link.</summary>
        internal void Measure(Graphics g)
        {
            using (Font font = Font)
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                SizeF heading = ShownHeading == string.Empty ? SizeF.Empty : g.MeasureString(ShownHeading, bold, MaxTextWidth);
                string body = Node.BodyText == string.Empty && ShownHeading == string.Empty && !PictureOnly ? "M" : Node.BodyText;
                SizeF text = g.MeasureString(body, font, MaxTextWidth);
                SizeF link = Node.Hyperlink.Text == string.Empty ? SizeF.Empty : g.MeasureString(Node.Hyperlink.Text, font, MaxTextWidth);
                float width = Math.Max(Math.Max(heading.Width, text.Width), link.Width);
                float height = heading.Height + text.Height + link.Height;
                Image picture = Picture;
                if (picture != null)
                {
                    int w = ImageWidth, h = w * picture.Height / Math.Max(1, picture.Width);
                    width = Math.Max(width, w);
                    height += h + (height > 0 ? Padding : 0);
                }
                Width = Math.Max(IsNote ? 80 : DefaultWidth / 2, (int)Math.Ceiling(width) + 2 * Padding);
                Height = Math.Max(IsNote ? 24 : 28, (int)Math.Ceiling(height) + 2 * Padding);
            }
        }

        private GraphicsPath Outline(Rectangle r, bool rounded)
        {
            GraphicsPath path = new GraphicsPath();
            if (!rounded)
            {
                path.AddRectangle(r);
                return path;
            }
            int d = Math.Min(14, Math.Min(r.Width, r.Height));
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>Draws the box; selected and highlighted boxes are marked.</summary>
        internal void Paint(Graphics g, bool selected, bool highlighted, bool showReference)
        {
            Rectangle r = Rectangle;
            IFlavor flavor = Node.Flavor;
            IBoxStyle box = flavor.BoxStyle;
            bool rounded = box != null && box.Outline == OutlineStyle.RoundedRectangle;
            using (GraphicsPath path = Outline(r, rounded))
            {
                Color fill = Color.Empty;
                if (IsNote)
                    fill = Constants.COLOR_NOTE;
                else if (flavor.IsTinted && ((Flavor)flavor).Tint <= 6)
                    fill = Services.GetNeutralNodeColor(((Flavor)flavor).Tint);
                else if (flavor.FillStyle != null && flavor.FillStyle.Show)
                    fill = flavor.FillStyle.Color;
                if (highlighted)
                    fill = Color.Yellow;
                if (!fill.IsEmpty)
                    using (Brush brush = new SolidBrush(isGhost ? Color.FromArgb(120, fill) : fill))
                        g.FillPath(brush, path);
                if (IsNote)
                    g.DrawPath(Pens.DarkGoldenrod, path);
                else if (box != null && box.ShowOutline)
                    using (Pen pen = new Pen(box.OutlineColor, Math.Max(1f, box.PenWidth)))
                        g.DrawPath(pen, path);
                if (selected)
                    using (Pen pen = new Pen(SystemColors.Highlight, 2.5f) { DashStyle = DashStyle.Solid })
                    using (GraphicsPath around = Outline(Rectangle.Inflate(r, 3, 3), rounded))
                        g.DrawPath(pen, around);
            }
            DrawContent(g, r);
            if (flavor.Rating != Rating.Unrated)
                DrawRating(g, flavor.Rating, new Rectangle(r.Right - 9, r.Top - 7, 16, 16));
            if (!string.IsNullOrEmpty(Node.Notes))
                g.FillRectangle(Brushes.Gold, r.Left - 4, r.Top - 4, 8, 8);
            if (showReference)
                using (Font small = new Font(FontFamily.GenericSansSerif, 7f))
                    g.DrawString(Node.MapIndex.TrimStart('_').Replace('_', '.'), small, Brushes.Gray, r.Left, r.Top - 12);
        }

        private void DrawContent(Graphics g, Rectangle r)
        {
            float y = r.Top + Padding;
            int left = r.Left + Padding, width = r.Width - 2 * Padding;
            Image picture = Picture;
            if (picture != null && Canvas.DepictDetails)
            {
                int w = Math.Min(ImageWidth, width), h = w * picture.Height / Math.Max(1, picture.Width);
                g.DrawImage(picture, new Rectangle(r.Left + (r.Width - w) / 2, (int)y, w, h));
                y += h + Padding;
            }
            Brush text = isGhost ? Brushes.Gray : Brushes.Black;
            using (Font font = Font)
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                StringFormat format = new StringFormat { Alignment = StringAlignment.Center };
                if (Node.TextJustification == "left")
                    format.Alignment = StringAlignment.Near;
                if (ShownHeading != string.Empty)
                    DrawText(g, ShownHeading, bold, text, left, width, ref y, format);
                if (Node.BodyText != string.Empty)
                    DrawText(g, Node.BodyText, font, text, left, width, ref y, format);
                else if (ShownHeading == string.Empty && !PictureOnly && Node.EditPrompt != null && Node.EditPrompt != string.Empty)
                    g.DrawString(Node.EditPrompt, font, Brushes.Gray, new RectangleF(left, y, width, font.Height + 1), format);
                if (Node.Hyperlink.Text != string.Empty)
                    using (Font link = new Font(font, FontStyle.Underline))
                        DrawText(g, Node.Hyperlink.Text, link, Brushes.Blue, left, width, ref y, format);
            }
        }

        /// <summary>
        /// Draws text on the lines it was measured for: scaled graphics measure text a pixel or two wider than
        /// the unscaled measure, so the text may reach into the padding rather than wrap.
        /// </summary>
        private static void DrawText(Graphics g, string s, Font font, Brush brush, int left, int width, ref float y, StringFormat format)
        {
            SizeF size = g.MeasureString(s, font, width + Padding);
            float w = Math.Max(width, size.Width);
            g.DrawString(s, font, brush, new RectangleF(left - (w - width) / 2, y, w, size.Height + 1), format);
            y += size.Height;
        }

        /// <summary>The rating as a coloured badge: a tick, a cross, a question mark or the rating's initial.</summary>
        private static void DrawRating(Graphics g, Rating rating, Rectangle badge)
        {
            Color color = rating == Rating.Accept || rating == Rating.Approved || rating == Rating.Strong ? Color.ForestGreen
                : rating == Rating.Reject || rating == Rating.Weak ? Color.Firebrick
                : rating == Rating.TakeNoStand ? Color.DarkOrange : Color.SteelBlue;
            string mark = rating == Rating.Accept ? "\u2713" : rating == Rating.Reject ? "\u2717"
                : rating == Rating.TakeNoStand ? "?" : rating.ToString().Substring(0, 1);
            using (Brush brush = new SolidBrush(color))
                g.FillEllipse(brush, badge);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(mark, font, Brushes.White, badge, center);
            }
        }
    }
}
