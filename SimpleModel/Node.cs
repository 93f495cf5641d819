using System;
using System.Collections.Generic;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Nodes represent an argument component.  The node Flavor
    /// determines the type of argument component represented
    /// by the node.
    /// 
    /// Nodes have a list of zero or more children.  They have a
    /// unique Name, as assigned at instantiation.  They have a
    /// Text description.  And they have various other members.
    /// Nodes are not directly assigned
    /// a parent.  The only way to assign a parent is for the new
    /// parent to "attach" the parentless node as one of its
    /// children.  
    /// </summary>
    public class Node : IText<INode>, INode, IText
    {
        public const int HASH_NOTHING = -1;
        #region Member Variables
        private IModelManager<INode> modelManager;
        private INode parent;
        private List<INode> children;
        private string name;
        private bool locked;
        private string editPrompt;
        private bool mapLocked;
        private List<NodeFlavor> mapLockedExcluded;
        private Dictionary<string, object> tags;
        private IFlavor flavor;
        private bool isPureImage;
        private List<INode> annotations;
        private int fontSizeDelta;
        private bool isVisible;
        private string text = string.Empty;
        private string notes = string.Empty;
        private string essayType = string.Empty;
        private IHyperlink hyperlink = new Hyperlink();
        private string imageKey = string.Empty;
        private NodeFlavor customFlavor = NodeFlavor.RolePlayMap;
        private string customGroup = string.Empty;
        private string customType = string.Empty;
        #endregion

        #region Publics
        #region Constructor

        ///<param name="flavor">The new Node will be given this flavor.</param>
        /// <param name="mm">The ModelManager that is managing this node and
        /// others.  Cannot be null.</param>
        ///<summary>
        ///Constructor to create a node and 
        ///register it with a pre-existing ModelManager.</summary>
        public Node(ModelManagerProCon mm, NodeFlavor flavor)
            : this()
        {
            DBC.Require(mm != null);

            this.flavor = mm.FlavorFactory.Create(this, flavor);
            Name = mm.Internal.GetNewName();
            this.ModelManager = mm;

            Text = string.Empty;
            
            IsVisible = true;
        }

        /// <summary>
        /// Create a free barren node.
        /// </summary>
        public Node()
        {
            InitializeEmptyNode(null, null);
        }

        /// <summary>
        /// Create a free expressive node.
        /// </summary>
        public Node(string name)
        {
            DBC.Require(name != null);

            InitializeEmptyNode(null, name);
        }

        /// <summary>
        /// Create a bound barren node.
        /// </summary>
        public Node(IModelManagerNode<INode> mm)
        {
            DBC.Require(mm != null);

            InitializeEmptyNode(mm, mm.Internal.GetNewName());
        }

        /// <summary>
        /// Create a bound expressive node.
        /// </summary>
        public Node(IModelManagerNode<INode> mm, string name)
        {
            DBC.Require(mm != null);
            DBC.Require(name != null);

            InitializeEmptyNode(mm, name);
        }

        private void InitializeEmptyNode(IModelManagerNode<INode> mm, string name)
        {
            this.name = name;
            children = new List<INode>();
            annotations = new List<INode>();
            mapLockedExcluded = new List<NodeFlavor>();

            locked = false;
            
            this.ModelManager = mm;
        }
        
        #endregion

        #region Index operator
        ///<summary> Implements the node[index] operator.  This returns the ith
        /// node added to this node, or the for annotations -1-ith annotation.
        /// E.g. n[0] is node's 0th child, n[-1] is the node's first annotation
        /// and n[-2] is the node's second annotation.
        ///</summary>
        public INode this[int i]
        {
            get
            {
                DBC.Require(-Annotations.Count <= i && i < children.Count);

                if (i >= 0)
                    return children[i];
                else
                    return Annotations[-1 - i];
            }
        }

        public INode this[string path]
        {
            get
            {
                DBC.Require(path != null);

                INode result = this;

                string[] steps = path.Split(',');

                try
                {
                    foreach (string s in steps)
                        result = result.GetChild(Int32.Parse(s));
                }
                catch
                {
                    result = null;
                }

                return result;
            }
        }
        #endregion


        #region Text
        /// <summary>
		/// An Editing hint, as needed for blank child nodes created by
        /// Minto decomposition.
		/// Typical values are "Who?", "What?", "When?", etc.
		/// </summary>
		public string EditPrompt
		{
			get { return editPrompt; }
			set { this.editPrompt = value; }
		}
		///<summary>The node's semantic content.  This is the only content that fundamentally
        ///influences the meaning of the node.</summary>
		public string Text
        {
            get
            {
                string result = this.Flavor.Text;
                if (result == null)
                    result = text;
                return result;
            }
            set
            {
                DBC.Require(value != null);
                text = value.Trim();
                if (HasHeading)
                    text = "* " + HeadingText + " *" + BodyText;
            }
        }

        public bool IsVisible
        {
            get
            {
                return isVisible;
            }

            set
            {
                isVisible = value;
            }
        }

        #endregion

        #region General Tree Operations

        public bool HasChild(INode child)
        {
            if (child == null)
                return false;
            else
                return this.children.Contains(child);
        }

        #region Attach/Detach children and parent
        /// <summary>
        /// The node currently containing this node as a child.
        /// </summary>
        public INode Parent
        {
            get
            {
                return parent;
            }
        }

        internal void AssignParent(INode value)
        {
            parent = value;
        }

        public List<INode> DragClump
        {
            get
            {
                List<INode> result = new List<INode>();
                if (IsPartOfRootLevel && !IsPartOfClump)
                {
                    result.AddRange(Parent.GetChildren());
                }
                else
                {
                    if (Parent != null && Minto.IsMintoDeductive(Parent) && !Flavor.Is(NodeFlavor.Annotation))
                    {
                        for (int i = 0; i < MyIndex; i++)
                            result.Add(Parent[i]);
                    }
                    result.Add(this);

                    if (Parent != null && !ClumpLeft)
                    {
                        for (int i = MyIndex + 1; i < Parent.ChildCount; i++)
                        {
                            INode olderSib = Parent[i];
                            if (!olderSib.ClumpLeft)
                                break;
                            result.Add(olderSib);
                        }
                    }
                }

                return result;
            }
        }

        public bool IsHeadlessInductive
        {
            get
            {
                return
                    !IsRoot &&
                    Parent.Flavor.Is(NodeFlavor.Root) &&
                    Parent.ChildCount > 1 &&
                    !IsPartOfClump &&
                    !Minto.IsMintoDeductive(Parent);
            }
        }
        public bool IsPartOfRootLevel
        {
            get
            {
                return
                    Parent != null
                    && Parent.Flavor.Is(NodeFlavor.Root);
            }
        }

        /// <summary>
        /// Returns true if this node belongs to a clump of siblings.
        /// </summary>
        public bool IsPartOfClump
        {
            get
            {
                bool result = false;

                if (!IsRoot)
                {
                    if (Minto.IsMintoDeductive(Parent))
                    {
                        result = true;
                    }
                    else
                    {
                        result = (!IsOldestSibling && ClumpLeft) ||
                                (!IsYoungestSibling && YoungerSibling.ClumpLeft);
                    }

                }

                return result;
            }
        }
        /// <summary>
        /// This is a tag on the node that the ClumpLeft mechanism is used.
        /// Is this node stuck to the node to it's left, regardless of what
        /// that node is.
        /// </summary>
        public bool ClumpLeft
        {
            get
            {
                bool result = false;
                object _obj = GetTag("ClumpLeft");
                if (_obj is string)
                {
                    result = bool.Parse((string)_obj);
                    SetTag("ClumpLeft", result);
                }
                else if (_obj is bool)
                    result = (bool)_obj;

                return result;
            }

        }
        public IModelManagerProCon ModelManagerNode
        {
            get
            {
                return this.ModelManager as ModelManagerProCon;
            }
        }

        public IModelManager<INode> ModelManager
        {
            get
            {
                return modelManager;
            }
            set
            {

                DBC.Require(
                    IsRoot
                    || value == Parent.ModelManager,
                    "Attempt to change model manager of a node to something other than that of its parent.  Node's parent is <"
                    + GetParentFullName()
                    + ">"
                    );

                if (modelManager != null) modelManager.Internal.Remove(this);

                modelManager = value;

                if (value != null) value.Internal.Add(this);

                foreach (INode child in children)
                    child.ModelManager = value;
                foreach (INode child in annotations)
                    child.ModelManager = value;
            }
        }

        private String GetParentFullName()
        {
            if (Parent == null)
                return "(Not applicable - this node is a root.)";
            else
                return Parent.Name;
        }

 
        ///<summary>
        /// A local name assigned to this node.  The name is truly local - it is only unique in the context
        /// where this node has been attached as a node, or is detached altogether.
        ///</summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                DBC.Require(value != null);
                if (this.ModelManager != null)
                    ModelManagerNode.Rename(name, value);
                name = value;
            }
        }

        public string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
            }
        }


        /// <summary>
        /// Returns true if the node passed as a parameter is an ancestor of this node.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool HasAncestor(INode node)
        {
            if (Parent == null || node == null || node == this)
                return false;
            if (Parent == node)
                return true;
            return Parent.HasAncestor(node);
        }
        public bool HasDescendant(INode node)
        {
            return node != null && (node == this || node.HasAncestor(this));
        }

        /// <summary>
        /// Returns the list of all this node's children.  The return value should
        /// not be modified - treat it as read-only.
        /// </summary>
        /// <returns></returns>
        public List<INode> GetChildren()
        {
            return this.children;
        }

        /// <summary>
        /// Returns the index of the node passed as a parameter.  The parameter
        /// node must be a child of this node.
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        public int IndexOfChild(INode child)
        {
            DBC.Require((children.Contains(child)),"node is not a child.");

            return this.children.IndexOf(child);
        }

        /// <summary>
        /// The number of children attached to this node.
        /// </summary>
        public int ChildCount
        {
            get
            {
                return children.Count;
            }
        }

        /// <summary>
        /// Returns the child at index position i.
        /// </summary>
        /// <param name="i"></param>
        public INode GetChild(int i)
        {
            DBC.Require(0 <= i && i < ChildCount);
            return children[i];
        }

        public INode GetFirstChild()
        {
            DBC.Require(ChildCount > 0);
            return GetChild(0);
        }

        public INode GetLastChild()
        {
            DBC.Require(ChildCount > 0);
            return GetChild(ChildCount - 1);
        }

        public void AttachChildLast(INode child)
        {
            DBC.Require(CanAttachAsChild(ChildCount, child));

            AttachChild(ChildCount, child);
        }

        /// <summary>
        /// Attach the node passed as a parameter as a child of this node.  The node
        /// is inserted at the given index.
        /// </summary>
        /// <param name="child"> This new child increases the ChildCount of
        /// this node by one.
        /// </param>
        public void AttachChild(int index, INode child)
        {
            DBC.Require(CanAttachAsChild(index,child),
                string.Format("Attach failure!  "
                + " You tried to attach a child to a node that can't accept it.  "
                + "...\n\tLOCKED=<{0}>"
                + "...\n\tINDEX (1)=<{1}>"
                + "...\n\tCHILD-COUNT (1)=<{2}>"
                + "...\n\tALREADY-CHILD <{3}>",
                Locked.ToString(),
                index.ToString(),
                ChildCount.ToString(),
                (child.Parent == this).ToString())
                );

            child.DetachFromParent();

            children.Insert(index, child);
            (child as Node).AssignParent(this);

            RebuildNodeTraversal();
        }

        ///<summary>
        /// Returns true if this node value may attach the parameter as a child at the index location.</summary>
        public bool CanAttachAsChild(int index, INode child)
        {
            return !Locked
                && 0 <= index
                && index <= ChildCount
                && child != null
                && !child.HasDescendant(this)
                && child != this
                && child.Parent != this;
        }

        /// <summary>
        /// Attach this node to another node as a child.  Inverse of AttachChild.  This node will be attached to
        /// the parameter node as the youngest child.  This node will have no siblings to its right after this
        /// executes.
        /// </summary>
        public void AttachParent(INode parent)
        {
            DBC.Require(CanAttachAsParent(parent));

            parent.AttachChildLast(this);
        }

        public bool CanAttachAsParent(INode parent)
        {
            return this != parent && this.Flavor.CanAttachAsParent(parent);
        }

        /// <summary>
        /// Returns true if the argument component has siblings before which
        /// the specified re-ordering may be taken.  Allows for the requested
        /// index to be one after the last sibling's index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool CanReorder(int index)
        {
            DBC.Require(!IsRoot);
            DBC.Require(0 <= index);
            DBC.Require(index <= Parent.ChildCount);

            return index != MyIndex
            && index != (MyIndex + 1);
        }

        /// <summary>
        /// Returns true if this node can add a new child.
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        public bool CanAttachLast(INode child)
        {
            return CanAttachAsChild(ChildCount, child);
        }

        /// <summary>
        /// Detaches this node from its parent.  Inverse of AttachParent.
        /// </summary>
        public void DetachFromParent()
        {
            if (IsRoot) return;//No parents, get out.

            if (IsAnnotation)
            {
                Annotate(null);
            }
            else
            {
                Parent.DetachChild(this);
            }
        }

        /// <summary>
        /// Removes a child from this node.  This will reduce the ChildCount of this
        /// node by one.
        /// </summary>
        /// <param name="child"></param>
        public void DetachChild(INode child)
        {
            DBC.Require(!Locked);
            DBC.Require(!(child == null));
            DBC.Require(HasChild(child));

            children.Remove(child);
            (child as Node).AssignParent(null);

            RebuildNodeTraversal();
        }

        public void DetachAllChildren()
        {
            for (int i = ChildCount - 1; i >= 0; i--)
            {

                DetachChild(GetChild(i));
            }
        }
        #endregion

        #region Various other stuff
        /// <summary>
        /// True iff this node is a root (has no parent).
        /// </summary>
        public bool IsRoot
        {
            get
            {
                return Parent == null;
            }
        }

        public bool IsEffectiveRoot
        {
            get
            {
                if (Parent == null)
                    return !Flavor.Is(NodeFlavor.Root);
                return Parent.Flavor.Is(NodeFlavor.Root);
            }
        }

        /// <summary>
        /// True iff this node has no children.
        /// </summary>
        public bool IsLeaf
        {
            get
            {
                return this.ChildCount == 0;
            }
        }

        /// <summary>
        /// True iff this node is a root and has no children.
        /// </summary>
        public bool IsIsolated
        {
            get
            {
                return IsRoot && IsLeaf;
            }
        }

        public bool IsEffectivelyIsolated
        {
            get
            {
                return IsEffectiveRoot && IsLeaf;
            }
        }

        public bool IsYoungestSibling
        {
            get
            {
                return Parent == null || MyIndex == Parent.ChildCount - 1 || IsAnnotation;
            }
        }

        public bool IsOldestSibling
        {
            get
            {
                return Parent == null || MyIndex == 0 || IsAnnotation;
            }
        }

        public INode OlderSibling
        {
            get
            {
                DBC.Require(!IsOldestSibling);
                return Parent.GetChild(MyIndex - 1);
            }
        }

        public INode YoungerSibling
        {
            get
            {
                DBC.Require(!IsYoungestSibling);
                return Parent.GetChild(MyIndex + 1);
            }
        }

        public int MyIndex
        {
            get
            {
                DBC.Require(!IsRoot);

                if(IsAnnotation)
                    return -1 - Parent.Annotations.IndexOf(this);

                return Parent.IndexOfChild(this);
            }
        }

        public string MapIndex
        {
            get
            {
                if (IsRoot)
                    return string.Empty;
                return Parent.MapIndex + "_" + MyIndex;
            }
        }

        public string PlainText
        {
            get
            {
                string result = HeadingText;
                if (result.Length > 0 && BodyText.Length > 0)
                {
                    result = result + " - ";
                }
                result = result + BodyText;
                return result;
            }
        }
        public bool HasHeading
        {
            get
            {
                return Text.Length > 1 && Text[0] == '*' && HeadlineEndPosition() > 1;
            }
        }

        private int HeadlineEndPosition()
        {
            DBC.Require(Text != null);
            return Text.IndexOf('*', 1);
        }

        public string HeadingText
        {
            get
            {
                string result;
                if (HasHeading)
                {
                    result = Text.Substring(1, HeadlineEndPosition() - 1).Trim();
                }
                else
                    result = string.Empty;
                return result;

            }
        }

        public string BodyText
        {
            get
            {
                string result;
                if (HasHeading)
                {
                    result = Text.Substring(HeadlineEndPosition() + 1).Trim();

                }
                else
                    result = Text;

                return result;
            }
        }
        #endregion

        #region Utilitarian funcs

        public INode MyRoot
        {
            get
            {
                INode result = this;
                if (Parent != null)
                    result = Parent.MyRoot;
                return result;
            }
        }

        public INode MyEffectiveRoot
        {
            get
            {
                INode result = MyRoot;

                if (result.Flavor.Is(NodeFlavor.Root))
                {
                    if (result.IsLeaf)
                        result = null;
                    else
                    {
                        INode potentialClump = result.GetLastChild();
                        result = (potentialClump.ClumpLeft) ?
                            result.GetFirstChild() : potentialClump;
                    }
                }
                return result;
            }
        }
        #endregion

        #region Definitional Lunacy
        /// <summary>
        /// Enumerator implementing depth first search of this subtree.
        /// </summary>
        public IEnumerable<INode> DepthFirst
        {
            get
            {
               return DepthFirstOrdered(false);
            }
        }
        public IEnumerable<INode> DepthFirstAnnotations
        {
            get
            {
                for (int i = 0; i < Annotations.Count; i++)
                {
                    yield return Annotations[i];

                    foreach (INode issue in Annotations[i].DepthFirstAnnotations)
                    {
                        yield return issue;
                    }
                }
            }
        }
        public IEnumerable<INode> DepthFirstNoAnnotations
        {
            get
            {
                
                yield return this;

                for (int i = 0; i < ChildCount; i++)
                {
                    foreach (INode issue in GetChild(i).DepthFirstNoAnnotations)
                    {
                        yield return issue;
                    }
                }
            }
        }

        public IEnumerable<INode> DepthFirstOrdered(bool annotationsFirst)
        {
            yield return this;

            if (annotationsFirst)
            {
                for (int i = 0; i < Annotations.Count; i++)
                {
                    foreach (INode issue in Annotations[i].DepthFirstOrdered(true))
                    {
                        yield return issue;
                    }
                }
            }

            for (int i = 0; i < ChildCount; i++)
            {
                foreach (INode issue in GetChild(i).DepthFirstOrdered(annotationsFirst))
                {
                    yield return issue;
                }
            }

            if (!annotationsFirst)
            {
                for (int i = 0; i < Annotations.Count; i++)
                {
                    foreach (INode issue in Annotations[i].DepthFirstOrdered(false))
                    {
                        yield return issue;
                    }
                }
            }
        }
        #endregion

		#region Map locks
		/// <summary>
		/// Set true iff UI apps are to prevent users from 
		/// attaching new children to the argument component
		/// in the user interface.
		/// </summary>
		public bool Locked
		{
			get 
			{
                return locked;
			}
			set
			{
				locked=value;
			}
		}

		/// <summary>
		/// The map lock of this node's map, as held by the root of the map.
		/// </summary>
		public bool MapLocked
		{
			get
			{
                bool result = mapLocked;
                if (!IsRoot)
                    result = MyRoot.MapLocked;
                return result;
			}
			set
			{
				mapLocked=value;
			}
		}

		public List<NodeFlavor> MapLockedExcluded
		{
			get
			{
                List<NodeFlavor> result = mapLockedExcluded;
                if (!IsRoot)
                    result = MyRoot.MapLockedExcluded;

                return result;
			}
		}


		public string EssayType
		{
			get
			{
                string result = essayType;

				if(!IsEffectiveRoot && MyEffectiveRoot != null)
				{
					result = MyEffectiveRoot.EssayType;
				}
				return result;
			}
			set
			{
				essayType=value;
			}
		}
		#endregion

        
        /// <summary>
        /// This method is the ONLY way to
        /// 1) Create new annotations.
        /// 2) Detach annotations from their parents.
        /// 3) Change the parent of an annotation from one issue to another.
        /// Method properly handles all overhead.
        /// </summary>
        /// <param name="parent">The parent of the
        /// annotation is set to null for detach operations.</param>
        public void Annotate(INode parent)
        {
            DBC.Require(parent == null || CanAnnotate(parent));
            
            if (IsAnnotation)
            {
                Parent.Annotations.Remove(this);
                this.parent = null;
            }
            if (parent != null)
            {
                parent.Annotations.Add(this);
                this.parent = parent;
            }
        }

        public int Level
        {
            get
            {
                int result;
                if (Parent == null)
                    result = Flavor.Is(NodeFlavor.Root) ? -1 : 0;
                else
                    result = 1 + Parent.Level;
                return result;
            }
        }
        #region Breadth Needed for Reports
        public INode GetNextForBreadthFirst()
        {
            DBC.Require(ModelManager != null);
            return ModelManagerNode.GetNextForBreadthFirst(this);
        }

        public INode GetPreviousForBreadthFirst()
        {
            DBC.Require(ModelManager != null);
            return ModelManagerNode.GetPreviousForBreadthFirst(this);
        } 
        #endregion

        /// <summary>
        /// Asks the ModelManager, if any, to rebuild its traversal of the nodes
        /// after the tree has changed.
        /// </summary>
        private void RebuildNodeTraversal()
        {
            if (ModelManager != null) ModelManagerNode.RebuildNodeTraversal();
        } 

        private Dictionary<string, object> GetTags()
        {
            if (tags == null)
                tags = new Dictionary<string, object>();
            return tags;
        }

		/// <summary>
		/// Creates or replaces key-value pairs.
		/// </summary>
        /// <param name="key">May not be null.  An existing value for the key is replaced.</param>
		/// <param name="value">The value stored under the key.</param>
        public void SetTag(string key, object value)
        {
            DBC.Require(key != null);

            if (GetTags().ContainsKey(key))
            {
                GetTags().Remove(key);
            }

            GetTags().Add(key, value);
        }

		/// <summary>
		/// Returns the value in the key-value pair.  Null if the key isn't in the pair.
		/// </summary>
		public object GetTag(string key)
		{
			DBC.Require(key != null);

            object result = null;
            if (GetTags().ContainsKey(key))
            {
                result = GetTags()[key];
            }

            return result;
		}

		#region Signatures

		public string BranchSignature
		{
			get
			{
                string result = this.Flavor.AsEnum.ToString() + ChildCount;
                foreach (INode child in GetChildren())
                {
                    result = result + child.BranchSignature;
                }
                
                
                return result;
			}
		}
        public int Hash
        {
            get
            {
                string text = string.Empty;
                foreach (INode issue in DepthFirst)
                {
                    text += issue.MySignature;
                }
                return text.GetHashCode();
            }
        }
        public string MySignature
		{
			get
			{
                return GetHashCode().ToString() + MapIndex + this.Flavor.Signature;
			}
		}
		public string PathSignature
		{
			get
			{
                string result = null;
                if (IsRoot)
                    result = this.Flavor.TypeNameShort;
                else
                    result = Parent.PathSignature +
                        '_' + this.Flavor.TypeNameShort + (this.MyIndex + 1);

                return result;
			}
		}
		#endregion

		#region Flavor
		/// <summary>
		/// This issue's flavor. 
		/// </summary>
		public IFlavor Flavor
		{
			get
			{
                return flavor;
			}
		}

		/// <summary>
		/// PRIVATE!  Change this node's flavor.  Low level operation.  Beware ramifications.
		/// </summary>
		/// <param name="flavor"></param>
		private void Private_ChangeFlavor(IFlavor flavor)
		{
			DBC.Require(flavor != null,
			   "REASON: This node had a virgin flavor or an empty flavor assigned.  Neither is allowed by design.");

			this.flavor = flavor;
		}
		#endregion	// End Flavor

        public int MyMapType
        {
            get
            {
                /// The mymaptype needs to always be calculated recursively as a bug fix.  Just because an issue
                /// has a flavor which is relative to the map type or the N-level, does not mean that the flavor
                /// actually has the currently correct value.  The flavor may have been assigned BEFORE any
                /// hence-relative attach of a parent node.  The parent node would not correct the type of this
                /// node, BUT this node is at the roots of some subtree, the map type must be recalculated, which
                /// for relative flavors should always assign the map type of the parent.

                int result = this.Flavor.MapType();
                if (this.Flavor.HasRelativeMapType)
                {
                    if (!IsRoot)
                    {
                        result = Parent.MyMapType;
                    }
                    else //type is relative and we are at the root...
                    {
                        foreach (INode child in GetChildren())
                        {
                            result = Math.Max(result, child.Flavor.MapType());
                        }
                    }
                }
                return result;
            }
        }
        public void Morph(NodeFlavor flavor)
        {
            NodeFlavor initFlavor = this.Flavor.AsEnum;
            if (flavor != initFlavor)
            {

                Private_ChangeFlavor(ModelManagerNode.FlavorFactory.Create(this,flavor));
                
                this.EditPrompt = null;
                if (initFlavor == NodeFlavor.RolePlayMap)
                    ImageKey = string.Empty;
            }
        }

        public IHyperlink Hyperlink
        {
            get
            {
                return hyperlink;
            }
            set
            {
                DBC.Require(value != null);
                hyperlink = value;
            }
        }

        /// <summary>
        /// This tells the UI which built-in image, if any, to display
        /// in the node.
        /// </summary>
        public string ImageKey
        {
            get
            {
                return imageKey;
            }

            set
            {
                DBC.Require(value != null);
                imageKey = value;
            }
        }

        public bool IsPureImageTag
        {
            get
            {
                return isPureImage;
            }
        }

        /// <summary>
        /// True iff this node is flagged as a pure image and holds little
        /// more than its image.
        /// </summary>
        public bool IsPureImage
        {
            get
            {
                bool result = false;
                if (isPureImage)
                {
                    int count = ContentCount;
                    result = count <= 2
                        && ImageKey != string.Empty
                        && (count == 2) == (Text != string.Empty || this.Hyperlink.Url != string.Empty);
                }
                return result;
            }
            set
            {
                isPureImage = value;
            }
        }

        /// <summary>
        /// Counts the number of items in this node that are not empty.  Can be
        /// zero if everything is empty.  Nodes with children, or attached below
        /// anything but a root, add ten.
        /// </summary>
        public int ContentCount
        {
            get
            {
                int result = 0;
                if (ImageKey != string.Empty)
                    result++;
                if (Text != string.Empty)
                    result++;
                if (this.Flavor.IsTinted)
                    result++;
                if (this.Hyperlink.Text != string.Empty)
                    result++;
                if (this.Flavor.Rating != Rating.None)
                    result++;
                if (!IsLeaf || (!IsRoot && !Parent.Flavor.Is(NodeFlavor.Root)))
                    result += 10;
                return result;
            }
        }
        /// <summary>
        /// True iff this node is an annotation.
        /// </summary>
        public bool IsAnnotation
        {
            get
            {
                return Parent != null && Parent.Annotations.Contains(this);
            }
        }
        /// <summary>
        /// True iff this node may be attached as an annotation to the parameter node.
        /// </summary>
        /// <param name="node"></param>
        public bool CanAnnotate(INode node)
        {
            return node != null && this.Flavor.AsEnum == NodeFlavor.Annotation;
        }
        /// <summary>
        /// Returns a list of child nodes which are annotations.
        /// </summary>
        public List<INode> Annotations
        {
            get
            {
                return annotations;
            }
        }

        ///<summary>Detach ALL annotations from this issue.
        ///</summary>
        public void DetachAllAnnotations()
        {
            while (Annotations.Count > 0)
            {
                int index = Annotations.Count - 1;
                Annotations[index].Annotate(null);
            }
        }

        public List<IContentLine> ToScript(
            string mapName,
            bool optimize,
            bool recursive)
        {
            DBC.RequireNonEmpty(mapName);

            List<IContentLine> result = new List<IContentLine>();
            if (this.Flavor.Is(NodeFlavor.RolePlayMap))
            {
                result.Add(ContentLine.Assign(Index2(mapName, 0), "same_page").Q("example"));
                if (!IsRoot && Minto.IsMintoDeductive(Parent))
                {
                    result.Add(ContentLine.Call("svc_node_property").Q("IsCASesEmbodied").P("CURRENTISSUE"));
                }
            }

            /// Produce a sequence of script lines that are in order in the sense that
            /// script is meant to be run as a macro it must attach parent first and 
            /// issues in a clump
            /// The index below holds the siblings of the drag clump only for a role-play map (it is made from the
            /// parent's order); any other box's script is its own branch alone.
            List<INode> Nodes = this.Flavor.Is(NodeFlavor.RolePlayMap) ? DragClump : new List<INode> { this };
            Dictionary<INode, int> temp = NodeToIndex(recursive);

                    foreach (INode root in Nodes)
                    {
                        foreach (INode n in root.GetOrder(recursive))
                        {
                            int i = temp[n];
                            /// Zero means this is a root node, and we've already dealt with the issue that
                            /// we are in the root of a parent map.
                            if (i == 0)
                            {
                                string id = Index2(mapName, i);
                                string itype = this.Flavor.AsEnum.ToString();
                                result.Add(ContentLine.Assign(id, "same_page").Q(itype));
                            }
                            else
                            {
                                result.Add(n.CreateScript(mapName, temp[n.Parent], i));
                                optimize = true;
                            }
                            result.AddRange(n.Flavor.ToScript(optimize));
                            result.AddRange(n.TagsToScript());
                        }
                    }

            if (IsRoot && EssayType != string.Empty)
            {
                result.Add(
                    ContentLine.Call("svc_map_essay_type")
                    .P(mapName + ".0")
                    .Q(EssayType));
            }

            return result;
        }

        public List<IContentLine> TagsToScript()
        {
            List<IContentLine> result = new List<IContentLine>();
            foreach (KeyValuePair<string, object> entry in GetTags())
            {
                
                if (entry.Value is bool)
                {
                    result.Add(
                        ContentLine.Call("svc_node_property")
                        .Q(entry.Key)
                        .P(entry.Value.ToString()));
                }
                else if (entry.Value is string)
                {
                    result.Add(
                        ContentLine.Call("svc_node_property")
                        .Q(entry.Key)
                        .Q((string)entry.Value));
                }
            }
            return result;
        }

        public IEnumerable<INode> GetOrder(bool recursive)
        {
            if(!recursive)
                return issueAndAnnotations();
            return DepthFirst;
        }

        private IEnumerable<INode> issueAndAnnotations()
        {
                yield return this;
        }
        public IContentLine CreateScript(string mapName, int parentID, int IDcount)
        {
            IContentLine result = null;
            string id = Index2(mapName, IDcount);
            string pid = Index2(mapName, parentID);
            string type = this.Flavor.AsEnum.ToString();
            string flavorSvc = (this.IsAnnotation ? "svc_node_annotation" : "svc_node_flavor");
            result = ContentLine.Assign(id, flavorSvc).P(pid).Q(type);
            return result;
        }

        private string Index2(string mapName, int IDcount)
        {
            return mapName + "_" + IDcount;
        }

        #region ExportDSL

        ///<summary>
        ///Maps each node's MapIndex to its position in the depth first order.
        ///</summary>
        public Dictionary<string, int> MapIndexToDepthFirstIndex
        {
            get
            {
                Dictionary<string, int> result = new Dictionary<string, int>();

                int i = 0;
                foreach (INode n in DepthFirst)
                {
                    result.Add(n.MapIndex, i++);
                }

                return result;
            }
        }

        /// <summary>
        /// Maps each node that is scripted to its index in the script.
        /// </summary>
        /// <param name="recursive"></param>
        /// <returns></returns>
        public Dictionary<INode,int> NodeToIndex(bool recursive)
        {
            Dictionary<INode, int> result = new Dictionary<INode, int>();

            int i = 0;
            foreach (INode issue in (this.Flavor.Is(NodeFlavor.RolePlayMap) && !IsRoot) ? Parent.GetOrder(true) : GetOrder(recursive))
            {
                result.Add(issue, i);

                i++;
            }

            return result;
        }

        #endregion

        #endregion

        #region TangibleActions

        public string CustomGroup
        {
            get
            {
                
                string result = string.Empty;
                if (this.Flavor.AsEnum == customFlavor)
                {
                    result = customGroup;
                }
                return result;
            }
            set
            {
                customGroup = value;
            }
        }
        public string CustomType
        {
            get
            {
                
                string result = string.Empty;
                if (this.Flavor.AsEnum == customFlavor)
                {
                    result = customType;
                }
                return result;
            }
            set
            {
                customType = value;
                customFlavor = this.Flavor.AsEnum;
            }

        }

        #endregion

        public int FontSizeDelta
        {
            get
            {
                return fontSizeDelta;
            }

            set
            {
                fontSizeDelta = value;
            }
        }

        public string TextJustification
        {
            get
            {
                string result = "left";
                object obj = GetTag("TextJustification");
                if (obj != null)
                    result = (string)obj;

                return result;
            }
        }
        #endregion
    }
}
