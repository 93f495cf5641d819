namespace Ixrorio.Layout
{
    /// <summary>
    /// A flag describing what positioning a node has in relation to its parent.
    /// </summary>
    public enum ClumpFlag
    {
        Left,
        Right,
        None
    }
}
