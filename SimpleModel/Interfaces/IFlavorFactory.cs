/*
 * Builds the flavor object for a given node and node kind.
 */
namespace Ixrorio.SimpleModel.Interfaces
{
    public interface IFlavorFactory
    {
        IFlavor Create(INode node, NodeFlavor flavor);
    }
}
