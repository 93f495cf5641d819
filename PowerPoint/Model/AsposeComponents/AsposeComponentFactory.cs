namespace Ixrorio.PowerPoint.Model.AsposeComponents
{
    /// <summary>
    /// Aspose components implementation of component factory..
    /// </summary>
    public class AsposeComponentFactory : ComponentFactory
    {
        /// <summary>
        /// Creates the presentation.
        /// </summary>
        /// <returns></returns>
        public override IPresentationComponent CreatePresentation()
        {
            return new AsposePresentationAdapter();
        }
    }
}
