using System.Drawing;

using Ixrorio.Views.Fern;
using Ixrorio.Fern;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.bCisive
{
	/// <summary>
	/// Class for visually representing an rectangular area onscreen where 
	/// a box can be dropped in order to be attached to a given target node
	/// at a particular hotspot location which is the last child of its parent.
	/// </summary>
	public class ZoneDropLastbCisive : ZoneDropLast
	{
		private readonly bool draggedClumpLeft;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ZoneDropLastbCisive(ControllerNode target, ControllerNode dragged, bool coverParent)
			: base(target, dragged.Presentation, coverParent)
		{
			draggedClumpLeft = dragged.Abstraction.ClumpLeft;
			if (draggedClumpLeft)
				_flush = true;
		}
		
		
		protected override void HighlightOutlines(Graphics g)
		{
			if (draggedClumpLeft)
				Controller.LastChild.Presentation.DrawInsertionOutline(g);
			else
				base.HighlightOutlines(g);
		}
	}
}
