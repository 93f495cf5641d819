/*
 * Declares an essay view built from IAlliedView and IBasicView, with template, essay count and
 * export members.
 */
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IEssayView : IAlliedView, IBasicView
    {
        ITemplateEssay CurrentTemplate { get; }
        int CountEssaysPresent { get; }
        void Export(IView view, bool openFileAfterExport);
    }
}
