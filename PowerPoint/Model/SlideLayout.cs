/*
 * Lists the slide layout choices; NoTitle is an alias with the same value as ContentOnly.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Aspose.Slides;
using Size=System.Drawing.Size;

namespace Ixrorio.PowerPoint.Model
{
    public enum SlideLayout
    {
        ContentOnly,
        TitleAndContent,
        ContentLeft,
        ContentRight,
        NoTitle = ContentOnly
    }
}
