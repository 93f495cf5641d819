using System.Drawing;

namespace Ixrorio.SimpleModel.Interfaces
{
    public enum OutlineStyle
    {
        RoundedRectangle,
        Rectangle,
        Round = RoundedRectangle,
        Curved = RoundedRectangle,
        Unfilled = RoundedRectangle,
        Flat = Rectangle,
        RightAngled = Rectangle,
        PlainEdge = Rectangle
    }

    /// <summary>
    /// Drawing info for box outlines.
    /// </summary>
    public interface IBoxStyle 
    {
        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>A copy of this instance.</returns>
        IBoxStyle Clone();

        IBoxStyle Default { get; set; }
        
        /// <summary>
        /// The color of the outline.
        /// </summary>
        Color OutlineColor { get; set; }

        OutlineStyle Outline { get; set; }

        /// <summary>
        /// The width of the outline.
        /// </summary>
        float PenWidth { get; set; }

        /// <summary>
        /// Whether to draw an outline.
        /// </summary>
        bool ShowOutline { get; set; }

        void AppendScript(System.Collections.Generic.List < IContentLine > content, bool optimize);

    }
}
