namespace Ixrorio.PowerPoint.Model
{
    /// <summary>
    /// Abstract factory for PowerPoint components.
    /// </summary>
    public abstract class ComponentFactory
    {
        /// <summary>
        /// Creates the presentation component.
        /// </summary>
        /// <returns></returns>
        public abstract IPresentationComponent CreatePresentation();
    }
}
