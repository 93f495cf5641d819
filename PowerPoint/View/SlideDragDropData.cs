/*
 * Carries an image stream, outline text and title for dragging slide content.
 */
using System.IO;

namespace Ixrorio.PowerPoint.View
{
    public struct SlideDragDropData
    {
        public MemoryStream ImageMemoryStream;
        public string TextOutline;
        public string Title;
    }
}
