using DesignByContract;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Ixrorio.Layout
{
    /// <summary>
    /// Static class Operation provide function for manipulating nodes.
    /// </summary>
    public static class Operation
    {
        #region Get Functions
        /// <summary>
        /// Get coordinate of middle node.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <returns>Gets the middle nodes.</returns>
        public static int Middle(LayoutNode Node)
        {
            return Node.X + Node.Width / 2;
        }

        public static int MiddleRounded(LayoutNode Node)
        {
            return Convert.ToInt32(
                Math.Round(
                Node.X + Node.Width / 2.0, 
                MidpointRounding.AwayFromZero));
        }

        public static int MiddleList(List<LayoutNode> Nodes)
        {
            DBC.Assert(Nodes.Count > 0, 
                BindingResource.Get("Exception_Layout_EmptyNodes"));

            return (Nodes[0].X + Nodes[Nodes.Count - 1].X +
                    Nodes[Nodes.Count - 1].Width) / 2;
        }
        #endregion

        #region Set functions
        public static int Middle(LayoutNode Left, LayoutNode Right)
        {
            return Left.X + (Right.X + Right.Width - Left.X) / 2;
        }
 
        /// <summary>
        /// Set node based on middle coordinate.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="Middle">Middle coordinate.</param>
        public static void SetMiddle(LayoutNode Node, int Middle)
        {
            Node.X = Middle - Node.Width / 2;
        }
        #endregion

        #region Compare functions
        /// <summary>
        /// Compare nodes based on the 2 nodes' coordinate.
        /// </summary>
        /// <param name="First">First node.</param>
        /// <param name="Second">Second node.</param>
        /// <returns>Priority order of the nodes.</returns>
        public static int CompareByPosition(LayoutNode First, LayoutNode Second)
        {
            return First.X.CompareTo(Second.X);
        }
        #endregion

        #region Misc
        /// <summary>
        /// Position node above other node.
        /// </summary>
        /// <param name="Node">Positioned node.</param>
        /// <param name="Middle">Middle coordinate.</param>
        public static void PositionOnTop(LayoutNode Node, int Middle)
        {
            if (Node == null) return;
            if (Node.NodeType == NodeType.External)
            {
                Node.X = Middle - Node.Width / 2;
            }
            else
            {
                int left = Middle - Operation.Middle(Node);

                if (Node.Parent != null)
                {
                    Node.Parent.X += left;
                }
            }
        }

        /// <summary>
        /// Gets the node bounding rectangle.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <returns>The node's bounding rectangle.</returns>
        public static Rectangle GetRectangle(LayoutNode Node)
        {
            return new Rectangle(0, Node.Y, Node.Width, Node.Height);
        }

        /// <summary>
        /// Gets rectangle representes a node.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="Top">Top boundary.</param>
        /// <param name="Bottom">Bottom boundary.</param>
        /// <returns>Rectangle with the specified node.</returns>
        public static Rectangle GetRectangle(LayoutNode Node, int Top, int Bottom)
        {
            return new Rectangle(0, Node.Y, Node.Width, Bottom - Top);
        }

        /// <summary>
        /// Gets rectangle representes a node with specified vertical gap.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="VerticalGap">The vertical gap.</param>
        /// <returns>Rectangle with the specifiecd node.</returns>
        public static Rectangle GetRectangle(LayoutNode Node, int VerticalGap)
        {
            return new Rectangle(0, Node.Y, Node.Width, Node.Height + VerticalGap);
        }

        /// <summary>
        /// Gets rectangle that represents the specified node.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="WithX">Indicate whether uses x coordinate or not.</param>
        /// <returns>Rectangle that represents the node.</returns>
        public static Rectangle GetRectangle(LayoutNode Node, bool WithX)
        {
            if (WithX)
            {
                return new Rectangle(Node.X, Node.Y, Node.Width, Node.Height);
            }
            else
            {
                return GetRectangle(Node);
            }
        }
        #endregion
    }
}
