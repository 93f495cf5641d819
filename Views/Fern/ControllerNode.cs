using System.Collections.Generic;
using System.Drawing;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// Joins a node of the model to its box in a map view: the box, the edge to its parent,
    /// its place among the boxes shown (parent, children, neighbours of its row) and whether
    /// its children are shown.
    /// </summary>
    public class ControllerNode
    {
        private readonly FernView view;
        private readonly INode abstraction;
        private readonly FernBox presentation;
        private Edge edge;
        internal ControllerNode parent;
        internal readonly List<ControllerNode> children = new List<ControllerNode>();
        internal readonly List<ControllerNode> notes = new List<ControllerNode>();
        internal ControllerNode leftNeighbour, rightNeighbour;
        internal bool childrenHidden;
        internal int edgeMinHeadGap = 20;
        internal float edgeToOffset;
        internal int bendDisplacement;
        internal FernBox ghost;

        public ControllerNode(FernView view, INode abstraction)
        {
            this.view = view;
            this.abstraction = abstraction;
            presentation = new FernBox(this, false);
        }

        public INode Abstraction { get { return abstraction; } }
        public FernBox Presentation { get { return presentation; } }
        public FernView FernView { get { return view; } }
        public IView View { get { return view; } }
        public ControllerNode Parent { get { return parent; } }
        public ControllerNode FirstChild { get { return children.Count > 0 ? children[0] : null; } }
        public ControllerNode LastChild { get { return children.Count > 0 ? children[children.Count - 1] : null; } }
        public ControllerNode GetChild(int index) { return children[index]; }
        public int ChildCount { get { return children.Count; } }
        public bool IsLeaf { get { return children.Count == 0; } }
        public IList<ControllerNode> Notes { get { return notes; } }

        public bool IsYoungestSibling
        {
            get { return parent == null || parent.children.IndexOf(this) == parent.children.Count - 1; }
        }

        public ControllerNode YoungerSibling
        {
            get { return parent.children[parent.children.IndexOf(this) + 1]; }
        }

        /// <summary>The box shown left of this one in its row, across branches of the map.</summary>
        public ControllerNode LeftNeighbour { get { return leftNeighbour; } }
        public ControllerNode RightNeighbour { get { return rightNeighbour; } }

        /// <summary>True while the box is part of what the view shows.</summary>
        public bool InView
        {
            get { return view.GetControllerNode(abstraction) == this && presentation.IsVisible; }
        }

        public int X { get { return presentation.X; } }
        public int Y { get { return presentation.Y; } }
        public int Width { get { return presentation.Width; } }
        public int Height { get { return presentation.Height; } }

        /// <summary>How far the edge heads keep from the box.</summary>
        public int EdgeMinHeadGap { get { return edgeMinHeadGap; } }

        /// <summary>The way the map of this box grows.</summary>
        public NodeOrientation Orientation
        {
            get { return view.GetOrientation(abstraction.MyRoot); }
        }

        /// <summary>True when the map grows sideways, so that siblings stand one above the other.</summary>
        public bool IsHorizontal
        {
            get
            {
                NodeOrientation o = Orientation;
                return o == NodeOrientation.LeftToRight || o == NodeOrientation.RightToLeft;
            }
        }

        public INode MyRoot { get { return abstraction.MyRoot; } }

        /// <summary>Whether the children of the box are shown.</summary>
        public bool VisibleChildren
        {
            get { return !childrenHidden; }
        }

        /// <summary>The box, or while a drag shows where it would go, its ghost.</summary>
        public FernBox PresentationOrGhost(bool ghost)
        {
            return ghost && this.ghost != null ? this.ghost : presentation;
        }

        /// <summary>The edge to the parent box (made by the view's parts).</summary>
        public Edge EdgeOrGhost(bool ghost)
        {
            if (edge == null)
                edge = view.Parts.CreateEdge(this);
            return edge;
        }

        internal Edge Edge
        {
            get { return EdgeOrGhost(false); }
        }

        /// <summary>Where the edge to the parent leaves this box.</summary>
        public Point EdgeFromPoint
        {
            get
            {
                Rectangle c = presentation.Rectangle;
                switch (Orientation)
                {
                    case NodeOrientation.BottomToTop: return new Point(c.X + c.Width / 2, c.Bottom);
                    case NodeOrientation.LeftToRight: return new Point(c.Left, c.Y + c.Height / 2);
                    case NodeOrientation.RightToLeft: return new Point(c.Right, c.Y + c.Height / 2);
                    default: return new Point(c.X + c.Width / 2, c.Top);
                }
            }
        }

        /// <summary>Where the edge reaches the parent box; spread edges keep apart along its side.</summary>
        public Point EdgeToPoint
        {
            get
            {
                Rectangle p = parent.presentation.Rectangle;
                bool spread = parent.abstraction.Flavor.EdgeStyle != null && parent.abstraction.Flavor.EdgeStyle.IsSpread;
                int offset = spread ? (int)edgeToOffset : 0;
                switch (Orientation)
                {
                    case NodeOrientation.BottomToTop: return new Point(p.X + p.Width / 2 + offset, p.Top);
                    case NodeOrientation.LeftToRight: return new Point(p.Right, p.Y + p.Height / 2 + offset);
                    case NodeOrientation.RightToLeft: return new Point(p.Left, p.Y + p.Height / 2 + offset);
                    default: return new Point(p.X + p.Width / 2 + offset, p.Bottom);
                }
            }
        }

        /// <summary>Where an elbowed edge bends: halfway across the gap between the parent and this box.</summary>
        public int BendDisplacement
        {
            get { return bendDisplacement; }
        }

        /// <summary>Puts this box under target, as its last child, when target takes it.</summary>
        public void Combine(INode target)
        {
            if (target.CanAttachAsChild(target.ChildCount, abstraction) && abstraction.CanAttachAsParent(target))
            {
                view.App.StartBlock();
                view.App.AttachToNewParent(abstraction, target);
                view.App.EndBlock();
            }
        }

        public override string ToString()
        {
            return abstraction.PlainText;
        }
    }

    /// <summary>The boxes of a map view.</summary>
    public class ControllerManager
    {
        private readonly List<ControllerNode> controllers = new List<ControllerNode>();

        public IList<ControllerNode> Controllers { get { return controllers; } }
        public int Count { get { return controllers.Count; } }
    }
}
