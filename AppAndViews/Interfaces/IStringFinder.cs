/*
 * Declares a finder with settable search text, case matching and a highlight-all switch, plus a
 * CanFind check and Find and Highlight operations.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IStringFinder
    {
        string Text { get; set; }
        bool MatchCase { get; set; }

        /// <summary>
        /// Synchronise all marks - currently highlightall.
        /// </summary>
        bool HighlightAll { get; set; }
        bool CanFind { get; }
        void Find(bool next);
        void Highlight();
    }
}
