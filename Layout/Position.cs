namespace Ixrorio.Layout
{
    /// <summary>
    /// A utility class that applies some of the tweaking that Walker suggested
    /// to make the tree appear more pleasant - taking the average of the left
    /// and right outmost child nodes.
    /// </summary>
    public class Position
    {
        /// <summary>
        /// Creates a new instance of this class - currently a no-op
        /// </summary>
        public Position()
        {
            
        }

        /// <summary>
        /// Updates the position of all nodes
        /// </summary>
        public void Execute(LayoutNode Node)
        {
            foreach (LayoutNode n in Node.Descendants)
                PositionNode(n);
        }

        /// <summary>
        /// Updates the position of a sinlge node.
        /// </summary>
        /// <param name="Node">The node to update.</param>
        public static void PositionNode(LayoutNode Node)
        {
            if (Node != null && Node.Weight == 0 
                && !Node.IsLineArgumentNode && !Node.IsNodeInterest)
            {
                LayoutNode left = Tree.GetExternalLeftChild(Node);
                LayoutNode right = Tree.GetExternalRightChild(Node);

                if (left != null && right != null)
                {
                    int middle = Operation.Middle(left, right);
                    Node.X = middle - Node.Width / 2;
                    Node.Weight = 1;
                }
            }
        }
    }
}
