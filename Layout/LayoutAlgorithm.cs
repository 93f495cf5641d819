using DesignByContract;
using Ixrorio.Layout.Edge;
using Ixrorio.Layout.PRP;
using Ixrorio.Layout.Projection;
using Ixrorio.Layout.Secondary;
using Ixrorio.Layout.Walker;
using System.Drawing;
using System.Collections.Generic;
using Ixrorio.Layout.Secondary.VerticalAlignment;

/// <summary>
/// A generic layout engine for 2-dimensional node link graphs.
/// First build a tree structure of LayoutNode objects, then create
/// an instance of LayoutAlgorithm and call Execute passing it the root of the
/// tree to have the drawing coordinates assigned to each node of the tree. The algorithm
/// is based heavily on the paper:
/// Tidier Drawings of Trees, IEEE
/// Trans. Software Engineering, vol. 17, no. 5, pp. 441-453, May 1991. 
/// Several important extensions of this algorithm are implemented in this version:
/// 
/// * Walker's extension to Reingold & Tilford algorithm to enforce a minimum
///   horizontal separation between sibling nodes by J. Q. Walker II, "A node-positioning 
///   algorithm for general trees," Software -- Practice and Experience 20, pp. 
///   685-705 (July 1990). 
/// * Economics version of Walker's algorithm when the tree is more balanced 
///   ("Tree Drawing Algorithms", Ron Chi-Lap Yu, 1997)
/// * Contour methods for laying out nodes efficiently.
/// * Redirection of parent/child edges to avoid nodes overlapping edges. Edges
///   may be drawn as curves to maintain clarity.
/// </summary>
namespace Ixrorio.Layout
{
    public class LayoutAlgorithm
    {
        #region Private data members

        /// <summary>
        /// Flag to check whether graph is phantom or regular.
        /// </summary>
        private bool isDetectQuery;

        /// <summary>
        /// The picture rail associated with this execution of the layout engine
        /// </summary>
        private DynamicPictureRail rail;

        /// <summary>
        /// The top left corner of the diagram
        /// </summary>
        private Point diagramOrigin;

        /// <summary>
        /// Task type (pre, layout, edge routing, post or full).
        /// </summary>
        private TaskEnum _taskType;

        /// <summary>
        /// Layout type (Grouping or Analysis)
        /// </summary>
        private LayoutModeEnum _layoutType;

        /// <summary>
        /// The root node of the tree
        /// </summary>
        private LayoutNode rootNode;

        /// <summary>
        /// Vertical separation between successive levels of the tree
        /// </summary>
        private int _verticalSeparation;

        /// <summary>
        /// Used when we do compression
        /// </summary>
        private int _nodeHorizontalSeparation;

        /// <summary>
        /// Separation between internal child nodes of an internal node
        /// </summary>
        private int _internalHorizontalSeparation;

        /// <summary>
        /// Separation between internal child nodes of an internal node
        /// </summary>
        private int _internalVerticalSeparation;

        /// <summary>
        /// Used when we do not compress. Separation between nodes belonging
        /// to different branches
        /// </summary>
        private int _branchHorizontalSeparation;

        /// <summary>
        /// Nodes to be highlighted which belongs to new added branches.
        /// </summary>
        private List<LayoutNode> _showBranchCollection;

        /// <summary>
        /// show path collection.
        /// </summary>
        private List<VerticalPath> _showPathCollection;

        /// <summary>
        /// Nodes to be shown which belongs to repost graph.
        /// </summary>
        private List<LayoutNode> _showContextCollection;

        /// <summary>
        /// Gets or sets the boolean value whether to apply
        /// horizontal space compression layout algorithm.
        /// </summary>
        private bool _useHorizontalCompression;

        /// <summary>
        /// Height of the edge from child.
        /// </summary>
        private int _connectorEdgeHeight = 20;
        #endregion

        /// <summary>
        /// Initializes a new instance of the LayoutAlgorithm class.
        /// </summary>
        public LayoutAlgorithm()
        {
            // Initialization
            _taskType = TaskEnum.Full;
            _layoutType = LayoutModeEnum.Grouping;
            rootNode = null;
            diagramOrigin = new Point(0, 0);
            rail = new DynamicPictureRail();
            ShowBranchCollection = new List<LayoutNode>();
            ShowContextCollection = new List<LayoutNode>();
            ShowPathCollection = new List<VerticalPath>();
            //default mode is no compression
            EnableCompression = false;

            // Default spacing
            VerticalSeparation = 70;
            BranchHorizontalSeparation = 30;
            NodeHorizontalSeparation = 13;
            InternalHorizontalSeparation = 50;
            InternalVerticalSeparation = 10;
        }

        #region Public properties
        /// <summary>
        /// Gets or sets the steps (Task) to be taken by the Layout engine. This is
        /// a set of flags
        /// </summary>
        protected TaskEnum Steps
        {
            get { return _taskType; }
            set { _taskType = value; }
        }

        /// <summary>
        /// Gets or sets the layout mode (Grouping or Analysis). This is
        /// a set of flags
        /// </summary>
        public LayoutModeEnum LayoutMode
        {
            get { return _layoutType; }
            set { _layoutType = value; }
        }

        /// <summary>
        /// Gets or sets the root node of the tree.
        /// </summary>
        public LayoutNode Root
        {
            get { return rootNode; }
            set { rootNode = value; }
        }

        /// <summary>
        /// Gets or sets the height of the adjugate edge length. This allows
        /// clearance from the bottom of the node for the anchor to always touch
        /// the bottom of the node itself.
        /// </summary>
        public int ConnectorEdgeHeight
        {
            get { return _connectorEdgeHeight; }
            set { _connectorEdgeHeight = value; }
        }

        /// <summary>
        /// Gets or sets the vertical separation between successive levels of
        /// the tree. This controls the separation between the bottom of the 
        /// parent node to the top of its child nodes. The greater the value, 
        /// the more separated the nodes are.
        /// </summary>
        public int VerticalSeparation
        {
            get { return _verticalSeparation; }
            set { _verticalSeparation = value; }
        }

        /// <summary>
        /// Gets or sets the minimum horizontal separation between success siblings 
        /// (see Walker's paper). This number should be greater than 0. The greater 
        /// it is the more spread the nodes are. The number is in the unit of the 
        /// sibling node width which is usually set to 100.
        /// </summary>
        public int NodeHorizontalSeparation
        {
            get { return _nodeHorizontalSeparation; }
            set { _nodeHorizontalSeparation = value; }
        }

        /// <summary>
        /// Gets or sets the separation between internal child nodes of an internal node.
        /// </summary>
        public int InternalHorizontalSeparation
        {
            get { return _internalHorizontalSeparation; }
            set { _internalHorizontalSeparation = value; }
        }

        /// <summary>
        /// Gets or sets the separation between internal child nodes of an internal node.
        /// </summary>
        public int InternalVerticalSeparation
        {
            get { return _internalVerticalSeparation; }
            set { _internalVerticalSeparation = value; }
        }

        /// <summary>
        /// Gets or sets the separation between nodes belonging to different branches.
        /// </summary>
        public int BranchHorizontalSeparation
        {
            get { return _branchHorizontalSeparation; }
            set { _branchHorizontalSeparation = value; }
        }

        public List<VerticalPath> ShowPathCollection
        {
            get { return _showPathCollection; }
            set { _showPathCollection = value; }
        }

        /// <summary>
        /// Gets or sets the show context collection.
        /// </summary>
        public List<LayoutNode> ShowContextCollection
        {
            get { return _showContextCollection; }
            set { _showContextCollection = value; }
        }

        /// <summary>
        /// Gets or sets the Show branch collection.
        /// </summary>
        public List<LayoutNode> ShowBranchCollection
        {
            get { return _showBranchCollection; }
            set { _showBranchCollection = value; }
        }

        /// <summary>
        /// Gets or sets the boolean value whether to apply
        /// horizontal space compression layout algorithm.
        /// </summary>
        public bool EnableCompression
        {
            get { return _useHorizontalCompression; }
            set { _useHorizontalCompression = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Executes necessary tasks to layout the diagram based on the current mode.
        /// The algorithm always looks at the nodes in the tree in isolation, that
        /// is as if the positions of other nodes have already been decided (this 
        /// assumption breaks down at level nodes (where we need to have a position
        /// for one node before we can lay out the next) but the algorithm 
        /// nevertheless works in practice.
        /// </summary>
        public void Execute()
        {
            DBC.Assert(this.Root != null);

            InternalHorizontalSeparation = Root.InternalHorizontalSeparation;

            //decrease internal horizontal separation if NodeHorizontalSeparation 
            //is greater than BranchHorizontalSeparation
            if (this.Root.NodeHorizontalSeparation > this.Root.BranchHorizontalSeparation)
            {
                Root.InternalHorizontalSeparation -= 
                    (this.Root.NodeHorizontalSeparation -
                    this.Root.BranchHorizontalSeparation);

                InternalHorizontalSeparation = Root.InternalHorizontalSeparation;
            }

            //indicate whether current layout is phantom
            isDetectQuery = LayoutMode == LayoutModeEnum.Phantom;

            //perform pre layout tasks
            this.PerformPreLayoutTask();

            //perform layout tasks
            this.PerformLayoutTask();

            //perform secondary layout and projection tasks
            this.PerformAdjustmentTask();

            //perform post layout tasks
            this.PerformPostLayoutTask();

            //perform route edges task
            this.PerformRouteEdgesTask();
        }

        /// <summary>
        /// Executes the code to position nodes of a tree. The positions
        /// when done are in Location property and the tree is changed.
        /// </summary>
        /// <param name="Node">Root node of the tree to be layed out. Note inter-node 
        /// positions are built into the tree itself.</param>
        public void Execute(LayoutNode Node)
        {
            Root = Node;
            Execute();
        }

        /// <summary>
        /// Execute layout process with only executing the specified tasks.
        /// </summary>
        /// <param name="Node">Root node of the tree.</param>
        /// <param name="Task">Specify the tasks to be executed.</param>
        public void Execute(LayoutNode Node, TaskEnum Task)
        {
            Steps = Task;
            this.Execute(Node);
        }
        #endregion

        #region Layout methods
        /// <summary>
        /// Perform pre layout tasks including:
        /// 1) Save diagram starting point to diagramOrigin
        /// </summary>
        private void PerformPreLayoutTask()
        {
            if ((Steps & TaskEnum.Pre) == TaskEnum.Pre ||
                (Steps & TaskEnum.Full) == TaskEnum.Full)
            {

                //save diagram coordinates.
                diagramOrigin = Engine.GetDiagramPosition(Root);

                //phantom layout mode is the same as analysis
                if (isDetectQuery == true)
                {
                    this.LayoutMode = LayoutModeEnum.Analysis;

                    //duplicate parent node to be the child from nodes
                    //which satisfy the show context = 'from' only criterion.
                    Engine.InsertDuplicateParent(Root, InternalHorizontalSeparation);
                }

                //intitialize project structure
                Engine.Initialize(Root);

                //align children nodes by the same vertical gaps.
                rail.AlignVertical(Root, LayoutMode, VerticalSeparation);

                //Move out nodes belonging to a narrow sub-tree
                ContourInitialization.ChangeLeafHeight(Root, VerticalSeparation,
                    ContourInitialization.LeafHeight.Increase);

                //insert fake blocks which aims to mimic upright/ downright rotated structure
                rail.InsertFakeBlocks(LayoutMode, Root,
                    InternalHorizontalSeparation, InternalVerticalSeparation,
                    VerticalSeparation, false);
                rail.InsertFakeBlocks(LayoutMode, Root,
                    InternalHorizontalSeparation, InternalVerticalSeparation,
                    VerticalSeparation, true);

                //move back these nodes
                ContourInitialization.ChangeLeafHeight(Root, VerticalSeparation,
                    ContourInitialization.LeafHeight.Decrease);

                //initialize project structure only for node dimension (not for contour).                
                Engine.Initialize(Root);                
            }
        }

        /// <summary>
        /// Perform layout tasks based on current layout mode including the
        /// tree layout and the additional adjustment.
        /// </summary>
        private void PerformLayoutTask()
        {
            if ((Steps & TaskEnum.Layout) == TaskEnum.Layout ||
                (Steps & TaskEnum.Full) == TaskEnum.Full)
            {
                /*----------------------------------------------------------
                 * step 1: Perform layout algorithm
                 *----------------------------------------------------------*/

                WalkerLayout walker = 
                    new WalkerLayout(Root);
                walker.BranchHorizontalSeparation = Root.BranchHorizontalSeparation;
                walker.InternalNodeHorizontalSeparation = Root.InternalHorizontalSeparation;
                walker.NodeHorizontalSeparation = Root.NodeHorizontalSeparation;
                walker.Execute();
            }
        }

        /// <summary>
        /// Perform the secondary layout and the projection of branches after
        /// the tree layout.
        /// </summary>
        private void PerformAdjustmentTask()
        {
            if ((Steps & TaskEnum.Layout) == TaskEnum.Layout ||
                (Steps & TaskEnum.Full) == TaskEnum.Full)
            {
                //no compression when context, path or branch nodes are shown
                if (ShowContextCollection.Count > 0 ||
                    ShowPathCollection.Count > 0 ||
                    ShowBranchCollection.Count > 0)
                {
                    EnableCompression = false;
                }

                //reset old coordinates
                foreach (LayoutNode node in Root.Descendants)
                {
                    node.OldX = 0;
                }

                Queue<LayoutNode> queue = Project.AddToQueue(Root);

                this.PerformSecondaryLayout();

                this.PerformProjection();

                if (EnableCompression)
                {
                    rail.MergeLevels(Root, NodeHorizontalSeparation);
                    Project.OffsetBranch(Root, NodeHorizontalSeparation, LayoutMode, queue);
                }
            }
        }

        /// <summary>
        /// Perform the secondary layout of internal nodes and shown nodes.
        /// </summary>
        private void PerformSecondaryLayout()
        {
            SecondaryLayout secondary = new SecondaryLayout(Root.NodeHorizontalSeparation);
            secondary.LayoutInternal(Root, EnableCompression, LayoutMode,
                InternalHorizontalSeparation, InternalVerticalSeparation);
            secondary.ApplyShowCollections(Root, ShowPathCollection,
                ShowContextCollection, ShowBranchCollection, LayoutMode);
        }

        /// <summary>
        /// Project the branches of the tree top down when not compressing.
        /// </summary>
        private void PerformProjection()
        {
            int branchSeparation = EnableCompression ?
                Root.NodeHorizontalSeparation : Root.BranchHorizontalSeparation;
            Project project = new Project(Root.NodeHorizontalSeparation,
                branchSeparation, LayoutMode);

            if (EnableCompression)
            {
                project.EnableBranchOffset = false;
                return;
            }

            project.EnableBranchOffset = true;
            project.ProjectTopDown(Project.CreateClusterCollection(Root));
        }

        /// <summary>
        /// Perform post layout tasks including:
        /// 1) Adjust diagram position based on diagram orgin
        /// </summary>
        private void PerformPostLayoutTask()
        {
            if ((Steps & TaskEnum.Post) == TaskEnum.Post ||
                (Steps & TaskEnum.Full) == TaskEnum.Full)
            {
                //merge levels for arguments which have discontinuing children.                
                rail.MergeLevels(Root, NodeHorizontalSeparation);

                //re-initialize coordinate as some nodes might be stretched
                Engine.Initialize(Root);

                if (isDetectQuery)
                {
                    //Root coordinate is not accurately aligned in the center as line
                    //arguments contribute to horizonal space.
                    if (Root.Children.Count > 0 &&
                        Root.LayoutInfo.LeftChild.Children.Count > 0 &&
                        Root.LayoutInfo.RightChild.Children.Count > 0)
                    {
                        int rootMiddle =
                            Operation.Middle(Root.LayoutInfo.LeftChild.LayoutInfo.LeftChild,
                            Root.LayoutInfo.RightChild.LayoutInfo.RightChild);
                        Root.X = rootMiddle - Root.Width / 2;
                    }
                }

                //align internal nodes to the left of middle dummy node.
                Engine.AlignInternal(Root, InternalHorizontalSeparation,
                    InternalVerticalSeparation, LayoutMode);

                //reposition the diagram with respect to top left corner 
                Engine.MoveDiagram(Root, diagramOrigin);

                //remove duplicate root node
                if (isDetectQuery)
                {
                    Engine.RemoveDuplicateRootNode(Root);
                }
            }
        }

        /// <summary>
        /// Perform route edges tasks.
        /// </summary>
        private void PerformRouteEdgesTask()
        {
            if ((Steps & TaskEnum.Edge) == TaskEnum.Edge ||
                (Steps & TaskEnum.Full) == TaskEnum.Full)
            {
                LayoutEdge edgeRouter;
                
                //assume diagram style is rectangular
                edgeRouter = new LayoutEdgeRectangular();

                // Call the Layout Edge algorithm
                edgeRouter.ExecuteLayout(this.Root, ConnectorEdgeHeight);
            }
        }
        #endregion

        #region Customization
        /// <summary>
        /// Reset node attributes.
        /// </summary>
        public void ClearCollections()
        {
            ShowPathCollection.Clear();
            ShowContextCollection.Clear();
            ShowBranchCollection.Clear();
        }
        #endregion
    }
}
