using System.Collections.Generic;
using Ixrorio.Layout.Grouping;

namespace Ixrorio.Layout.Projection
{
    /// <summary>
    /// Projects the branches of the root onto each other from the top down: each branch is kept
    /// at least the branch separation (the node separation between the branch heads themselves)
    /// to the right of the branches on its left, level by level.
    /// </summary>
    public class Project
    {
        private readonly int nodeSeparation;
        private readonly int branchSeparation;
        private readonly LayoutModeEnum mode;
        private bool enableBranchOffset;

        public Project(int NodeHorizontalSeparation, int BranchHorizontalSeparation, LayoutModeEnum Mode)
        {
            nodeSeparation = NodeHorizontalSeparation;
            branchSeparation = BranchHorizontalSeparation;
            mode = Mode;
        }

        public bool EnableBranchOffset
        {
            get { return enableBranchOffset; }
            set { enableBranchOffset = value; }
        }

        /// <summary>The nodes of the tree in level order.</summary>
        public static Queue<LayoutNode> AddToQueue(LayoutNode Root)
        {
            return new Queue<LayoutNode>(Root.LevelOrderDescendants);
        }

        /// <summary>One cluster per branch of the root, headed by the root's child.</summary>
        public static List<WalkerCluster> CreateClusterCollection(LayoutNode Root)
        {
            List<WalkerCluster> result = new List<WalkerCluster>();
            foreach (LayoutNode child in Root.Children)
            {
                WalkerCluster cluster = new WalkerCluster();
                cluster.NodeMembers.Add(child);
                result.Add(cluster);
            }
            return result;
        }

        public void ProjectTopDown(List<WalkerCluster> Clusters)
        {
            if (!EnableBranchOffset || Clusters.Count < 2)
                return;
            // right edge, per depth below the branch heads, of everything left of the current branch
            List<int> rightContour = new List<int>();
            bool moved = false;
            foreach (WalkerCluster cluster in Clusters)
            {
                List<List<LayoutNode>> levels = Levels(cluster.NodeMembers);
                int shift = 0;
                for (int depth = 0; depth < levels.Count && depth < rightContour.Count; depth++)
                {
                    int separation = depth == 0 ? nodeSeparation : branchSeparation;
                    shift = System.Math.Max(shift, rightContour[depth] + separation - Left(levels[depth]));
                }
                if (shift > 0)
                {
                    moved = true;
                    foreach (LayoutNode head in cluster.NodeMembers)
                        foreach (LayoutNode node in head.Descendants)
                            node.X += shift;
                }
                for (int depth = 0; depth < levels.Count; depth++)
                {
                    int right = Right(levels[depth]);
                    if (depth < rightContour.Count)
                        rightContour[depth] = System.Math.Max(rightContour[depth], right);
                    else
                        rightContour.Add(right);
                }
            }
            LayoutNode parent = Clusters[0].GetNodeMemberParent();
            if (moved && parent != null)
                Operation.SetMiddle(parent, Operation.MiddleList(parent.Children));
        }

        /// <summary>
        /// Bottom up, moves each parent back to the middle of its children where its row leaves
        /// room for it (NodeHorizontalSeparation to both neighbours).
        /// </summary>
        public static void OffsetBranch(LayoutNode Root, int NodeHorizontalSeparation, LayoutModeEnum Mode, Queue<LayoutNode> queue)
        {
            List<LayoutNode> order = new List<LayoutNode>(queue);
            order.Reverse();
            foreach (LayoutNode node in order)
            {
                if (node.IsLeaf)
                    continue;
                int x = Operation.MiddleList(node.Children) - node.Width / 2;
                LayoutNode left = node.LayoutInfo.LeftNeighbour, right = node.LayoutInfo.RightNeighbour;
                if ((left == null || left.X + left.Width + NodeHorizontalSeparation <= x)
                    && (right == null || x + node.Width + NodeHorizontalSeparation <= right.X))
                    node.X = x;
            }
        }

        /// <summary>
        /// The rows of the branches below heads; in analysis mode internal nodes are looked
        /// through.
        /// </summary>
        private List<List<LayoutNode>> Levels(List<LayoutNode> heads)
        {
            List<List<LayoutNode>> result = new List<List<LayoutNode>>();
            List<LayoutNode> level = new List<LayoutNode>(heads);
            while (level.Count > 0)
            {
                result.Add(level);
                level = Tree._getNext(level, mode);
            }
            return result;
        }

        private static int Left(List<LayoutNode> level)
        {
            int result = int.MaxValue;
            foreach (LayoutNode node in level)
                result = System.Math.Min(result, node.X);
            return result;
        }

        private static int Right(List<LayoutNode> level)
        {
            int result = int.MinValue;
            foreach (LayoutNode node in level)
                result = System.Math.Max(result, node.X + node.Width);
            return result;
        }
    }
}
