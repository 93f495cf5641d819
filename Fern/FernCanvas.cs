using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ixrorio.Fern
{
    /// <summary>
    /// The surface maps are drawn on. It shows a part of an unbounded world: world point
    /// (x, y) appears at (x - Origin.X, y - Origin.Y) * Zoom. PaintWorld is raised with the
    /// graphics already in world coordinates.
    /// </summary>
    public class FernCanvas : UserControl
    {
        private float zoom = 1f;
        private PointF origin = PointF.Empty;
        private readonly MouseState mouse = new MouseState();
        private readonly WorkspaceLock workspaceLock = new WorkspaceLock();

        /// <summary>Draws the world; the graphics are in world coordinates.</summary>
        public event PaintEventHandler PaintWorld;

        /// <summary>Draws over the world, in screen coordinates.</summary>
        public event PaintEventHandler PaintOverlay;

        public FernCanvas()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.FromArgb(255, 254, 248);
        }

        /// <summary>The entity being dragged, if any.</summary>
        public Entity DraggedEntity { get; set; }

        /// <summary>Where the mouse is, in world coordinates.</summary>
        public MouseState Mouse
        {
            get { return mouse; }
        }

        public WorkspaceLock WorkspaceLock
        {
            get { return workspaceLock; }
        }

        /// <summary>
        /// Whether details (arrow heads, images) are drawn: not when zoomed far out, but always in a picture
        /// drawn at a scale of its own (print, export).
        /// </summary>
        public bool DepictDetails
        {
            get { return zoom >= 0.35f || DrawingPicture; }
        }

        /// <summary>Set while a picture of the world is drawn at a scale of its own, not the screen's zoom.</summary>
        public bool DrawingPicture { get; set; }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(0.05f, Math.Min(8f, value));
                Invalidate();
            }
        }

        /// <summary>The world point shown at the top left corner.</summary>
        public PointF Origin
        {
            get { return origin; }
            set
            {
                origin = value;
                Invalidate();
            }
        }

        public Point ToWorld(Point screen)
        {
            return new Point((int)Math.Round(screen.X / zoom + origin.X), (int)Math.Round(screen.Y / zoom + origin.Y));
        }

        public Point ToScreen(Point world)
        {
            return new Point((int)Math.Round((world.X - origin.X) * zoom), (int)Math.Round((world.Y - origin.Y) * zoom));
        }

        public Rectangle ToScreen(Rectangle world)
        {
            Point p = ToScreen(world.Location);
            return new Rectangle(p, new Size((int)Math.Round(world.Width * zoom), (int)Math.Round(world.Height * zoom)));
        }

        /// <summary>The part of the world that is shown.</summary>
        public RectangleF VisibleWorld
        {
            get { return new RectangleF(origin.X, origin.Y, ClientSize.Width / zoom, ClientSize.Height / zoom); }
        }

        /// <summary>Zooms and scrolls so that the world rectangle fills the canvas, at most at full size.</summary>
        public void ZoomToFit(Rectangle world, float maximum)
        {
            if (world.Width <= 0 || world.Height <= 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            world.Inflate(30, 30);
            zoom = Math.Max(0.05f, Math.Min(maximum, Math.Min(ClientSize.Width / (float)world.Width, ClientSize.Height / (float)world.Height)));
            origin = new PointF(world.X + world.Width / 2f - ClientSize.Width / zoom / 2f,
                world.Y + world.Height / 2f - ClientSize.Height / zoom / 2f);
            Invalidate();
        }

        /// <summary>Scrolls so that the world rectangle is inside the shown part.</summary>
        public void EnsureVisible(Rectangle world)
        {
            RectangleF shown = VisibleWorld;
            float x = origin.X, y = origin.Y;
            if (world.Right > shown.Right) x += world.Right - shown.Right + 20;
            if (world.Left < x) x = world.Left - 20;
            if (world.Bottom > shown.Bottom) y += world.Bottom - shown.Bottom + 20;
            if (world.Top < y) y = world.Top - 20;
            Origin = new PointF(x, y);
        }

        /// <summary>Applies the world transform to g.</summary>
        public void ApplyWorldTransform(Graphics g)
        {
            g.ScaleTransform(zoom, zoom);
            g.TranslateTransform(-origin.X, -origin.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GraphicsState state = e.Graphics.Save();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            ApplyWorldTransform(e.Graphics);
            if (PaintWorld != null)
                PaintWorld(this, e);
            e.Graphics.Restore(state);
            if (PaintOverlay != null)
                PaintOverlay(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            mouse.Location = ToWorld(e.Location);
            base.OnMouseMove(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }
    }

    /// <summary>The mouse over a canvas.</summary>
    public class MouseState
    {
        public Point Location { get; set; }
    }

    /// <summary>
    /// Locks every map of the workspace against changes of its structure, and unlocks them.
    /// </summary>
    public class WorkspaceLock
    {
        /// <summary>Raised when the lock changes; the view applies it to its maps.</summary>
        public event EventHandler Toggled;

        public bool Locked { get; private set; }

        public void ToggleAll()
        {
            Locked = !Locked;
            if (Toggled != null)
                Toggled(this, EventArgs.Empty);
        }
    }
}
