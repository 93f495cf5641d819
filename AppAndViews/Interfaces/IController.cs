using Ixrorio.AppAndViews.Interfaces;
using System.Windows.Forms;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Summary description for Controller.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// The view that this controller controls
        /// </summary>
        IView View { get; }

        /// <summary>
        /// KeyDown
        /// </summary>
        void KeyDown(object sender, KeyEventArgs e);
        /// <summary>
        /// KeyPress
        /// </summary>
        void KeyPress(object sender, KeyPressEventArgs e);
        /// <summary>
        /// KeyUp
        /// </summary>
        void KeyUp(object sender, KeyEventArgs e);
        void Connect();
        void Disconnect();

        /// <summary>
        /// Fully re-evaluates the internal control to align to the node and abstraction participating
        /// in this pac.
        /// </summary>
        void Refresh();
    }
}
