using Ixrorio.Commands;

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
