using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>A map view shown in no window, to lay out and draw maps (such as templates' pictures) without a user.</summary>
    public class MockFernView : FernView
    {
        public MockFernView(IMasterApp app, IFernViewParts parts)
            : base(app, "Mock", parts)
        {
        }
    }
}
