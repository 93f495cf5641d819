using System;
using Ixrorio.AppAndViews.Interfaces;
using System.Windows.Forms;
using Ixrorio.Commands;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// This serves as the port between the GUI (view on the visual side)
    /// and the various controllers. The view controls the drawing/visual stuff.
    /// </summary>
    public interface IView : IBasicView
    {
        string Name { get; }
        void MakeCurrent();

        /// <summary>
        /// Close this view beginning with a detach from all corresponding event sources.
        /// </summary>
        void OnExit();
        void Execute(ICommand c);
        INode SelectedAbstraction { get; }
        void SetSelection(INode node);
        void SetSelectionOnce(INode node);
        void Layout(INode root, Stable stable);
        void Layout(INode root, Stable stable, bool repulse);
        void LayoutOnce(INode root);
        void RefreshText(INode node);
        void DeleteItem(INode node);
        void Attach(INode node);
        void Detach(INode node);
        void Add(INode node, SelectAfterAdd select, bool atDefaultLocation);
        void AddMapNode(INode node, INode child, System.Drawing.Point to);
        void Update(INode node);
        void MoveSelectionLeft();
        void MoveSelectionRight();
        void MoveSelectionUp();
        void MoveSelectionDown();

        /// <summary>
        /// This view is in the middle of doing something that would
        /// prevent it taking on a repeated action.
        /// </summary>
        bool PerformingInvolvedAction { get; }
        void KeyDown(System.Windows.Forms.KeyEventArgs e);
        void KeyUp(object sender, KeyEventArgs e);
        void KeyPress(object sender, KeyPressEventArgs e);
        void MouseDown(object sender, MouseEventArgs e);
        void MouseMove(object sender, MouseEventArgs e);
        void MouseUp(object sender, MouseEventArgs e);
        void MouseWheel(object sender, MouseEventArgs e);
        void DragEnter(object sender, DragEventArgs e);
        void DragDrop(object sender, DragEventArgs e);
        void DragOver(object sender, DragEventArgs e);
        void DragLeave(object sender, EventArgs e);

        bool CanZoom();
        /// <summary>
        /// "Proportional" scrolling; previously was using "wheelscroll"
        /// </summary>
        /// <param name="zoomStep"></param>
        void RelativeZoom(float zoomStep);
        void ZoomToFitWorkspace(bool animate);
        void SetZoom(float z);
        void PasteAsDuplicate(bool atDefaultLocation);
        bool CanCopyOrDelete(bool recursive);
        void Copy(bool recursive, bool structuredText);
        void CopyAsImage(Specificity spec);
        void CopyAsBitmap(Specificity spec, bool forEssay);
        bool CanDeleteSelection(bool recursive);
        void DeleteSelectionInEdit();
        string SelectedText { get; }

        void EditSelection();
        void EditSelection(int caretPosition);
        bool CanEditSelection();
        bool InEditMode { get;}
        /// <summary>
        /// Leave edit mode, if in it, and also return the position of the caret
        /// so we can return there at a later time.
        /// </summary>
        int ExitEditMode();
        void UndoInEdit();
        bool CanUndoInEdit { get; }
        void RedoInEdit();
        bool CanRedoInEdit { get;}

        string TypeName { get; }
        string ToPersistance();
        void PanLeft();
        void PanRight();
        void PanUp();
        void PanDown();
        IPrintManager PrintManager { get; }
        void PostLoadAction();

        object GetLocation(INode node);
        void MoveNodeToLocation(INode node, object loc);
        void SetBackgroundImage(EmbeddableImage image, bool animate);
        void SetOpacity(float opacity);
        void ShowPrintPagePreview(bool show, bool animate);
        void RefreshForLogging(System.Drawing.Graphics g);
        string GetScriptForCopyPaste(INode node, bool recursive);
        void SetVisibility(double value);
        void ApplyUserPreferences(IUserPreferences u);
        void SetShowOutline(INode node, bool show);
        void SetLockHeading(INode node, bool lockHeading);
        void SetOrientation(INode node, string orientation);
        void HideChildren(INode node);
        void Minimize(INode node);
        void MoveNextTo(INode node, INode targetNode, Displacement d);

        /// <summary>
        /// Proceed to the next node that contains the search string, display
        /// this node and mark the node to indicate to the user the node that
        /// has been found.
        /// 
        /// This method should be able to be called repeatedly to cycle through
        /// all the nodes matching the string.
        /// </summary>
        /// <param name="searchString">String to search for.</param>
        /// <param name="matchCase">Is the search case sensitive?</param>
        /// <param name="next">True to find the next item; False to find the first matching item.</param>
        void Find(string searchString, bool matchCase, bool next);
        void HighlightAll(string searchString, bool matchCase);
        void ClearHighlight();
        void SetSeparation(INode node, MapSeparation m, int val);
        void SetNodeHorizontalSeparation(INode node, int val);
        void SetBranchHorizontalSeparation(INode node, int val);
        void SetVerticalSeparation(INode node, int val);
    }

    public enum ImageType
    {
        Bitmap,
        EnhancedMetaFile
    }

    public enum MapSeparation
    {
        Node,
        Branch,
        Level,
        Minimal
    }

    public enum OnLoadMessage
    {
        Load_Yes,
        Load_No,
        ErrorEncountered,
        NoMessage,
        Ok = NoMessage
    }
}
