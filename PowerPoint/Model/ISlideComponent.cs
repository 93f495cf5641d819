using System.Drawing;
using System.IO;

namespace Ixrorio.PowerPoint.Model
{
    /// <summary>
    /// A slide making up a presentation 
    /// </summary>
    public interface ISlideComponent
    {
        /// <summary>
        /// Fires an event when the footer changes
        /// </summary>
        event System.EventHandler FooterChanged;
        void AddImage(MemoryStream image, int x, int y, int width, int height);
        /// <summary>
        /// Displays a text block formatted with either numbers, or bullets.
        /// </summary>
        /// <param name="textOutline">The text block</param>
        /// <param name="style">Numbers or bullets</param>
        /// <param name="textArea">The location of the text on the slide</param>
        void AddTextOutline(string textOutline, TextOutlineStyle style, Rectangle textArea);

        void AddTitle(string title, Rectangle titleArea);
        /// <summary>
        /// Add a footer to the slide
        /// </summary>
        /// <param name="text">The footer text</param>
        /// <param name="slideNumbers">Show the slide number (only for use on the final slide)</param>
        void AddFooter(string text, bool slideNumbers);

        bool FooterVisible { get; }
        int FooterHeight { get; }

        void Clear();

        Image GetThumbnail(Size size);

        /// <summary>
        /// The fixed size of the slide
        /// </summary>
        Size Size { get; }

        /// <summary>
        /// The padding around the edge of the slide
        /// </summary>
        int Padding { get; }

        /// <summary>
        /// Used to determine the positioning of other elements on a slide
        /// </summary>
        int TitleHeight { get; }

        /// <summary>
        /// The number order of the slide in the presentation
        /// </summary>
        int Index { get; }
    }    
}
