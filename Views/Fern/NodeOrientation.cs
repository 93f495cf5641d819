namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// Which way a map grows from its root. The compass and side names used by the edge
    /// renderers and drop zones name the same directions.
    /// </summary>
    public enum NodeOrientation
    {
        Unspecified,
        TopToBottom,
        BottomToTop,
        LeftToRight,
        RightToLeft,
        Radial,
        Vertical = TopToBottom,
        Horizontal = LeftToRight,
        South = TopToBottom,
        North = BottomToTop,
        East = LeftToRight,
        Left = TopToBottom,
        Right = LeftToRight,
        Below = BottomToTop
    }
}
