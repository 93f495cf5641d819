/*
 * Declares an action with an image that can be checked against an INode and then executed on it.
 */
using System.Windows.Forms;
using System.Drawing;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IRepeatable
    {
        bool AppliesTo(INode node);
        void Execute(INode node);

        Image Image { get; }
    }
}
