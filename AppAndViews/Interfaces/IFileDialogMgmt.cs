using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IFileDialogMgmt
    {
        void ShowFileOpenDialog(string dir, string filename, string filter);
        void ShowFileSaveAsDialog(string dir, string filename, string filter);
        void ShowFileSaveAsDialog(string dir, string filename, string filter, int selected);
        void ShowSaveOnCloseDialog(string filename);
        void ShowRevertToSavedDialog();
        void ShowFileOpenImageDialog(string dir, string fileName);
        void ShowFileSaveImageDialog(string dir, string fileName);
        void ShowException(Exception exception, params string[] args);
        IxrorioDialogResult ShowError(string name, params string[] args);
        void ShowWarning(string name, params string[] args);
        void ShowInformation(string name, params string[] args);

        /// <summary>
        /// Get an error dialog but do not show it. Used so we can
        /// set properties before it is shown.
        /// </summary>
        IIxrorioDialog GetErrorDialog(string name);


        string LastFilename { get; }
        string LastDirectory { get; }
        string LastPath { get; }
        IxrorioDialogResult LastDialogResult { get; }
        /// <summary>
        /// Index of the last filter selected (1 based)
        /// </summary>
        int LastFilterSelected { get; }
        ImageFormat LastImageFilterSelected { get; }
        string ShowSelectorDialog(string title, System.Collections.IEnumerable e);
    }
}
