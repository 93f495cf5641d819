/*
 * Places and outlines a box dropped between two children of a target. If the dragged node clumps
 * left, the drop is flush rather than centred, and only the preceding child is outlined.
 */
using System;
using Ixrorio.Fern;
using Ixrorio.Views.Fern;
using System.Drawing;

namespace Ixrorio.bCisive
{
    /// <summary>
    /// Implements a bCisive zone dragging rule between node controllers
    /// </summary>
    public class ZoneDropBetweenbCisive : ZoneDropBetween
    {
        private readonly bool draggedClumpLeft;

        public ZoneDropBetweenbCisive(ControllerNode target, int index, ControllerNode dragged, bool coverParent) : 
            base(target, index, dragged.Presentation, coverParent)
        {
            // Captured once from the dragged node, so later drawing follows the clump setting the
            // node had when the zone was built.
            draggedClumpLeft = dragged.Abstraction.ClumpLeft;
            if (draggedClumpLeft)
            {
                _centered = false;
                _flush = true;
            }
        }

		protected override void HighlightOutlines(Graphics g)
		{
			if (draggedClumpLeft)
			{
				// Outlines the child just before the insertion index, so with draggedClumpLeft set Index must
				// be at least 1.
				Controller.GetChild(this.Index-1).Presentation.DrawInsertionOutline(g);
			}
			else
			{
				base .HighlightOutlines(g);
			}
		}
    }
}
