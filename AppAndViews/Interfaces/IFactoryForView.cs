namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Used to create different types of view, using the common parent class ViewControl.
    /// This makes it possible to register multiple different types of view that all derive
    /// from ViewControl, and to create views based on the panel or element that has focus,
    /// such as requesting a "textview" even though you don't know what ViewControl that 
    /// represents.
    /// </summary>
    public interface IFactoryForView
    {
        /// <summary>
        /// Create the type of view
        /// </summary>
        /// <returns></returns>
        ViewControl CreateView();

        /// <summary>
        /// Give the type of view this factory creates. The name must be registered
        /// on init else GetViewByName() won't find a suitable factory
        /// </summary>
        string Name { get; }
    }
}
