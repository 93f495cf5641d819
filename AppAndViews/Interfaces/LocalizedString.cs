namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Texts shown to the user.
    /// </summary>
    public static class LocalizedString
    {
        public static string Untitled = "Untitled";
        public static string UnableToLoadFile = "Unable to load the file.";
        public static string TITLE_MODIFIED = " (modified)";
        public static string Drop_to_insert_map = "Drop here to insert the map";
        public static string RATIONALE_COPYRIGHT = "Copyright (c) the makers of this program. All rights reserved.";
        public static string Shaky = "Shaky";
        public static string Hmmm = "Hmmm";

        /// <summary>A save dialog filter: "title (pattern)|pattern".</summary>
        public static string SaveFileFilterFormat(string title, string pattern)
        {
            return string.Format("{0} ({1})|{1}", title, pattern);
        }
    }
}
