namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Handles external files which users can open, which may or may
    /// not be a form of tekChart templates.
    /// </summary>
    public interface IExternalFile
    {
        /// <summary>
        /// Can we load this file directly? Usually true, but some
        /// templates require validation first  there may be work
        /// to do before it is able to be loaded.
        /// </summary>
        bool CanBeLoaded { get; }

        /// <summary>
        /// The image to use as a key in the file list
        /// </summary>
        string ImageKey { get; }

        /// <summary>
        /// Is this an image file that can be displayed
        /// </summary>
        bool IsImageFile { get; }

        /// <summary>
        /// Is the file valid (eg can it be opened reasonably).
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// The path of the product
        /// </summary>
        string Path { get; }
    }
}
