/*
 * Static helpers that read a tree of LayoutNode objects without changing it. They walk LayoutInfo
 * child and neighbour links to find the nearest external nodes. They aggregate position and size
 * over Descendants, climb Parent links to the nearest ancestor of a wanted type, and step through
 * the tree one level at a time to measure it. The methods share no state, and each returns a
 * result computed from the links of the node it is given. GetTreeLength and GetTreeDepth both use
 * _getNext to advance one level, so the mode passed to them changes which nodes make up a level.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Layout
{
    /// <summary>
    /// Summary description for Tree
    /// </summary>
    public static class Tree
    {
        #region External Visible Navigation

        /// <summary>
        /// Starts at the left child and keeps descending through LeftChild until it reaches an
        /// external node. An internal node with no children is first swapped for the nearest
        /// RightNeighbour that has children, or for the last neighbour if none has any. The result
        /// is null when the chain ends before an external node is found.
        /// </summary>
        public static LayoutNode GetExternalLeftChild(LayoutNode CurrentNode)
        {
            LayoutNode _currentNode = CurrentNode.LayoutInfo.LeftChild;
            while (_currentNode != null)
            {
                if (_currentNode.NodeType == NodeType.External)
                {
                    break;
                }

                if (_currentNode.NodeType == NodeType.Internal)
                {
                    while (_currentNode.Children.Count == 0
                        && _currentNode.LayoutInfo.RightNeighbour != null)
                    {
                        _currentNode = _currentNode.LayoutInfo.RightNeighbour;
                    }
                }
                _currentNode = _currentNode.LayoutInfo.LeftChild;
            }
            return _currentNode;
        }
        /// <summary>
        /// Mirror of GetExternalLeftChild: it descends through RightChild, and a childless internal
        /// node is swapped for a LeftNeighbour instead of a RightNeighbour.
        /// </summary>
        public static LayoutNode GetExternalRightChild(LayoutNode CurrentNode)
        {
            LayoutNode _currentNode = CurrentNode.LayoutInfo.RightChild;
            while (_currentNode != null)
            {
                if (_currentNode.NodeType == NodeType.External)
                {
                    break;
                }

                if (_currentNode.NodeType == NodeType.Internal)
                {
                    while (_currentNode.Children.Count == 0
                        && _currentNode.LayoutInfo.LeftNeighbour != null)
                    {
                        _currentNode = _currentNode.LayoutInfo.LeftNeighbour;
                    }
                }
                _currentNode = _currentNode.LayoutInfo.RightChild;
            }
            return _currentNode;
        }
        /// <summary>
        /// A negative Direction selects the left neighbour, and zero or a positive value selects
        /// the right one.
        /// </summary>
        private static LayoutNode GetExternalNeighbour(LayoutNode Node, int Direction)
        {
            if (Direction < 0)
            {
                return GetExternalLeftNeighbour(Node);
            }
            else
            {
                return GetExternalRightNeighbour(Node);
            }
        }

        #endregion

        #region External Visible Statistics

        /// <summary>
        /// Takes the largest Level among the node and its descendants and adds one. For example, a
        /// node at Level 0 whose deepest descendant is at Level 2 yields 3.
        /// </summary>
        public static int GetDepth(LayoutNode Node)
        {
            int _depth = Node.Level;
            foreach (LayoutNode childNode in Node.Descendants)
            {
                if (childNode.Level > _depth)
                {
                    _depth = childNode.Level;
                }
            }
            return _depth + 1;
        }

        /// <summary>
        /// The bottom starts at the node's own Y and only grows to the lowest Y + Height among
        /// descendants, so the node's own Height is not counted. For example, Y=10 and a descendant
        /// with Y=40 and Height=20 gives 50.
        /// </summary>
        public static int GetHeight(LayoutNode Node)
        {
            int _top = Node.Y;
            int _bottom = _top;
            foreach (LayoutNode childNode in Node.Descendants)
            {
                if (_bottom < childNode.Y + childNode.Height)
                {
                    _bottom = childNode.Y + childNode.Height;
                }
            }
            return Math.Abs(_top - _bottom);
        }

        /// <summary>
        /// Spans from the smallest X to the largest X + Width among descendants only. For example,
        /// descendants at X=0 with Width 20 and X=50 with Width 30 give 80.
        /// </summary>
        public static int GetWidth(LayoutNode Node)
        {
            int _leftX = int.MaxValue;
            int _rightX = int.MinValue;
            foreach (LayoutNode childNode in Node.Descendants)
            {
                if (childNode.X < _leftX)
                {
                    _leftX = childNode.X;
                }
                if (childNode.X + childNode.Width > _rightX)
                {
                    _rightX = childNode.X + childNode.Width;
                }
            }
            return _rightX - _leftX;
        }

        /// <summary>
        /// Counts the nodes that Descendants yields.
        /// </summary>
        public static int GetNumberOfNodes(LayoutNode Node)
        {
            int _size = 0;
            foreach (LayoutNode childNode in Node.Descendants)
            {
                _size++;
            }
            return _size;
        }

        /// <summary>
        /// Starts from the node itself, so the node is returned when no descendant lies further
        /// left. On equal X the earlier node is kept.
        /// </summary>
        public static LayoutNode GetLeftMostNodeInTree(LayoutNode Node)
        {
            LayoutNode _leftMost = Node;
            foreach (LayoutNode childNode in Node.Descendants)
            {
                if (childNode.X < _leftMost.X)
                {
                    _leftMost = childNode;
                }
            }
            return _leftMost;
        }

        /// <summary>
        /// Compares right edges (X + Width), not left edges, and keeps the earlier node on ties.
        /// </summary>
        public static LayoutNode GetRightMostNodeInTree(LayoutNode Node)
        {
            LayoutNode _rightMost = Node;
            foreach (LayoutNode childNode in Node.Descendants)
            {
                if (childNode.X + childNode.Width > _rightMost.X + _rightMost.Width)
                {
                    _rightMost = childNode;
                }
            }
            return _rightMost;
        }
        #endregion

        #region External Visible Tree Logic

        /// <summary>
        /// Only the left child's type decides the answer; the other children are not inspected.
        /// </summary>
        public static bool HasInternalChildren(LayoutNode Node)
        {
            bool _hasInternalChildren = false;

            if (Node.LayoutInfo.LeftChild != null)
                if (Node.LayoutInfo.LeftChild.NodeType == NodeType.Internal)
                    _hasInternalChildren = true;

            return _hasInternalChildren;
        }

        #endregion
        #region Neighbours

        /// <summary>
        /// Climbs from the parent and stops at the first external node or at the root, so an
        /// internal root can be returned. The result is null for a node with no parent.
        /// </summary>
        public static LayoutNode GetExternalAncestor(LayoutNode Node)
        {
            LayoutNode _parent = Node.Parent;
            while (_parent != null)
            {
                if (_parent.NodeType == NodeType.External ||
                    _parent.IsRoot)
                    break;
                _parent = _parent.Parent;
            }

            return _parent;
        }

        public static LayoutNode GetExternalLeftNeighbour(LayoutNode Node)
        {
            LayoutNode _neighbour = Node.LayoutInfo.LeftNeighbour;

            while (_neighbour != null)
            {
                if (_neighbour.NodeType == NodeType.External)
                    break;
                _neighbour = _neighbour.LayoutInfo.LeftNeighbour;
            }

            return _neighbour;
        }

        public static LayoutNode GetExternalRightNeighbour(LayoutNode Node)
        {
            LayoutNode _neighbour = Node.LayoutInfo.RightNeighbour;

            while (_neighbour != null)
            {
                if (_neighbour.NodeType == NodeType.External)
                    break;
                _neighbour = _neighbour.LayoutInfo.RightNeighbour;
            }

            return _neighbour;
        }

        /// <summary>
        /// Same climb as GetExternalAncestor, but it looks for internal nodes. If the climb ends at
        /// a root whose first-linked child is internal, the result is null instead of the root. The
        /// Children.Count check guards the LeftChild access.
        /// </summary>
        public static LayoutNode GetInternalAncestor(LayoutNode Node)
        {
            LayoutNode _parent = Node.Parent;
            while (_parent != null)
            {
                if (_parent.NodeType == NodeType.Internal ||
                    _parent.IsRoot)
                    break;
                _parent = _parent.Parent;
            }
            if (_parent != null && _parent.IsRoot && _parent.Children.Count > 0 && _parent.LayoutInfo.LeftChild.NodeType == NodeType.Internal)
                return null;
            return _parent;

        }

        /// <summary>
        /// A parentless node counts as last. Otherwise the node must be, by reference, the final
        /// entry of its parent's Children.
        /// </summary>
        public static bool IsLastChild(LayoutNode Node)
        {
            if (Node.Parent == null)
                return true;
            else
            {
                if (Node.Parent.Children[Node.Parent.Children.Count - 1] == Node)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Walks down level by level starting from the node's children. It returns the first level
        /// whose first node has the requested Type, and the whole level is returned even if it
        /// mixes types. For example, with internal children and external grandchildren, asking for
        /// External returns the grandchildren. The result is empty if no level matches.
        /// </summary>
        public static List<LayoutNode> GetNextDescendants(LayoutNode Node, NodeType Type)
        {
            List<LayoutNode> _nextLevel = new List<LayoutNode>();
            List<LayoutNode> _returnList = new List<LayoutNode>();
            _nextLevel = _getNextLevelNodes(Node);

            while (_nextLevel.Count != 0)
            {
                if (_nextLevel[0].NodeType == Type)
                {
                    break;
                }
                foreach (LayoutNode o in _nextLevel)
                {
                    _returnList.AddRange(_getNextLevelNodes(o));
                }
                _nextLevel = _returnList;
                // A fresh list is needed here because _nextLevel now refers to the previous
                // _returnList object.
                _returnList = new List<LayoutNode>();
            }
            return _nextLevel;
        }

        /// <summary>
        /// Copies Children into a new list, so the callers' AddRange and reassignment never touch
        /// the node's own collection.
        /// </summary>
        private static List<LayoutNode> _getNextLevelNodes(LayoutNode x)
        {
            List<LayoutNode> _nextLevel = new List<LayoutNode>();
            _nextLevel.AddRange(x.Children);
            return _nextLevel;
        }

        #endregion

        #region Internal

        /// <summary>
        /// Calculates the length of a drawing part
        /// </summary>
        /// <param name="drawingPart">Node which contains the drawingpart(s)</param>
        /// <param name="NodeHorizontalSeparation">the horizontal spacing for external nodes</param>
        /// <param name="Direction">The flow direction</param>
        /// <returns>int Length</returns>
        internal static int GetTreeLength(LayoutNode drawingPart, int NodeHorizontalSeparation, LayoutModeEnum Direction)
        {
            // For each level it adds up node widths with one separation between neighbours, and it
            // returns the widest level. For example, widths 40 and 60 with separation 30 give
            // 40+30+60+30-30 = 130.
            int _dpMax = 0;
            int _dpLength = 0;
            List<LayoutNode> _dpNodes = new List<LayoutNode>(); ;

            _dpNodes.Add(drawingPart);
            while (_dpNodes.Count > 0)
            {
                //Calculate total length
                foreach (LayoutNode _dp in _dpNodes)
                    _dpLength += _dp.Width + NodeHorizontalSeparation;

                //Substract redundant padding
                _dpLength -= NodeHorizontalSeparation;

                //Find max length
                if (_dpLength > _dpMax)
                    _dpMax = _dpLength;

                // Reset here so that each level is measured on its own.
                _dpLength = 0;

                //Go to next level
                _dpNodes = _getNext(_dpNodes, Direction);
            }
            return _dpMax;
        }

        internal static int GetTreeDepth(LayoutNode drawingPart, int NodeHorizontalSeparation, LayoutModeEnum Direction)
        {
            // Starts at int.MinValue so the first level always sets the value. Each level measures
            // from the first node's X to the last node's right edge, and the largest span is kept.
            // For example, first X=10 and last X=100 with Width 20 give 110.
            int _dpMin = int.MinValue;
            List<LayoutNode> _dpNodes = new List<LayoutNode>(); ;

            _dpNodes.Add(drawingPart);

            while (_dpNodes.Count > 0)
            {
                LayoutNode _first = _dpNodes[0];
                LayoutNode _last = _dpNodes[_dpNodes.Count - 1];
                int _depth = _last.X + _last.Width - _first.X;
                if (_depth > _dpMin)
                    _dpMin = _depth;

                _dpNodes = _getNext(_dpNodes, Direction);
            }
            return _dpMin;
        }

        /// <summary>
        /// Retrieves the next level of nodes
        /// Handles external node selection in analysis mode
        /// </summary>
        /// <param name="previous">The previous generation</param>
        /// <param name="Direction">The direction of flow</param>
        /// <returns>The next drawingpart nodes</returns>
        internal static List<LayoutNode> _getNext(List<LayoutNode> previous, LayoutModeEnum Direction)
        {
            // Collects the children of every node in the previous level, in list order. In
            // Analysis mode, an external node's internal children are replaced by their own
            // children, so those internal nodes never form part of a level.
            List<LayoutNode> _next = new List<LayoutNode>();

            foreach (LayoutNode _drawingPart in previous)
            {
                if (Direction == LayoutModeEnum.Analysis && _drawingPart.NodeType == NodeType.External)
                {
                    // Looking for external nodes
                    foreach (LayoutNode o in _drawingPart.Children)
                    {
                        if (o.NodeType == NodeType.Internal)
                        {
                            _next.AddRange(o.Children);
                        }
                        else
                        {
                            _next.Add(o);
                        }
                    }
                }
                else
                {
                    _next.AddRange(_drawingPart.Children);
                }
            }

            return _next;
        }

        /// <summary>
        /// Skips ancestors flagged IsBogus. The result is null for a null node or when every
        /// ancestor is bogus.
        /// </summary>
        internal static LayoutNode GetNonBogusParent(LayoutNode node)
        {
            if (node == null)
            {
                return null;
            }

            LayoutNode parent = node.Parent;

            while (parent != null)
            {
                if (!parent.IsBogus)
                    break;
                else
                    parent = parent.Parent;
            }
            return parent;
        }

        /// <summary>
        /// Check if we can prune
        /// </summary>
        /// <param name="node">The node to check</param>
        /// <returns>bool for pruning/non-pruning</returns>
        internal static bool IsPrunable(LayoutNode node)
        {
            // True as soon as any child is external or any internal child has children of its own.
            // False for a leaf, or when all children are childless internal nodes.
            foreach (LayoutNode o in node.Children)
            {
                if (o.NodeType == NodeType.External)
                    return true;
                else
                {
                    if (o.Children.Count > 0)
                        return true;
                }
            }
            return false;
        }
        #endregion
    }
}
