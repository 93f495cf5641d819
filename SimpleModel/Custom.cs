/*
 * The flavor of an ordinary box. Its name is the custom type a template gave it, if any.
 */
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class Custom : Flavor
    {
        public Custom(INode node, IBoxStyle boxStyle, IEdgeStyle edgeStyle)
            : base(node)
        {
            BoxStyle = boxStyle;
            EdgeStyle = edgeStyle;
        }

        public override string Name
        {
            get { return node.CustomType != string.Empty ? node.CustomType : "Box"; }
        }

        public override NodeFlavor AsEnum
        {
            get { return NodeFlavor.Custom; }
        }
    }
}
