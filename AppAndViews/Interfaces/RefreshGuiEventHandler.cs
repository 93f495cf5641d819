/*
 * Callback delegate that receives a title string and returns nothing.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public delegate void RefreshGuiEventHandler(string title);
}
