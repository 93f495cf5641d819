using System.Collections.Generic;

namespace Ixrorio.Layout.Grouping
{
    /// <summary>
    /// A run of sibling nodes that Walker's first pass treats as one block of a level: its
    /// extent is taken from the members' preliminary positions.
    /// </summary>
    public class WalkerCluster
    {
        private readonly List<LayoutNode> nodeMembers = new List<LayoutNode>();

        public List<LayoutNode> NodeMembers
        {
            get { return nodeMembers; }
        }

        /// <summary>The parent of the first member, or null for an empty cluster.</summary>
        public LayoutNode GetNodeMemberParent()
        {
            return nodeMembers.Count > 0 ? nodeMembers[0].Parent : null;
        }

        public int Left
        {
            get
            {
                int result = int.MaxValue;
                foreach (LayoutNode node in nodeMembers)
                    result = System.Math.Min(result, node.LayoutInfo.PreliminaryPosition);
                return result;
            }
        }

        public int Right
        {
            get
            {
                int result = int.MinValue;
                foreach (LayoutNode node in nodeMembers)
                    result = System.Math.Max(result, node.LayoutInfo.PreliminaryPosition + node.Width);
                return result;
            }
        }

        /// <summary>
        /// Joins two clusters of a level into one holding the members of both, left first.
        /// </summary>
        public static WalkerCluster MergeByLength(WalkerCluster left, WalkerCluster right,
            int NodeHorizontalSeparation, int BranchHorizontalSeparation)
        {
            WalkerCluster merged = new WalkerCluster();
            merged.NodeMembers.AddRange(left.NodeMembers);
            merged.NodeMembers.AddRange(right.NodeMembers);
            return merged;
        }
    }
}
