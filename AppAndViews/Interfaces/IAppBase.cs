using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// What every application object offers its views, actions and dialogs: the current
    /// selection and view, the document services, command blocks, undo and the clipboard
    /// checks.
    /// </summary>
    public interface IAppBase
    {
        INode CurrentAbstraction { get; }
        IView CurrentView { get; set; }
        IInstanceManager InstanceManager { get; }
        IInstanceServices InstanceServices { get; }

        void StartBlock();
        void EndBlock();
        bool CanUndo();
        void Undo();
        void Redo();

        void Delete(bool recursive);
        bool CanDelete(bool recursive);
        bool CanCut(bool recursive);
        bool CanPaste { get; }
        bool IsWorkspaceEmpty { get; }
        bool CanDetachCurrentSelection();
        void DetachCurrentSelection();

        /// <summary>
        /// True when the licence may be activated or renewed now.
        /// </summary>
        bool CanActivateOrRenewNow { get; }
    }

    /// <summary>
    /// The application as seen by the dialogs of the main window.
    /// </summary>
    public interface IAppGui : IAppBase
    {
    }

    /// <summary>
    /// The application's clipboard.
    /// </summary>
    public interface IAppClipboard
    {
    }
}
