namespace Ixrorio.Layout
{
    /// <summary>
    /// Temporarily deepens the leaves of narrow sub-trees (a leaf that is its parent's only
    /// child) by the vertical separation, so the contour steps around them, and takes the
    /// extra height off again.
    /// </summary>
    public static class ContourInitialization
    {
        public enum LeafHeight
        {
            Increase,
            Decrease
        }

        public static void ChangeLeafHeight(LayoutNode Root, int VerticalSeparation, LeafHeight change)
        {
            int delta = change == LeafHeight.Increase ? VerticalSeparation : -VerticalSeparation;
            foreach (LayoutNode node in Root.Descendants)
            {
                if (node.IsLeaf && node.Parent != null && node.Parent.Children.Count == 1)
                    node.Height += delta;
            }
        }
    }
}
