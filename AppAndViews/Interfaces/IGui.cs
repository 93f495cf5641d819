using Ixrorio.AppAndViews.Interfaces;
using System.Windows.Forms;
using System.Drawing;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Port interface for the system GUI
    /// </summary>
    public interface IGui : IWin32Window
    {
        IView CreateView(string viewType);

        void AddView(IView view, Control control);

        void CloseAllViews();

        event FormClosedEventHandler FormClosed;

        void ShowAndFocus();

        void InteractiveExit();

        void Exit();

        void ShowEssayPlanner();
        OnLoadMessage ShowFutureFeaturesWarning();

        void ShowBuildPanel(bool show);
        void ShowBuildPanel(bool show, string panelToOpen, bool closeOthers);
        void ShowTextPanel(bool show, string tabToOpen);
        void ShowTextPanel(bool show);

        void ReloadTemplates();

        /// <summary>
        /// Show the activation dialog and allow the user to complete the
        /// activation sequence.
        /// </summary>
        /// <returns>
        /// True if activation succeeded, false otherwise.
        /// </returns>
        bool ShowActivationDialog();

        void FullScreenToggle();

        void ShowExplore(string url);
        void ShowInBrowser(string url);
        void ShowSummary(string url);

        void ApplyUserPreferences(IUserPreferences u);

        IFormFutureFeatureUsed FormFuture { get; }

        string ToPersistance();
        void SetScratchpadText(string text);
        string GetScratchpadText();
        /// <summary>
        /// Show the scratchpad to type in
        /// </summary>
        void ShowScratchpad();

        /// <summary>
        /// Show 'edit template' mode (editing a node as a template)
        /// </summary>
        void ShowTemplateEditor();

        /// <summary>
        /// Show 'hyperlink editor' for a node
        /// </summary>
        void ShowHyperlinkEditor();

        /// <summary>
        /// HAve to close the custom styles dialog some times, such as when a new view
        /// is added as the current view.
        /// </summary>
        void HideCustomStylesDialog();

        /// <summary>
        /// Show the Find dialog to use in finding ro selecting a particular node.
        /// </summary>
        void ShowFind();
        void ShowNoteEditor();
        void GiveFocus();
        void ShowImageExportWizard();
        void ShowWebBundleExportWizard();
        void ShowIntroWizard();
        void ShowUploadToHiveWizard();

        /// <summary>
        /// Sometimes we do not want to maximize the intro
        /// wizard, and just keep it stuck to the edge.
        /// </summary>
        void MoveIntroWizard(bool toLeft);
        void ShowProfileForm();
        void ShowProfilePage();

        Point Location { get; }
        int Width { get; }
        int Height { get; }

        void SelectTab(string tabToOpen);
        void ShowHelp(string path);
    }
}
