using System.Collections.Generic;
using Ixrorio.Layout.Secondary.VerticalAlignment;

namespace Ixrorio.Layout.Secondary
{
    /// <summary>
    /// The layout after Walker's passes: internal nodes centred over their outermost external
    /// children, and the nodes to show (paths, context, new branches) marked, each path lined up
    /// above its last node.
    /// </summary>
    public class SecondaryLayout
    {
        private readonly int nodeHorizontalSeparation;

        public SecondaryLayout(int NodeHorizontalSeparation)
        {
            nodeHorizontalSeparation = NodeHorizontalSeparation;
        }

        /// <summary>
        /// Bottom up, centres every internal node over the outermost external nodes below it;
        /// when compressing, an internal node is made no wider than the span of its children.
        /// </summary>
        public void LayoutInternal(LayoutNode Root, bool Compression, LayoutModeEnum Mode,
            int InternalHorizontalSeparation, int InternalVerticalSeparation)
        {
            List<LayoutNode> order = new List<LayoutNode>(Root.LevelOrderDescendants);
            order.Reverse();
            foreach (LayoutNode node in order)
            {
                if (node.NodeType != NodeType.Internal || node.IsLeaf)
                    continue;
                if (Compression)
                {
                    LayoutNode last = node.Children[node.Children.Count - 1];
                    node.Width = System.Math.Min(node.Width, last.X + last.Width - node.Children[0].X);
                }
                Position.PositionNode(node);
            }
        }

        public void ApplyShowCollections(LayoutNode Root, List<VerticalPath> Paths,
            List<LayoutNode> Context, List<LayoutNode> Branches, LayoutModeEnum Mode)
        {
            foreach (LayoutNode node in Context)
                node.IncludeInContext = true;
            foreach (LayoutNode node in Branches)
                node.IsNodeInterest = true;
            foreach (VerticalPath path in Paths)
            {
                if (path.Nodes.Count == 0)
                    continue;
                int middle = Operation.Middle(path.Nodes[path.Nodes.Count - 1]);
                foreach (LayoutNode node in path.Nodes)
                {
                    node.IsNodeInterest = true;
                    Operation.SetMiddle(node, middle);
                }
                path.Nodes[0].IsLineArgumentNode = true;
            }
        }
    }
}
