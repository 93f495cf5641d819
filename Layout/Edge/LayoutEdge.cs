namespace Ixrorio.Layout.Edge
{
    /// <summary>
    /// Routes the edges of a laid out tree: where each edge leaves its parent and bends.
    /// </summary>
    public abstract class LayoutEdge
    {
        public abstract void ExecuteLayout(LayoutNode Root, int ConnectorEdgeHeight);
    }

    /// <summary>
    /// Rectangular edges: the children's edges leave the parent's bottom spread evenly about
    /// its middle, drop ConnectorEdgeHeight at least, and bend halfway down the gap between the
    /// parent and its highest child.
    /// </summary>
    public class LayoutEdgeRectangular : LayoutEdge
    {
        public override void ExecuteLayout(LayoutNode Root, int ConnectorEdgeHeight)
        {
            foreach (LayoutNode node in Root.Descendants)
            {
                int count = node.Children.Count;
                if (count == 0)
                    continue;
                int top = int.MaxValue;
                for (int i = 0; i < count; i++)
                {
                    LayoutNode child = node.Children[i];
                    child.EdgeToOffset = (i - (count - 1) / 2f) * node.Width / (count + 1);
                    child.EdgeMinHeadGap = ConnectorEdgeHeight;
                    child.EdgeBendOffset = 0.5f;
                    top = System.Math.Min(top, child.Y);
                }
                node.GapToChildren = top - (node.Y + node.Height);
            }
        }
    }
}
