using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
    /// <summary>
    /// The user's preferences held in memory: named values (the typed properties are named values
    /// too), the recently used files and the recently visited links. Nothing is kept on disk.
    /// </summary>
    public class NullUserPreference : IUserPreferences
    {
        public const string EXPORT_BUNDLE_OPTION_KEY = "ExportBundleOption";
        public const string EXPORT_BUNDLE_DIR_KEY = "ExportBundleDir";

        protected readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly RecentlyUsedFileList recentlyUsedFiles = new RecentlyUsedFileList();
        private readonly RecentlyVisitedLinks recentlyVisitedLinks = new RecentlyVisitedLinks();

        public virtual void Save() { }
        public virtual void Load() { }

        /// <summary>Forgets every preference; the recent files and links stay.</summary>
        public void ResetPreferencesOnly()
        {
            values.Clear();
        }

        public void ResetFormSize()
        {
            foreach (string key in new[] { "FormLocationX", "FormLocationY", "FormWidth", "FormHeight", "WindowState" })
                values.Remove(key);
        }

        /// <summary>Nothing of the application is kept apart from what its parts set here.</summary>
        public void UpdateFrom(IAppGui app) { }

        /// <summary>The current view shows what these preferences say.</summary>
        public void ApplyTo(IAppGui app)
        {
            if (app.CurrentView != null)
                app.CurrentView.ApplyUserPreferences(this);
        }

        public RecentlyUsedFileList RecentlyUsedFiles { get { return recentlyUsedFiles; } }
        public RecentlyVisitedLinks RecentlyVisitedLinks { get { return recentlyVisitedLinks; } }

        public bool ShowEvaluations { get { return this["ShowEvaluations", true]; } set { this["ShowEvaluations"] = value.ToString(); } }
        public bool ShowEvaluationIcons { get { return this["ShowEvaluationIcons", true]; } set { this["ShowEvaluationIcons"] = value.ToString(); } }
        public bool ShowMapReferences { get { return this["ShowMapReferences", false]; } set { this["ShowMapReferences"] = value.ToString(); } }
        public bool ShowSelectionOutline { get { return this["ShowSelectionOutline", true]; } set { this["ShowSelectionOutline"] = value.ToString(); } }
        public bool ShowLockedHeading { get { return this["ShowLockedHeading", true]; } set { this["ShowLockedHeading"] = value.ToString(); } }
        public string DefaultImageDir { get { return this["DefaultImageDir"]; } set { this["DefaultImageDir"] = value; } }
        public bool PageOrientationLandscape { get { return this["PageOrientationLandscape", false]; } set { this["PageOrientationLandscape"] = value.ToString(); } }
        public string DefaultFileDir { get { return this["DefaultFileDir"]; } set { this["DefaultFileDir"] = value; } }
        public bool PanelLeftExpanded { get { return this["PanelLeftExpanded", true]; } set { this["PanelLeftExpanded"] = value.ToString(); } }
        public bool PanelRightExpanded { get { return this["PanelRightExpanded", true]; } set { this["PanelRightExpanded"] = value.ToString(); } }
        public int PanelRightWidth { get { return this["PanelRightWidth", 320]; } set { this["PanelRightWidth"] = value.ToString(); } }
        public int WindowState { get { return this["WindowState", 0]; } set { this["WindowState"] = value.ToString(); } }
        public bool TopRibbonExpanded { get { return this["TopRibbonExpanded", true]; } set { this["TopRibbonExpanded"] = value.ToString(); } }
        public int FormLocationX { get { return this["FormLocationX", 40]; } set { this["FormLocationX"] = value.ToString(); } }
        public int FormLocationY { get { return this["FormLocationY", 40]; } set { this["FormLocationY"] = value.ToString(); } }
        public int FormWidth { get { return this["FormWidth", 1180]; } set { this["FormWidth"] = value.ToString(); } }
        public int FormHeight { get { return this["FormHeight", 780]; } set { this["FormHeight"] = value.ToString(); } }
        public string QatLayout { get { return this["QatLayout"]; } set { this["QatLayout"] = value; } }

        public string this[string key]
        {
            get
            {
                string value;
                return values.TryGetValue(key, out value) ? value : null;
            }
            set { values[key] = value; }
        }

        public bool this[string key, bool defaultVal]
        {
            get
            {
                bool value;
                return bool.TryParse(this[key], out value) ? value : defaultVal;
            }
        }

        public int this[string key, int defaultVal]
        {
            get
            {
                int value;
                return int.TryParse(this[key], out value) ? value : defaultVal;
            }
        }
    }

    /// <summary>The user's preferences, kept in an XML file.</summary>
    public class UserPreferences : NullUserPreference
    {
        private readonly string path;

        public UserPreferences(string path)
        {
            this.path = path;
            Load();
        }

        public override void Load()
        {
            if (!File.Exists(path))
                return;
            XElement root = XElement.Load(path);
            foreach (XElement value in root.Elements("value"))
                values[(string)value.Attribute("key")] = value.Value;
            foreach (XElement file in root.Elements("recent"))
                RecentlyUsedFiles.Add(file.Value);
            foreach (XElement link in root.Elements("link"))
                RecentlyVisitedLinks.Add(link.Value);
        }

        public override void Save()
        {
            XElement root = new XElement("preferences");
            foreach (KeyValuePair<string, string> pair in values)
                if (pair.Value != null)
                    root.Add(new XElement("value", new XAttribute("key", pair.Key), pair.Value));
            foreach (string file in RecentlyUsedFiles)
                root.Add(new XElement("recent", file));
            foreach (string link in RecentlyVisitedLinks)
                root.Add(new XElement("link", link));
            root.Save(path);
        }
    }
}
