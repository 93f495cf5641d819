using System.Collections.Generic;

namespace Ixrorio.SimpleModel.Interfaces
{
    public enum EdgePointer {  
        None, 
        Arrow,
        Empty = None,
        Pointer = Arrow,
        Triangle_Hollow = Arrow
    };

    public enum EdgeLayout { 
        Straight, 
        Bezier, 
        SquarePipe, 
        RoundPipe,
        StraightAtPoints = Straight,
        Curves = Bezier,
        Angled = SquarePipe,
        Vertical = SquarePipe,
        StraightPerpendicular = SquarePipe,
        Forked = RoundPipe
    };

    /// <summary>
    /// Drawing information for edges.
    /// </summary>
    public interface IEdgeStyle
    {
        IEdgeStyle Default { get; set; }
        /// <summary>
        /// Line style to draw.
        /// </summary>
        EdgeLayout Layout { get; set; }
        /// <summary>
        /// Optional pointer at the Head of the line.
        /// </summary>
        EdgePointer Head { get; set; }
        /// <summary>
        /// Optional pointer at the Tail of the line.
        /// </summary>
        EdgePointer Tail { get; set; }
        bool IsSpread { get; set; }

        void AppendScript(List< IContentLine > result, bool optimize);

        IEdgeStyle Clone();

    }
}
