using System.Collections.Generic;
using System.Drawing;

namespace Ixrorio.Layout
{
    /// <summary>
    /// The steps of the layout that work on the whole tree: linking the nodes for Walker's
    /// passes, keeping the diagram's top left corner where it was, placing internal nodes under
    /// their parents, and the phantom duplicates of the query layout.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// The top left corner of the diagram: the smallest X and Y of its laid out nodes.
        /// </summary>
        public static Point GetDiagramPosition(LayoutNode Root)
        {
            int x = int.MaxValue, y = int.MaxValue;
            foreach (LayoutNode node in Root.Descendants)
            {
                if (node.IsDummyRoot)
                    continue;
                x = System.Math.Min(x, node.X);
                y = System.Math.Min(y, node.Y);
            }
            return new Point(x, y);
        }

        /// <summary>
        /// Moves every node so that the diagram's top left corner lies at origin.
        /// </summary>
        public static void MoveDiagram(LayoutNode Root, Point origin)
        {
            Point now = GetDiagramPosition(Root);
            int dx = origin.X - now.X, dy = origin.Y - now.Y;
            foreach (LayoutNode node in Root.Descendants)
            {
                node.X += dx;
                node.Y += dy;
            }
        }

        /// <summary>
        /// Sets the links Walker's passes read: siblings, the neighbours on the same level
        /// across branches, and the leftmost and rightmost children; clears the positions of a
        /// previous run.
        /// </summary>
        public static void Initialize(LayoutNode Root)
        {
            Root.LayoutInfo.LeftSibling = null;
            Root.LayoutInfo.RightSibling = null;
            List<LayoutNode> level = new List<LayoutNode>();
            level.Add(Root);
            while (level.Count > 0)
            {
                for (int i = 0; i < level.Count; i++)
                {
                    LayoutNode node = level[i];
                    LayoutInfo info = node.LayoutInfo;
                    List<LayoutNode> children = node.Children;
                    info.LeftNeighbour = i > 0 ? level[i - 1] : null;
                    info.RightNeighbour = i < level.Count - 1 ? level[i + 1] : null;
                    info.LeftChild = children.Count > 0 ? children[0] : null;
                    info.RightChild = children.Count > 0 ? children[children.Count - 1] : null;
                    for (int j = 0; j < children.Count; j++)
                    {
                        children[j].LayoutInfo.LeftSibling = j > 0 ? children[j - 1] : null;
                        children[j].LayoutInfo.RightSibling = j < children.Count - 1 ? children[j + 1] : null;
                    }
                    info.PreliminaryPosition = 0;
                    info.PositionModifier = 0;
                    node.Weight = 0;
                }
                level = LayoutNode.NextLevel(level);
            }
        }

        /// <summary>
        /// Places each internal node InternalVerticalSeparation below the bottom of its parent,
        /// so a group hangs just under the box it belongs to; in analysis mode internal nodes
        /// take no room of their own and sit on their parent's bottom edge.
        /// </summary>
        public static void AlignInternal(LayoutNode Root, int InternalHorizontalSeparation,
            int InternalVerticalSeparation, LayoutModeEnum Mode)
        {
            foreach (LayoutNode node in Root.LevelOrderDescendants)
            {
                if (node.NodeType != NodeType.Internal || node.Parent == null)
                    continue;
                int gap = Mode == LayoutModeEnum.Analysis ? 0 : InternalVerticalSeparation;
                node.Y = node.Parent.Y + node.Parent.Height + gap;
            }
        }

        /// <summary>
        /// For the phantom (query) layout: under every node that shows only its parent as
        /// context, adds a duplicate of that parent as a dummy child, so room is kept for it.
        /// </summary>
        public static void InsertDuplicateParent(LayoutNode Root, int InternalHorizontalSeparation)
        {
            List<LayoutNode> nodes = new List<LayoutNode>(Root.Descendants);
            foreach (LayoutNode node in nodes)
            {
                if (node.Parent == null || node.Context != Contextification.Parent)
                    continue;
                LayoutNode duplicate = new LayoutNode(node, false, node.Parent.Width, node.Parent.Height, 0);
                duplicate.IsDummyRoot = true;
                duplicate.IsBogus = true;
                duplicate.IsPhantom = true;
            }
        }

        /// <summary>
        /// Takes the duplicates InsertDuplicateParent added out of the tree again.
        /// </summary>
        public static void RemoveDuplicateRootNode(LayoutNode Root)
        {
            List<LayoutNode> nodes = new List<LayoutNode>(Root.Descendants);
            foreach (LayoutNode node in nodes)
            {
                if (node.IsDummyRoot && node.Parent != null)
                {
                    node.Parent.Children.Remove(node);
                    node.Parent = null;
                }
            }
            Initialize(Root);
        }
    }
}
