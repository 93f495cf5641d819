/*
 * Declares print and page setup dialogs that return IxrorioDialogResult, plus error and message
 * display.
 */
using System;
using System.Drawing.Printing;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IPrintDialogs
    {
        IxrorioDialogResult ShowPrint(PrintDocument printDocument);
        /// <summary>
        /// pageSettings is passed by ref, so an implementation can hand back a different
        /// PageSettings instance.
        /// </summary>
        IxrorioDialogResult ShowPageSetup(PrintDocument printDocument, ref PageSettings pageSettings);
        void ShowError(string caption, Exception e);
        void ShowMessage(string message, string caption);
    }
}
