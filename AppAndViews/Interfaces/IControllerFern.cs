/*
 * Declares a map-item controller that extends IController with members for moving, sizing, text
 * editing, edges, visibility and undo/redo while editing. It has no bodies, so the order of calls
 * is left to implementations and callers.
 */
using System.Drawing;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IControllerFern : IController
    {
        void OnMoveEntry();
        void OnMoveExit();
        void MoveGhost(Point delta);
        void StorePositionAndText();
        void FinalizePositionAndText();
        void SetText(string text);
        void DoLayout();
        void StoreSize();
        void FinalizeSizeAndLocation();
        string GetText(bool copyDescendants, bool textOutline, bool rtf);

        bool CanEdit { get; }
        bool InEditMode { get; }
        void RemoveEdge();
        void AddEdge();
        void DeleteSelectedText();
        string SelectedText { get; }
        Point GetLocationAbove();
        void SetVisible(bool p);
        void UndoInEdit();
        void RedoInEdit();
        /// <summary>
        /// Only redo availability is exposed here; there is no CanUndoInEdit in this interface.
        /// </summary>
        bool CanRedoInEdit { get; }
    }
}
