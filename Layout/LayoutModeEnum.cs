namespace Ixrorio.Layout
{
    /// <summary>
    /// The kind of layout being calculated for the tree.
    /// 
    /// Grouping - Positions tree to display sub-graphs as separate components.
    /// 
    /// Reasoning - Positions tree so that only internal nodes have space between them.
    /// 
    /// Analysis - Positions tree so that only visible nodes are considered during layout.
    /// </summary>
    public enum LayoutModeEnum
    {
        Grouping = 1,
        Reasoning = 2,
        Analysis = 3,
        Phantom = 4
    }
}
