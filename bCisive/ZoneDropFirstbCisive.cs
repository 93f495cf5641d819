/*
 * Places and outlines a box dropped before a target's first child, placing it flush when that
 * first node clumps left.
 */
using Ixrorio.Fern;
using Ixrorio.Views.Fern;
using System.Drawing;

namespace Ixrorio.bCisive
{
	/// <summary>
	/// Implements bCisive zone dragging rule for a node controller that can have children
	/// </summary>
	public class ZoneDropFirstbCisive : ZoneDropFirst
	{
		public ZoneDropFirstbCisive(ControllerNode target, ControllerNode dragged, bool coverParent) : 
			base(target, dragged.Presentation, coverParent)
		{
			// Clumping is read from First, not from the dragged node, unlike the drop-between
			// rule.
			if (this.First.Abstraction.ClumpLeft)
			{
				_flush = true;
			}
		}

		protected override void HighlightOutlines (Graphics g)
		{
			if (this.First.Abstraction.ClumpLeft)
			{
				// With clumping, only the target's first child gets the insertion outline instead
				// of the base highlight.
				Controller.FirstChild.Presentation.DrawInsertionOutline(g);
			}
			else
			{
				base.HighlightOutlines(g);
			}
		}
	}
}
