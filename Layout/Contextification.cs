namespace Ixrorio.Layout
{
    /// <summary>
    /// A flag describing how a node should display its context.
    /// </summary>
    public enum Contextification
    {
        None = 1,
        Parent = 2,
        Siblings = 4,
        Children = 8,
        All = 14
    }
}
