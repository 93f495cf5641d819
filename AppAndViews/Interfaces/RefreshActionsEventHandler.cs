/*
 * Callback delegate that takes no arguments and returns nothing.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public delegate void RefreshActionsEventHandler();
}
