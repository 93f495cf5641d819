using System.Collections.Generic;

namespace Ixrorio.Layout.Secondary.VerticalAlignment
{
    /// <summary>
    /// A chain of nodes from an ancestor down to a descendant, to be shown on one vertical line
    /// above the last of them.
    /// </summary>
    public class VerticalPath
    {
        private readonly List<LayoutNode> nodes;

        public VerticalPath(IEnumerable<LayoutNode> nodes)
        {
            this.nodes = new List<LayoutNode>(nodes);
        }

        public List<LayoutNode> Nodes
        {
            get { return nodes; }
        }
    }
}
