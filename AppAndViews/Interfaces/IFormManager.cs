using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Creates form windows, so we can open a new one without worrying what
    /// type it is precisely, then adds the new open window to the instance
    /// manager and other common services.
    /// </summary>
    public interface IFormManager
    {
        void OpenNewWindow();
        void OpenNewWindow(string path);
        void ShowSplashScreen();
        void HideSplashScreen();

        /// <summary>
        /// Call this for a quick win to get the type of form and document to create
        /// whenever a new instance needs to be opened. Normally you shouldnt call this
        /// directly.
        /// </summary>
        void SetTopLevelFormCreator(TopLevelFormCreator creator);
    }
}
