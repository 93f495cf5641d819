/*
 * Declares printing for a view: page setup and print dialogs, a page settings wrapper, and
 * registration of PrintPageEventHandler callbacks.
 */
using Ixrorio.AppAndViews.Interfaces;
using System.Drawing.Printing;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IPrintManager
    {
        IPageSettingsWrapper PageSettingsWrapper { get; }

        void ShowPageSetup();
        void ShowPrint();
        void AddPrintHandlers(PrintPageEventHandler printPage);
        bool CanPrint { get; }
    }
}
