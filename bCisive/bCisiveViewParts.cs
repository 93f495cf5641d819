/*
 * What the program adds to the map view: its edges, drawn by the renderer of the edge layout the
 * parent's edge style names, and its drop zones (the variants that keep clumps together).
 */
using System.Collections.Generic;
using System.Drawing;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.bCisive
{
	public class bCisiveViewParts : IFernViewParts
	{
		private readonly Dictionary<EdgeLayout, bCisiveEdgeRenderer> renderers = new Dictionary<EdgeLayout, bCisiveEdgeRenderer>
		{
			{ EdgeLayout.Straight, new StraightEdgeRenderer() },
			{ EdgeLayout.Bezier, new SimpleBezierEdgeRenderer() },
			{ EdgeLayout.SquarePipe, new SquareEdgeRenderer() },
			{ EdgeLayout.RoundPipe, new RoundPipeEdgeRenderer() },
		};
		private readonly bCisiveEdgeRenderer deductive = new MintoDeductiveEdgeRenderer();

		public Edge CreateEdge(ControllerNode child)
		{
			return new bCisiveEdge(child);
		}

		/// <summary>Draws the edge with the renderer of the parent's edge layout (deductive parents point at themselves).</summary>
		public void PaintEdge(Graphics g, Pen pen, Edge edge)
		{
			bCisiveEdge e = (bCisiveEdge)edge;
			INode parent = e.To.Abstraction;
			bCisiveEdgeRenderer renderer;
			if (Minto.IsMintoDeductive(parent))
				renderer = deductive;
			else if (parent.Flavor.EdgeStyle == null || !renderers.TryGetValue(parent.Flavor.EdgeStyle.Layout, out renderer))
				renderer = renderers[EdgeLayout.Straight];
			renderer.Paint(g, pen, e);
		}

		public IEnumerable<ZoneDrop> CreateDropZones(ControllerNode target, ControllerNode dragged)
		{
			List<ZoneDrop> zones = new List<ZoneDrop>();
			if (target.ChildCount > 0)
			{
				zones.Add(new ZoneDropFirstbCisive(target, dragged, false));
				for (int i = 1; i < target.ChildCount; i++)
					zones.Add(new ZoneDropBetweenbCisive(target, i, dragged, false));
				zones.Add(new ZoneDropLastbCisive(target, dragged, false));
			}
			if (!target.Presentation.IsVisible)
				return zones;
			zones.Add(new ZoneDropInsertLevel(target, dragged.Presentation, NodeOrientation.Unspecified, false));
			if (target.Parent != null && !target.Abstraction.IsAnnotation)
				zones.Add(new ZoneDropInsertParentAboveClump(target, dragged.Presentation, NodeOrientation.Unspecified));
			zones.Add(new ZoneDropOn(target, dragged.Presentation, true, true));
			return zones;
		}
	}
}
