using System.Collections.Generic;
using System.Drawing;
using Ixrorio.Fern;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// What a kind of document adds to the map view: its edges, how they are drawn, and the
    /// zones a dragged box can be dropped on.
    /// </summary>
    public interface IFernViewParts
    {
        Edge CreateEdge(ControllerNode child);

        void PaintEdge(Graphics g, Pen pen, Edge edge);

        /// <summary>The drop zones around target for the dragged box.</summary>
        IEnumerable<ZoneDrop> CreateDropZones(ControllerNode target, ControllerNode dragged);
    }
}
