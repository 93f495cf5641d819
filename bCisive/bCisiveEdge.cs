/*
 * The edge of a map from a box (From) to its parent (To), with the geometry its
 * renderer reads from the map view's layout.
 */
using System.Drawing;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.bCisive
{
	public class bCisiveEdge : Edge
	{
		private readonly ControllerNode from;

		public bCisiveEdge(ControllerNode from)
		{
			this.from = from;
		}

		public ControllerNode From { get { return from; } }
		public ControllerNode To { get { return from.Parent; } }
		public override Point FromPoint { get { return from.EdgeFromPoint; } }
		public Point ToPoint { get { return from.EdgeToPoint; } }
		public int BendDisplacement { get { return from.BendDisplacement; } }
		public Shape ToShape { get { return To.Presentation; } }
		public FernCanvas Canvas { get { return from.FernView.Canvas; } }
		public bool IsGhost { get { return false; } }

		/// <summary>Drawn when both boxes show; a map's invisible root has no visible edges.</summary>
		public bool IsVisible
		{
			get { return To != null && To.Presentation.IsVisible && from.Presentation.IsVisible; }
		}

		/// <summary>Whether the edges of the parent's children leave it apart.</summary>
		public bool IsSpread
		{
			get { return To.Abstraction.Flavor.EdgeStyle != null && To.Abstraction.Flavor.EdgeStyle.IsSpread; }
		}
	}
}
