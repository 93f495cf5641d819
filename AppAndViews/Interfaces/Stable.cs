/*
 * Four-member enumeration with default values from MapNode 0 to Panel 3.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public enum Stable
	{
		MapNode,
		EffectiveRoot,
		Selection,
		Panel
	}
}
