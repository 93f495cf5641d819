using System.Drawing;

namespace Ixrorio.Fern
{
    /// <summary>
    /// Something shown on a canvas that the user may drag: the point it is dragged by is
    /// DraggedPoint, in canvas coordinates.
    /// </summary>
    public abstract class Entity
    {
        public Point DraggedPoint { get; set; }

        /// <summary>The canvas that shows this entity.</summary>
        public abstract FernCanvas Canvas { get; }
    }

    /// <summary>
    /// A rectangle on the canvas, in canvas coordinates.
    /// </summary>
    public abstract class Shape : Entity
    {
        public static int DefaultWidth = 120;
        public static int DefaultHeight = 40;

        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public int Left { get { return X; } }
        public int Top { get { return Y; } }
        public int Right { get { return X + Width; } }
        public int Bottom { get { return Y + Height; } }
        public Point Center { get { return new Point(X + Width / 2, Y + Height / 2); } }
        public Point TopLeft { get { return new Point(Left, Top); } }
        public Point TopRight { get { return new Point(Right, Top); } }
        public Point BottomLeft { get { return new Point(Left, Bottom); } }
        public Point BottomRight { get { return new Point(Right, Bottom); } }

        public Rectangle Rectangle
        {
            get { return new Rectangle(X, Y, Width, Height); }
        }

        /// <summary>Outlines the shape to show that a drop would go next to it.</summary>
        public virtual void DrawInsertionOutline(Graphics g)
        {
            using (Pen pen = new Pen(ZoneRectangular.INSERTION_CURSOR_COLOR, 2))
                g.DrawRectangle(pen, X - 3, Y - 3, Width + 6, Height + 6);
        }
    }

    /// <summary>
    /// A line joining two shapes; FromPoint is where it leaves the shape it starts at.
    /// </summary>
    public abstract class Edge
    {
        public abstract Point FromPoint { get; }
    }

    /// <summary>
    /// An area of the canvas where a dragged shape can be dropped.
    /// </summary>
    public interface IDropZone
    {
        Rectangle GetRectangle();
        void DrawInsertionPoint(Graphics g, bool mouseOver);
        void DrawZone(Graphics g, bool mouseOver);
    }

    /// <summary>
    /// A rectangular drop zone that belongs to a container shape.
    /// </summary>
    public abstract class ZoneRectangular
    {
        public static readonly Color INSERTION_CURSOR_COLOR = Color.Crimson;

        private readonly Entity container;

        protected ZoneRectangular(Entity container)
        {
            this.container = container;
        }

        public Entity Container
        {
            get { return container; }
        }

        public FernCanvas Canvas
        {
            get { return container.Canvas; }
        }

        public abstract Rectangle GetRectangle();
    }
}
