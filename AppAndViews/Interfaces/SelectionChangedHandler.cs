/*
 * Callback delegate with no arguments, so handlers receive no selection details.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public delegate void SelectionChangedHandler();
}
