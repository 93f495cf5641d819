/*
 * Declares a showable form that also holds a settable OnLoadMessage.
 */
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IFormFutureFeatureUsed
    {
        void ShowFutureFeatureForm();
        OnLoadMessage LoadFile { get; set; }
    }
}
