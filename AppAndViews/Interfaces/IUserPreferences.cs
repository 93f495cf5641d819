using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IUserPreferences
    {
        void Save();
        void Load();
        void ResetPreferencesOnly();
        void ResetFormSize();

        void UpdateFrom(IAppGui app);
        void ApplyTo(IAppGui app);

        RecentlyUsedFileList RecentlyUsedFiles { get; }
        RecentlyVisitedLinks RecentlyVisitedLinks { get; }

        bool ShowEvaluations { get; set; }
        bool ShowEvaluationIcons { get; set; }
        bool ShowMapReferences { get; set; }
        bool ShowSelectionOutline { get; set; }
        bool ShowLockedHeading { get; set; }

        string DefaultImageDir { get; set; }
        bool PageOrientationLandscape { get; set; }
        string DefaultFileDir { get; set; }
        bool PanelLeftExpanded { get; set; }

        bool PanelRightExpanded { get; set; }
        int PanelRightWidth { get; set; }
        int WindowState { get; set; }
        bool TopRibbonExpanded { get; set; }

        int FormLocationX { get; set; }
        int FormLocationY { get; set; }
        int FormWidth { get; set; }
        int FormHeight { get; set; }
        string QatLayout { get; set; }

        /// <summary>
        /// Get custom string values. Note these are shared across preferences
        /// for all applications.
        /// </summary>
        /// <param name="key">The key to get.</param>
        /// <returns>The user preference stored at this key or null if none exists.</returns>
        string this[string key] { get; set; }

        /// <summary>
        /// Get custom bool values. Note these are shared across preferences
        /// for all applications.
        /// </summary>
        /// <param name="key">The key to get.</param>
        /// <returns>The user preference stored at this key or null if none exists.</returns>
        bool this[string key, bool defaultVal] { get; }

        /// <summary>
        /// Get custom int values. Note these are shared across preferences
        /// for all applications.
        /// </summary>
        /// <param name="key">The key to get.</param>
        /// <returns>The user preference stored at this key or null if none exists.</returns>
        int this[string key, int defaultVal] { get; }
    }
}
