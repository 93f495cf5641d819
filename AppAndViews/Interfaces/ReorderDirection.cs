/*
 * Four directions plus None, with explicit values from 0 to 4.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public enum ReorderDirection
	{
		Left  = 0,
		Right = 1,
		Up    = 2,
		Down  = 3,
		None  = 4
	}
}
