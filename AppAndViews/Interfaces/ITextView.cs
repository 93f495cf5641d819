using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface ITextView : IAlliedView, IBasicView
    {
        int Indent { get; set; }
        bool ShowColor { get; set; }
        bool ShowLabels { get; set; }
        bool ShowNumbering { get; set; }
        string GetBranchText(INode node, bool rtf);
        /// <summary>
        /// Copy ALL the text of all branches.
        /// </summary>
        void CopyAll();
        string GetPlainBranchText(INode node);
        bool MapShown { get; }
        void UpdateProperties();

        /// <summary>
        /// Called when template/abstraction correspondence
        /// changes which requires a full recompute of the view.
        /// These will occur as the user changes templates
        /// and as new templates are loaded "after" the document
        /// has already been loaded.
        /// </summary>
        void ForceRegeneration();
    }
}
