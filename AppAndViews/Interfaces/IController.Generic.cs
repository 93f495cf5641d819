namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Summary description for Controller.
    /// </summary>
    public interface IController<P, A> : IController
    {
        P Presentation { get; }
        A Abstraction { get; }
    }
}
