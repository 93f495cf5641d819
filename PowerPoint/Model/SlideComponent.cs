/*
 * Defines slide content kinds, outline numbering styles and the slide event delegate.
 */
using System.Drawing;
using Aspose.Slides;
using Size=System.Drawing.Size;

namespace Ixrorio.PowerPoint.Model
{
    public enum Content
    {
        Image,
        TextOutline
    }

    public enum TextOutlineStyle
    {
        Numbered,
        Bullets,
        /// <summary>
        /// Alias of Numbered; both share one value.
        /// </summary>
        NumberedList = Numbered
    }

    public delegate void SlideEventHandler(object sender, SlideEventArgs args);
}
