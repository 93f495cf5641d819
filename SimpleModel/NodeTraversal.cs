/*
 * Steps forward or backward through a tree's nodes in breadth-first order, skipping nodes whose
 * flavor has IncludeInTraversal false. The ordered list is cached and rebuilt lazily from the
 * node's MyRoot, after Rebuild marks it dirty or when that root is not in the list. Annotation
 * nodes bypass the list and step to their parent. Stepping wraps around at both ends.
 */
using System;
using System.Collections.Generic;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// To/From implementation of "Get Next Node/Get Prev Node" behavior.
    /// </summary>
    public class NodeTraversal
    {
        List<INode> nodes;
        /// <summary>
        /// Set by the constructor and by Rebuild, and cleared once DoRebuild has run, so the list
        /// is regenerated only when needed.
        /// </summary>
        bool dirty;

        /// <summary>
        /// Create an empty NodeTraversal.
        /// </summary>
        public NodeTraversal()
        {
            nodes = new List<INode>();
            dirty = true;
        }

        /// <summary>
        /// Rebuild on next call to To or From, regardless of whether rebuild
        /// is required.
        /// </summary>
        public void Rebuild()
        {
            dirty = true;
        }

        /// <summary>
        /// Current number of nodes in traversal
        /// </summary>
        public int Count
        {
            get { return nodes.Count; }
        }

        void RebuildIfNecessary(INode root)
        {
            DBC.Require(root != null);
            // Checking for the root also forces a rebuild when the instance is used on a different
            // tree from the cached one.
            if (dirty || !nodes.Contains(root))
            {
                DoRebuild(root);
                dirty = false;
            }
        }

        void DoRebuild(INode root)
        {
            DBC.Require(root != null);
            // Generate list of nodes using breadth-first search
            nodes.Clear();
            Queue<INode> toExplore = new Queue<INode>();
            toExplore.Enqueue(root);
            while (toExplore.Count > 0)
            {
                INode item = toExplore.Dequeue();
                // Children are queued before the inclusion test, so descendants of an excluded
                // node are still visited.
                foreach (INode child in item.GetChildren())
                {
                    toExplore.Enqueue(child);
                }
                if (item.Flavor.IncludeInTraversal)
                    nodes.Add(item);
            }
        }
        internal INode To(INode node)
        {
            return To(node, false);
        }
        internal INode From(INode node)
        {
            // Passing true selects the preceding node instead of the following one.
            return To(node, true);
        }
        INode To(INode node, bool returnLastInstead)
        {
            DBC.Require(node != null);
            INode res;
            if (node.IsAnnotation)
            {
                // If current node is an annotation, traverse to parent
                res = node.Parent;
            }
            else
            {
                RebuildIfNecessary(node.MyRoot);
                res = GetTraversalDestination(node, returnLastInstead);
            }
            return res;
        }

        INode GetTraversalDestination (INode node, bool returnLast)
        {
            INode res;
            if (returnLast)
            {
                res = ComputeLastNodeInTraversal(node);
            }
            else
            {
                res = ComputeNextNodeInTraversal(node);
            }
            return res;
        }

        INode ComputeNextNodeInTraversal(INode node)
        {
            int index = nodes.IndexOf(node);
            // Wraps around: with three nodes, index 2 gives (2 + 1) % 3 = 0. A node absent from
            // the list gives -1 + 1 = 0, the first node.
            index = (index + 1) % nodes.Count;
            return nodes[index];
        }

        INode ComputeLastNodeInTraversal (INode node)
        {
            INode result;
            int index = nodes.IndexOf(node);
            // Stepping back from the first node wraps to the last.
            if (index == 0)
            {
                result = nodes[nodes.Count - 1];
            }
            else
            {
                result = nodes[index - 1];
            }
            return result;
        }
    }
}
