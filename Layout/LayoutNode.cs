using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using Ixrorio.Layout.Edge;
using DesignByContract;

namespace Ixrorio.Layout
{
    /// <summary>
    /// Represents a node in the tree which will be laid out.
    /// </summary>
    public class LayoutNode
    {
        #region Private member variables
        /// <summary>
        /// Parent node of the current node
        /// </summary>
        private LayoutNode parent = null;

        /// <summary>
        /// X coordinate of the current node
        /// </summary>
        private int xCoord;

        /// <summary>
        /// Y coordinate of the current node
        /// </summary>
        private int yCoord;

        /// <summary>
        /// Width of the current node. This should typically be fixed for all nodes
        /// within the tree as the layout algorithm makes limited if any use of the
        /// width (the width is needed by external nodes to determine the right hand
        /// edge of the node).
        /// </summary>
        private int width;

        /// <summary>
        /// Height of the current node. All nodes at the same vertical level (rank) 
        /// should have the same height - This should typically be fixed for all nodes
        /// within the tree.
        /// </summary>
        private int height;

        /// <summary>
        /// If this node is an internal node, this is the offset to where it
        /// wants to be placed relative to its sibling
        /// </summary>
        private int leftChildOffset;

        /// <summary>
        /// Specifieds the type of the node. By default, nodes are external.
        /// </summary>
        private NodeType nodeType = NodeType.External;

        /// <summary>
        /// Indicate that the node is line argument node.
        /// </summary>
        private bool _isLineArgumentNode = false;

        /// <summary>
        /// Indicate that the node is located along node interest paths.
        /// </summary>
        private bool _isNodeInterest = false;

        /// <summary>
        /// determines if the node should be included in the layout
        /// </summary>
        private bool _includeInContext = false;

        /// <summary>
        /// A list of nodes which are children of the the node
        /// </summary>
        private List<LayoutNode> childrenNodes = new List<LayoutNode>();

        /// <summary>
        /// LayoutInfo provides additional information required strictly for executing 
        /// the algorithm.
        /// </summary>
        private LayoutInfo layoutInfo = new LayoutInfo();
        
        /// <summary>
        /// The distance from the middle of the node where the edge should be anchored with respective to its specified parent (node).The 
        /// distance is based on the number of nodes and is relative to the middle of the parent node's total width.
        /// </summary>
        private float edgeToOffset;

        /// <summary>
        /// Vertical offset from the bottom of the parent node to where the 
        /// edge should be anchored, as a percentage of VerticalGap. Not 
        /// currently used by the layout engine - left for future expansion.
        /// </summary>
        private float edgeBendOffset;

        /// <summary>
        /// The minimum required gap between the bottom of the node and where
        /// the edge attaches to it
        /// </summary>
        private int edgeMinHeadGap;

        /// <summary>
        /// Gap between the bottom of a non-external node and its lowest child 
        /// node
        /// </summary>
        private int gapToChildren;

        /// <summary>
        /// Record the type of the node (phantom node or not phantom node)
        /// </summary>
        /// <remarks>
        /// Phantom node indicates the node that has not been laid out.
        /// Phantom node can't be a parent node of any node.
        /// </remarks>
        private bool isPhantom;

        /// <summary>
        /// Indicate whether the node is bogus node. (Based on the link type,
        /// it contains only one node out of the two nodes).
        /// </summary>
        private bool isBogus;

        /// <summary>
        /// The weight of the node - used for "operation of weight differencing"
        /// and "operation of editing subtrees" (3.8.3 & 3.8.4 in Ron Yu's thesis).
        /// </summary>
        private int weight;

        /// <summary>
        /// Record the preferable minimum edge length between nodes.
        /// </summary>
        private int minEdgeLength = 70;

        /// <summary>
        /// Record the preferable maximum edge length between nodes.
        /// </summary>
        private int maxEdgeLength = 110;

        /// <summary>
        /// Separation between internal child nodes of an internal node
        /// </summary>
        private int branchHorizontalSeparation;

        /// <summary>
        /// Used when we do compression
        /// </summary>
        private int nodeHorizontalSeparation;

        /// <summary>
        /// Separation between internal child nodes of an internal node
        /// </summary>
        private int internalHorizontalSeparation;

        /// <summary>
        /// Record the old X coordinate.
        /// </summary>
        private int oldX;

        /// <summary>
        /// Indicate whether the parent node is projection left, right parent or neither.
        /// </summary>
        private ClumpFlag clumpFlag = ClumpFlag.None;

        /// <summary>
        /// Indicate that a node is a dummy root node.
        /// </summary>
        private bool _isDummyRoot = false;
        #endregion

        /// <summary>
        /// Creates a new node in a tree - this should only be called to create
        /// a new root. All other nodes should be created within the scope
        /// of creating another node.
        /// </summary>
        /// <param name="location">The location of the node</param>
        /// <param name="width">The width of the node</param>
        /// <param name="height">THe height of the node</param>
        /// <param name="leftOffset">The left child offset of the node</param>
        public LayoutNode(Point location, int width, int height, int leftOffset)
        {
            parent = null;
            this.NodeType = NodeType.External;
            Location = location;
            this.Width = width;
            this.Height = height;
            LeftChildOffset = leftOffset;
            this.MinEdgeLength = 70;
            this.MaxEdgeLength = 110;
        }

        /// <summary>
        /// Creates a new node in a tree as a child of the specified parent node.
        /// </summary>
        /// <param name="width">The width of the node</param>
        /// <param name="height">THe height of the node</param>
        /// <param name="isInternal">Specifies if the node is internal or not</param>
        /// <param name="parent">The parent LayoutNode</param>
        public LayoutNode(LayoutNode parent, bool isInternal, int width, int height,
            int leftOffset)
        {
            DBC.Require(parent != null);

            parent.Children.Add(this);
            this.parent = parent;
            this.NodeType = isInternal ? NodeType.Internal : NodeType.External;
            this.Location = new Point();
            this.Width = width;
            this.Height = height;
            LeftChildOffset = leftOffset;
        }

        /// <summary>
        /// Current context of the node(branch).
        /// </summary>
        public Contextification Context
        {
            get { return _context; }
            set { _context = value; }
        }
        private Contextification _context = Contextification.None;

        /// <summary>
        /// Returns a boolean indicating whether the node is the root of the tree
        /// </summary>
        public bool IsRoot
        {
            get
            {
                return parent == null;
            }
        }

        /// <summary>
        /// Returns a boolean indicating whether the node has any children - if not
        /// it must be a leaf node i.e., in a single rank the last (rightmost) node 
        /// of that rank
        /// </summary>
        public bool IsLeaf
        {
            get
            {
                return childrenNodes.Count == 0;
            }
        }

        /// <summary>
        /// Returns the list of child nodes for the current node
        /// </summary>
        public List<LayoutNode> Children
        {
            get { return childrenNodes; }
            protected set { childrenNodes = value; }
        }

        /// <summary>
        /// Gets or sets the reference to the parent node
        /// </summary>
        public LayoutNode Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Returns the "Level" of the current node
        /// </summary>
        public int Level
        {
            get 
            { 
                return IsRoot ? 0 : (1 + Parent.Level);
            }
        } 

        /// <summary>
        /// Gets or sets the X coordinate of the node
        /// </summary>
        public int X
        {
            get { return xCoord; }
            set { xCoord = value; }
        }

        /// <summary>
        /// Gets or sets the Y coordinate of the node
        /// </summary>
        public int Y
        {
            get { return yCoord; }
            set { yCoord = value; }
        }
        
        /// <summary>
        /// Gets or sets the width of the node
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// Gets or sets the height of the node
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Gets or sets the point position of the node.
        /// </summary>
        public Point Location
        {
            get { return new Point(X, Y); }
            set { X = value.X; Y = value.Y; }
        }

        /// <summary>
        /// Gets or sets the left child position of the node as a distance from
        /// the middle of the parent.
        /// </summary>
        public int LeftChildOffset
        {
            get { return leftChildOffset; }
            set { leftChildOffset = value; }
        }

        /// <summary>
        /// Gets or sets the type of the node - External or Internal
        /// </summary>
        public NodeType NodeType
        {
            get { return nodeType; }
            set { nodeType = value; }
        }

        /// <summary>
        ///  Gets or sets the boolean vvalue whether line argument started from the node.
        /// </summary>
        public bool IsLineArgumentNode
        {
            get { return _isLineArgumentNode; }
            set { _isLineArgumentNode = value; }
        }

        /// <summary>
        /// Gets or sets the boolean value whether the node is located along node interest path.
        /// </summary>
        public bool IsNodeInterest
        {
            get { return _isNodeInterest; }
            set { _isNodeInterest = value; }
        }

        /// <summary>
        /// Gets or sets the boolean value whether the node should be included in the layout
        /// </summary>
        public bool IncludeInContext
        {
            get { return _includeInContext; }
            set { _includeInContext = value; }
        }

        /// <summary>
        /// Gives access to the LayoutInfo class which can be used to bypass to
        /// needing an intermediate node representation in the tree for layout algorithms
        /// which need such things.
        /// </summary>
        public LayoutInfo LayoutInfo
        {
            get { return layoutInfo; }
        }

        /// <summary>
        /// Returns all the descendant nodes of the current node. For example the root
        /// node would report all the nodes of the tree (as it has no parent) and as well
        /// would report its own children and their children and so on
        /// </summary>
        public IEnumerable<LayoutNode> Descendants
        {
            get
            {
                yield return this;
                foreach (LayoutNode x in Children)
                    foreach (LayoutNode y in x.Descendants)
                        yield return y;
            }
        }

        /// <summary>
        /// Returns all the descendant nodes of the current node. For example the root
        /// node would report all the nodes of the tree (as it has no parent) and as well
        /// would report its own children and their children and so on
        /// </summary>
        public IEnumerable<LayoutNode> LevelOrderDescendants
        {
            get
            {
                Queue<LayoutNode> queue = new Queue<LayoutNode>();
                queue.Enqueue(this);

                while (queue.Count > 0)
                {
                    LayoutNode x = queue.Dequeue();
                    yield return x;

                    foreach (LayoutNode y in x.Children)
                        queue.Enqueue(y);
                }
            }
        }

        /// <summary>
        /// Gets all the nodes in the next level. Returns an empty list if there are
        /// no nodes in the next level.
        /// </summary>
        public static List<LayoutNode> NextLevel(List<LayoutNode> thisLevel)
        {
            List<LayoutNode> nextLevel = new List<LayoutNode>();

            foreach (LayoutNode currentNode in thisLevel)
                nextLevel.AddRange(currentNode.Children);

            return nextLevel;
        }

        /// <summary>
        /// Gets/Sets the The distance from the middle of the node where the edge should be anchored with respect to its 
        /// specified parent (node).The distance is based on the number of nodes
        /// and is relative to the middle of the parent node's total width.
        /// </summary>
        public float EdgeToOffset
        {
            get { return edgeToOffset; }
            set { edgeToOffset = value; }
        }

        /// <summary>
        /// Vertical offset from the bottom of the parent node to where the 
        /// edge should be anchored, as a percentage of VerticalGap. Not 
        /// currently used by the layout engine - left for future expansion.
        /// </summary>
        public float EdgeBendOffset
        {
            get { return edgeBendOffset; }
            set { edgeBendOffset = value; }
        }
    
        /// <summary>
        /// The minimum required gap between the bottom of the node and where
        /// the edge attaches to it
        /// </summary>
        public int EdgeMinHeadGap
        {
            get { return edgeMinHeadGap; }
            set { edgeMinHeadGap = value; }
        }
       
        /// <summary>
        /// Gap between the bottom of a non-external node and its lowest child 
        /// node
        /// </summary>
        public int GapToChildren
        {
            get { return gapToChildren; }
            set { gapToChildren = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating whether the node is phantom node.
        /// </summary>
        /// <remarks>
        /// Nodes patricipant in phantom layout can't be parcticipant in grouping layout.
        /// </remarks>
        public bool IsPhantom
        {
            get { return isPhantom; }
            set { isPhantom = value; }
        }

        /// <summary>
        /// Gets or sets the boolean value whether this node is bogus node.
        /// </summary>
        public bool IsBogus
        {
            get { return isBogus; }
            set { isBogus = value; }
        }

        /// <summary>
        /// Gets or sets the weight of the node.
        /// </summary>
        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        /// <summary>
        /// Gets or sets the preferable minimum vertical gap between nodes.
        /// </summary>
        public int MinEdgeLength
        {
            get { return minEdgeLength; }
            set { minEdgeLength = value; }
        }

        /// <summary>
        /// Gets or sets the preferable maximum vertical gap between nodes.
        /// </summary>
        public int MaxEdgeLength
        {
            get { return maxEdgeLength; }
            set { maxEdgeLength = value; }
        }

        /// <summary>
        /// Gets or sets branch horizontal separation.
        /// </summary>
        public int BranchHorizontalSeparation
        {
            get { return branchHorizontalSeparation; }
            set { branchHorizontalSeparation = value; }
        }

        /// <summary>
        /// Gets or sets node horizonal separation.
        /// </summary>
        public int NodeHorizontalSeparation
        {
            get { return nodeHorizontalSeparation; }
            set { nodeHorizontalSeparation = value; }
        }

        /// <summary>
        /// Gets or sets internal horizontal separation.
        /// </summary>
        public int InternalHorizontalSeparation
        {
            get { return internalHorizontalSeparation; }
            set { internalHorizontalSeparation = value; }
        }

        /// <summary>
        /// Gets or sets old x coordinate of the node.
        /// </summary>
        public int OldX
        {
            get { return oldX; }
            set { oldX = value; }
        }

        /// <summary>
        /// Gets or sets clump flag of the node.
        /// </summary>
        public ClumpFlag ClumpFlag
        {
            get { return clumpFlag; }
            set { clumpFlag = value; }
        }

        /// <summary>
        /// Gets or sets IsDummyRoot flag which determines whether
        /// the node is a dummy root node.
        /// </summary>
        public bool IsDummyRoot
        {
            get { return _isDummyRoot; }
            set { _isDummyRoot = value; }
        }

        private bool _insertedFakeBlock = false;
        
        /// <summary>
        /// Gets or sets whether a fake block has been inserted for the node.
        /// </summary>
        public bool InsertedFakeBlock
        {
            get { return _insertedFakeBlock; }
            set { _insertedFakeBlock = value; }
        }
    }
}
