using System.Collections.Generic;
using System.Drawing;
using Ixrorio.Commands;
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

namespace Ixrorio.Views.Fern.Commands
{
    /// <summary>Lays out the map of a box again; undone or redone, it lays the map out again too.</summary>
    public class CommandLayout : Command
    {
        private readonly ControllerNode controller;

        public CommandLayout(ControllerNode controller)
        {
            this.controller = controller;
        }

        public override void Execute()
        {
            if (controller != null)
                controller.FernView.Layout(controller.MyRoot, Ixrorio.AppAndViews.Interfaces.Stable.MapNode);
        }

        public override void Undo()
        {
            Execute();
        }
    }
}
