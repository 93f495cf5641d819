namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// What every view can do: redraw itself.
    /// </summary>
    public interface IBasicView
    {
        void Refresh();
    }

    /// <summary>
    /// A view that follows the map view (text outline, essay).
    /// </summary>
    public interface IAlliedView
    {
    }

    /// <summary>
    /// A control that shows a view.
    /// </summary>
    public class ViewControl : System.Windows.Forms.UserControl
    {
    }

    /// <summary>
    /// Which way a box is moved next to another.
    /// </summary>
    public enum Displacement
    {
        DOWNWARDS
    }
}
