using System;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Extends the instance with public services.
    /// </summary>
    public interface IInstanceServices : IInstance
    {
        void OnFormClosed(object sender, EventArgs e);
        void Abandon();
        void InteractiveOpen();
        void InteractiveOpenInNew();
        void InteractiveExit();
        IxrorioDialogResult InteractiveClose();
        void InteractiveNew();
        void InteractiveSave();
        void InteractiveSaveAs();

        /// <summary>
        /// Reset to an untitled document, discarding anything open..
        /// </summary>
        void ResetDocumentToUntitled();

        /// <summary>
        /// Reset to a specific card with the given filename and
        /// knowledge of whether the document has a title or not.
        /// </summary>
        void ResetDocument(string filename, bool isTitled);

        bool IsTitled { get; }

        IFileDialogMgmt Dialogs { get; }

        string DocumentTypeName { get; }
        DocumentType DocumentType { get; }


        bool AutoSaveEnabled { get; set; }
    }
}
