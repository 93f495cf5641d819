namespace Ixrorio.AppAndViews
{
    /// <summary>
    /// The editions of the program; the name of the edition is the product name.
    /// </summary>
    public enum Edition
    {
        Professional,
        M
    }

    /// <summary>
    /// Which edition runs, set at start before anything reads Constants, and whether it runs as
    /// a reader that shows documents without editing them.
    /// </summary>
    public static class EditionManager
    {
        public static Edition Edition { get; set; }

        public static bool IsReader { get; set; }
    }
}
