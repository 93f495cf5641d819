using System;
using System.Collections;
using System.Drawing.Imaging;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
    /// <summary>
    /// The dialogs of work done without a user (loading templates, drawing their pictures):
    /// no file is ever chosen, and an error is thrown as an exception instead of shown.
    /// </summary>
    public class MockFileDialogMgmt : IFileDialogMgmt
    {
        public void ShowFileOpenDialog(string dir, string filename, string filter) { }
        public void ShowFileSaveAsDialog(string dir, string filename, string filter) { }
        public void ShowFileSaveAsDialog(string dir, string filename, string filter, int selected) { }
        public void ShowSaveOnCloseDialog(string filename) { LastDialogResult = IxrorioDialogResult.Ignore; }
        public void ShowRevertToSavedDialog() { LastDialogResult = IxrorioDialogResult.Ignore; }
        public void ShowFileOpenImageDialog(string dir, string fileName) { }
        public void ShowFileSaveImageDialog(string dir, string fileName) { }

        public void ShowException(Exception exception, params string[] args)
        {
            throw new InvalidOperationException(exception.Message, exception);
        }

        public IxrorioDialogResult ShowError(string name, params string[] args)
        {
            throw new InvalidOperationException(name + " " + string.Join(" ", args));
        }

        public void ShowWarning(string name, params string[] args) { }
        public void ShowInformation(string name, params string[] args) { }
        public IIxrorioDialog GetErrorDialog(string name) { return null; }
        public string ShowSelectorDialog(string title, IEnumerable e) { return null; }

        public string LastFilename { get { return null; } }
        public string LastDirectory { get { return null; } }
        public string LastPath { get { return null; } }
        public IxrorioDialogResult LastDialogResult { get; private set; } = IxrorioDialogResult.UserCancelled;
        public int LastFilterSelected { get { return 0; } }
        public ImageFormat LastImageFilterSelected { get { return null; } }
    }
}
