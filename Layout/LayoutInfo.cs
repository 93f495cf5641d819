namespace Ixrorio.Layout
{
    /// <summary>
    /// A class containing additional information required by Walker's
    /// algorithm.
    /// </summary>
    public class LayoutInfo
    {
        /// <summary>
        /// The immediate left sibling of the current node
        /// </summary>
        public LayoutNode LeftSibling;

        /// <summary>
        /// The immediate right sibling of the current node
        /// </summary>
        public LayoutNode RightSibling;

        /// <summary>
        /// The left neighbour - the node whose contour (X + width) will
        /// be consulted when determining the eventual position of the 
        /// current node. This is described by Walker but not Buchheim
        /// </summary>
        public LayoutNode LeftNeighbour;

        /// <summary>
        /// The right neighbour - the node whose (X) position will be 
        /// consulted when determining the eventual position of the current
        /// node. This is described by Walker but not by Buchheim.
        /// </summary>
        public LayoutNode RightNeighbour;

        /// <summary>
        /// The right most node of the subtree whose contour is being consulted
        /// on the right hand side ("left hand siblings' search"). This is
        /// called Ih by Buchheim
        /// </summary>
        public LayoutNode RightChild;

        /// <summary>
        /// Similar to the RightChild but contains the left most node of the
        /// subtree whose contour is being consulted on the left-hand
        /// side. This is called Il by Buchheim.
        /// </summary>
        public LayoutNode LeftChild;

        /// <summary>
        /// Unmodified X position of the node relative to the plane
        /// </summary>
        public int PreliminaryPosition;

        /// <summary>
        /// Modifier for the position to move all descendants left and right --
        /// X + Modifier gives the actual (absolute) placeholder for this node
        /// </summary>
        public int PositionModifier;
    }
}
