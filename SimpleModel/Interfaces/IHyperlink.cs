namespace Ixrorio.SimpleModel.Interfaces
{
    public delegate void HyperlinkClickHandler(IHyperlink h);

    /// <summary>
    /// A data class for the hyperlink associated with an INode (Idea). The absolute URL, relative URL, and 
    /// text are managed here.
    /// </summary>
    public interface IHyperlink {

        /// <summary>
        /// Url An absolute Url reference to the file.
        /// </summary>
        string Url { get; set; }

        /// <summary>
        /// RelativeUrl Relative to the SimpleModel "short" file name.
        /// </summary>
        string RelativeUrl { get; set; }

        /// <summary>
        /// Text the shortest text used to identify this file eg myfile.txt
        /// </summary>
        string Text { get; }
 
        /// <summary>
        /// OpenExternally if true, an attempt will be made to open the resource with the system default program.
        /// </summary>
        bool OpenExternally { get; set; }

        /// <summary>
        /// Description, tooltip to describe the contents or the editing system required by this Url. 
        /// </summary>
        string Description { get; set; }

        bool IsLocalFile { get; }

        string LocalPath { get;  }

        void MakeRelativeTo(string path);

        IContentLine ToScript();
    }
}
