/*
 * Subclasses Custom, passing construction straight to the base and overriding only the name, kind
 * and traversal properties with constant values.
 */
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
	public class MapNode : Custom
	{
		public MapNode(INode node, IBoxStyle boxStyle, IEdgeStyle edgeStyle)
		: base(node, boxStyle, edgeStyle)
		{
		}

		public override string Name { get { return ""; } }

		public override NodeFlavor AsEnum { get { return NodeFlavor.Custom; } }

		public override bool IncludeInTraversal { get { return false; } }
	}
}
