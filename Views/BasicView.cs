using Ixrorio.AppAndViews.Interfaces;
using DesignByContract;

namespace Ixrorio.Views
{
    /// <summary>
    /// The base of every view: the application it shows and its name.
    /// </summary>
    public abstract class BasicView : IBasicView
    {
        private readonly IMasterApp app;
        private readonly string name;

        protected BasicView(IMasterApp app, string name)
        {
            DBC.Require(app != null);
            this.app = app;
            this.name = name;
        }

        public IMasterApp App
        {
            get { return app; }
        }

        public string Name
        {
            get { return name; }
        }

        public abstract void Refresh();
    }
}
