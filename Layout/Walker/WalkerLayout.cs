using System.Collections;
using System.Collections.Generic;
using DesignByContract;
using Ixrorio.Layout.Grouping;

namespace Ixrorio.Layout.Walker
{
    /// <summary>
    /// Reingold/Walker algorithm layout for tree-oriented positioning
    /// This class' main goal is positioning the nodes in a tree-oriented graph
    /// Input:
    ///     - A root node (all other nodes are assumed to be a subtree or descendant of this node)
    ///     - 3 separation values that are used to position the nodes (node;
    ///                                                                 node internal;
    ///                                                                 branch separation
    ///     - A flag that indicates which type of layout style to use
    /// Output:
    ///     - The (X,Y) position for every node that is a descendant of the root node.
    /// </summary>
    public class WalkerLayout
    {
        int currentLevel;
        System.Collections.Stack[] levelSeparation;
        LayoutNode root;
        int nodeHorzSep;
        int intNodeHorzSep;
        int branchHorzSep;
        LayoutModeEnum layoutMode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Node">Root node for the layout calculation</param>
        public WalkerLayout(LayoutNode Node)
        {
            DBC.Assert(Node != null, c.ad(-317099065));
            Root = Node;
            currentLevel = 0;
            levelSeparation = new System.Collections.Stack[Tree.GetDepth(Root)];
            BranchHorizontalSeparation = 50;
            NodeHorizontalSeparation = 30;
            InternalNodeHorizontalSeparation = 10;
            LayoutMode = LayoutModeEnum.Grouping;
        }

        /// <summary>
        /// The root node of the graph
        /// </summary>
        public LayoutNode Root
        {
            get
            {
                return root;
            }
            set
            {
                root = value;
            }
        }
        /// <summary>
        /// Node-to-node (external) horizontal spacing
        /// </summary>
        public int NodeHorizontalSeparation
        {
            get
            {
                return nodeHorzSep;
            }
            set
            {
                nodeHorzSep = value;
            }
        }
        /// <summary>
        /// Inodde-to-node (internal)
        /// </summary>
        public int InternalNodeHorizontalSeparation
        {
            get
            {
                return intNodeHorzSep;
            }
            set
            {
                intNodeHorzSep = value;
            }
        }

        public int BranchHorizontalSeparation
        {
            get
            {
                return branchHorzSep;
            }
            set
            {
                branchHorzSep = value;
            }
        }

        public LayoutModeEnum LayoutMode
        {
            get { return layoutMode; }
            set { layoutMode = value; }
        }

        /// <summary>
        /// Gets the (X,Y) position for the children [and their range of descendants]
        /// </summary>
        public void Execute()
        {
            DBC.Assert(Root != null, c.ad(-317099065));

            //Calculate all PRELIM_X values for the drawing parts
            this.firstWalk(Root);

            // Calculate all the X values for the drawing parts
            this.secondWalk(Root, 0);
        }

        /// <summary>
        /// Calculates this node's cluster members
        /// Done post-order with respect to the tree (bottom-up) to allow sibling clusters to build
        /// correctly to their parents clusters.
        /// </summary>
        /// <param name="node"></param>
        private void _updateClusters(LayoutNode node)
        {
            if (node.IsLeaf || node.NodeType == NodeType.External)
                return;

            Stack levelStack;
            WalkerCluster cluster = new WalkerCluster();

            currentLevel = ((node.Level + 1) / 2) - 1;
            if (levelSeparation[currentLevel] == null)
            {
                levelStack = new Stack();
                levelSeparation[currentLevel] = levelStack;
            }
            else
            {
                levelStack = levelSeparation[currentLevel];
            }
            cluster.NodeMembers.AddRange(node.Children);
            _updateClustersHelper(node, levelStack, cluster);
        }

        /// <summary>
        /// Helper for updateClusters.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="levelStack"></param>
        /// <param name="cluster"></param>

        private void _updateClustersHelper(LayoutNode node,
                                           Stack levelStack,
                                           WalkerCluster cluster)
        {
            if (levelStack.Count > 0)
            {
                //First, we find out if the left child of this node is within the cluster blob
                //Remember, levels have been processed in post-order, so all will have clusters. 
                //This ensures that the clusters are incrementally built to the next parental
                //level of the tallest tree.
                bool found = false;
                LayoutNode leftChild = node.LayoutInfo.LeftSibling;

                //Check if this node is a parent to any of the clusters on the level stack.
                while (leftChild != null)
                {
                    if (leftChild == ((WalkerCluster)levelStack.Peek()).GetNodeMemberParent())
                    {
                        found = true;
                        break;
                    }
                    leftChild = leftChild.LayoutInfo.LeftSibling;
                }
                //The left child is not a member of the cluster on top of the stack.
                if (!found)
                {
                    //Store this node cluster on the stack
                    levelStack.Push(cluster);
                    return;
                }

                //Otherwise see if the latest blob on the stack is 'intersecting'
                //with the passed in cluster.
                if (((WalkerCluster)levelStack.Peek()).Right +
                    BranchHorizontalSeparation >= cluster.Left)
                {
                    //Yes, so merge.
                    WalkerCluster merged =
                    WalkerCluster.MergeByLength(((WalkerCluster)levelStack.Pop()),
                                                                cluster,
                                                                NodeHorizontalSeparation,
                                                                BranchHorizontalSeparation);

                    //Store the resultant cluster on the stack
                    levelStack.Push(merged);
                }
                else
                {
                    //Store this node cluster on the stack
                    levelStack.Push(cluster);
                }

            }//end if stack != null
            else
            {
                //Store this node cluster on the stack
                levelStack.Push(cluster);
            }
        }

        /// <summary>
        /// Calculate X, Y positions of the children based on their preliminary X values
        /// Post-order tree walk.
        /// </summary>
        /// <param name="node">The current node</param>
        private void firstWalk(LayoutNode node)
        {
            if (node.LayoutInfo.LeftSibling != null)
            {
                node.LayoutInfo.PreliminaryPosition = _getSpacing(node);
            }

            LayoutNode child = node.LayoutInfo.LeftChild;
            while (child != null)
            {
                firstWalk(child);
                child = child.LayoutInfo.RightSibling;
            }

            if (node.LayoutInfo.LeftChild != null)
            {
                //Internal nodes get special treatment
                //At this point, we need to handle internal nodes as equal to 
                //the center of their left and right children.
                int midPoint = _getMidPoint(node);

                if (node.LayoutInfo.LeftSibling != null)
                {
                    node.LayoutInfo.PositionModifier =
                    node.LayoutInfo.PreliminaryPosition - midPoint;

                    _updateClusters(node);
                    //Children modify!
                    _updateLevelSeparation(node);
                }
                else
                {
                    node.LayoutInfo.PreliminaryPosition = midPoint;
                    _updateClusters(node);
                }
            }


        }

        /// <summary>
        /// Returns a value that represents the X value of the 'middle' of the node.
        /// Assumption: Has children.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        int _getMidPoint(LayoutNode node)
        {
            if (Tree.HasInternalChildren(node))
                return ((node.LayoutInfo.LeftChild.LayoutInfo.PreliminaryPosition +
                    node.LayoutInfo.RightChild.LayoutInfo.PreliminaryPosition + node.LayoutInfo.RightChild.Width) / 2) - (node.Width / 2) - (node.LeftChildOffset / 2);
            else
                return ((node.LayoutInfo.LeftChild.LayoutInfo.PreliminaryPosition +
                node.LayoutInfo.RightChild.LayoutInfo.PreliminaryPosition + node.LayoutInfo.RightChild.Width) / 2) - (node.Width / 2);
        }

        /// <summary>
        /// Give node appropriate separation depending on type.
        /// Assumption: has a left sibling
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        int _getSpacing(LayoutNode node)
        {
            if (node.NodeType == NodeType.External)
                return node.LayoutInfo.LeftSibling.LayoutInfo.PreliminaryPosition +
                node.LayoutInfo.LeftSibling.Width + NodeHorizontalSeparation;
            else
                return node.LayoutInfo.LeftSibling.LayoutInfo.PreliminaryPosition +
                node.LayoutInfo.LeftSibling.Width + InternalNodeHorizontalSeparation;
        }

        /// <summary>
        /// Checks a parent node's subtree for conflicts with its cluster stacks of all levels.
        /// </summary>
        /// <param name="node"></param>
        private void _updateLevelSeparation(LayoutNode node)
        {
            int level = 1;
            int separation = 0;

            // TRAVERSE the tree structure 
            LayoutNode leftContour = node.LayoutInfo.LeftChild, rightContour = leftContour.LayoutInfo.LeftNeighbour;
            while ((leftContour != null) && (rightContour != null))
            {
                int rightOffset = 0;
                int leftOffset = 0;
                int change = 0;
                LayoutNode leftAncestor = leftContour;
                LayoutNode rightAncestor = rightContour;

                for (int i = 0; i < level; i++)
                {
                    leftAncestor = leftAncestor.Parent;
                    leftOffset += leftAncestor.LayoutInfo.PositionModifier;

                    rightAncestor = rightAncestor.Parent;
                    rightOffset += rightAncestor.LayoutInfo.PositionModifier;
                }

                separation = _getSeparation(node, rightContour);

                // adjust $node$ and its descendants, if necessary
                change = rightContour.LayoutInfo.PreliminaryPosition + rightOffset
                    + separation + rightContour.Width - leftContour.LayoutInfo.PreliminaryPosition - leftOffset;

                if (change > 0)
                {
                    LayoutNode pointer = null;
                    int siblingsToShift = 0;

                    pointer = node;
                    siblingsToShift = 0;
                    while (pointer != null && pointer != rightAncestor)
                    {
                        siblingsToShift++;
                        pointer = pointer.LayoutInfo.LeftSibling;
                    }

                    if (pointer != null)
                    {
                        int chg = change / siblingsToShift;
                        pointer = node;
                        while (pointer != rightAncestor)
                        {
                            pointer.LayoutInfo.PreliminaryPosition += change;
                            pointer.LayoutInfo.PositionModifier += change;

                            change -= chg;
                            pointer = pointer.LayoutInfo.LeftSibling;
                        }
                    }
                    else
                    {
                        return;
                    }

                }


                // update the INDEX, being careful about the shorter subtree
                level++;

                if (leftContour.LayoutInfo.LeftChild == null)
                {
                    leftContour = getNthFarLeftChild(node, 0, level);
                }
                else
                {
                    leftContour = leftContour.LayoutInfo.LeftChild;
                }

                if (leftContour != null)
                {
                    rightContour = leftContour.LayoutInfo.LeftNeighbour;
                }
                else
                {
                    return;
                }


            }
        }

        int _getSeparation(LayoutNode left, LayoutNode right)
        {
            if (left.NodeType == NodeType.Internal)
                left = left.Parent;

            if (right.NodeType == NodeType.Internal)
                right = right.Parent;


            if (Tree.GetExternalAncestor(left) == Tree.GetExternalAncestor(right))
            {
                return NodeHorizontalSeparation;
            }
            else
            {
                return branchHorzSep;
            }
        }

        private LayoutNode getNthFarLeftChild(LayoutNode x, int i, int n)
        {
            LayoutNode tmp = null, lookfor = null;
            if (i >= n)
                return x;
            else if (x.LayoutInfo.LeftChild == null)
                return null;
            lookfor = x.LayoutInfo.LeftChild;
            tmp = getNthFarLeftChild(lookfor, i + 1, n);
            while (tmp == null && lookfor.LayoutInfo.RightSibling != null)
            {
                lookfor = lookfor.LayoutInfo.RightSibling;
                tmp = getNthFarLeftChild(lookfor, i + 1, n);
            }
            return tmp;
        }

        /// <summary>
        /// The second (pre-order processing of X positions) tree walk.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="offset"></param>
        private void secondWalk(LayoutNode node, int offset)
        {
            int correctX = node.LayoutInfo.PreliminaryPosition + offset;

            if (node.LayoutInfo.LeftChild != null)
                secondWalk(node.LayoutInfo.LeftChild,
                                   offset + node.LayoutInfo.PositionModifier);
            if (node.LayoutInfo.RightSibling != null)
                secondWalk(node.LayoutInfo.RightSibling, offset);

            node.X = correctX;
        }
    }
}
