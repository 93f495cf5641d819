namespace Ixrorio.Layout
{
    /// <summary>
    /// Layout calculation parts
    /// </summary>
    public enum TaskEnum
    {
        Pre  = 1,
        Edge = 2,
        Layout = 4,
        Post = 8,
        Full = 15
    }
}
