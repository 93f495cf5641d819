using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Public interface for an instance.
    /// </summary>
    public interface IInstance
    {
        /// <summary>
        /// Current document being edited or if not yet saved an untitled filename.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// The directory containing the current document. Might be a default directory
        /// if no file has ever been open.
        /// </summary>
        string Directory { get; }

        /// <summary>
        /// Path to the current document.
        /// </summary>
        string Path { get; }

        /// <summary>
        /// The Windows main title.
        /// </summary>
        string WindowsMainTitle { get; }

        /// <summary>
        /// Windows title.
        /// </summary>
        string WindowsShortTitle { get; }

        /// <summary>
        /// GUI access point.
        /// </summary>
        IGui Gui { get; }

        IInstanceManager InstanceManager { get; }

        /// <summary>
        /// Close this current document and open the document
        /// specified by given path. Does not test whether the
        /// current document has been changed.
        /// </summary>
        /// <param name="path">Path to the documento to open.</param>
        void AbandonAndOpen(string path);

        /// <summary>
        /// Close this current document and open the document
        /// specified by given path. Check that any changes to the current
        /// document are saved first.
        /// </summary>
        /// <param name="path">Path to the document to open.</param>
        /// <returns>True if close/open continued, false if it was cancelled.
        /// If cancelled not sure what application is left holding.... probably just untitled.</returns>
        bool CloseAndOpenAsUntitled(string path);

        /// <summary>
        /// Close this current document and open the document
        /// specified by given path. Check that any changes to the current
        /// document are saved first.
        /// </summary>
        /// <param name="path">Path to the document to open.</param>
        /// <returns>True if close/open continued, false if it was cancelled.
        /// If cancelled not sure what application is left holding.... probably just untitled.</returns>
        bool CloseAndOpen(string path);

        /// <summary>
        /// Close this current document and open the document
        /// specified by given path. Check that any changes to the current
        /// document are saved first.
        /// </summary>
        /// <param name="path">Path to the document to open.</param>
        /// <param name="addToMRUList">Whether to add this to the MRU list.</param>
        /// <returns>True if close/open continued, false if it was cancelled.
        /// If cancelled not sure what application is left holding.... probably just untitled.</returns>
        bool CloseAndOpen(string path, bool addToMRUList);

        /// <summary>
        /// Does the application have a document with no changes - indicating it is new
        /// and hasnt changed.
        /// </summary>
        bool IsNewNoChanges { get; }

        /// <summary>
        /// Determines whether the current document is actually empty.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Check if changes have been done.
        /// </summary>
        bool IsDirty { get; }

        /// <summary>
        /// Reload the current document, discarding any changes done.
        /// </summary>
        void InteractiveRevert();

        void InteractiveOpen(string path, bool inNewWindow);

        /// <summary>
        /// Recover the contents of the specified file.
        /// </summary>
        /// <param name="path">Path of the file to recover.</param>
        void RecoverFile(string path);
    }
}
