using System.Collections.Generic;

namespace Ixrorio.Layout.PRP
{
    /// <summary>
    /// The rails the boxes of one level hang on: every level of the tree is one row, so all
    /// boxes of a level share a top, and no box of a row may come nearer its left neighbour
    /// than the node separation.
    /// </summary>
    public class DynamicPictureRail
    {
        public DynamicPictureRail()
        {
        }

        /// <summary>
        /// Puts each level of the tree on its own row below the root: a row starts
        /// VerticalSeparation below the bottom of the tallest box of the row above. In analysis
        /// mode a row of internal nodes only takes up their height.
        /// </summary>
        public void AlignVertical(LayoutNode Root, LayoutModeEnum Mode, int VerticalSeparation)
        {
            List<LayoutNode> level = new List<LayoutNode>();
            level.Add(Root);
            int top = Root.Y;
            while (level.Count > 0)
            {
                int height = 0;
                bool allInternal = true;
                foreach (LayoutNode node in level)
                {
                    node.Y = top;
                    height = System.Math.Max(height, node.Height);
                    allInternal &= node.NodeType == NodeType.Internal;
                }
                top += height + (Mode == LayoutModeEnum.Analysis && allInternal ? 0 : VerticalSeparation);
                level = LayoutNode.NextLevel(level);
            }
        }

        /// <summary>
        /// In the reasoning and analysis modes an internal node with no children still holds
        /// the room of a group: on the left pass the first child of a box, on the right pass its
        /// last one, is made a fake block at least InternalHorizontalSeparation wide.
        /// </summary>
        public void InsertFakeBlocks(LayoutModeEnum Mode, LayoutNode Root, int InternalHorizontalSeparation,
            int InternalVerticalSeparation, int VerticalSeparation, bool rightSide)
        {
            if (Mode == LayoutModeEnum.Grouping)
                return;
            foreach (LayoutNode node in Root.Descendants)
            {
                if (node.NodeType != NodeType.Internal || !node.IsLeaf || node.Parent == null)
                    continue;
                List<LayoutNode> siblings = node.Parent.Children;
                LayoutNode end = rightSide ? siblings[siblings.Count - 1] : siblings[0];
                if (end != node)
                    continue;
                node.InsertedFakeBlock = true;
                node.Width = System.Math.Max(node.Width, InternalHorizontalSeparation);
            }
        }

        /// <summary>
        /// Sweeps each row from left to right; a box that comes nearer than NodeHorizontalSeparation
        /// to the box on its left is moved right, with all its descendants.
        /// </summary>
        public void MergeLevels(LayoutNode Root, int NodeHorizontalSeparation)
        {
            List<LayoutNode> level = new List<LayoutNode>();
            level.Add(Root);
            while (level.Count > 0)
            {
                for (int i = 1; i < level.Count; i++)
                {
                    LayoutNode left = level[i - 1];
                    int shift = left.X + left.Width + NodeHorizontalSeparation - level[i].X;
                    if (shift > 0)
                        foreach (LayoutNode node in level[i].Descendants)
                            node.X += shift;
                }
                level = LayoutNode.NextLevel(level);
            }
        }
    }
}
