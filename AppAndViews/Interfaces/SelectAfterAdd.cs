/*
 * Three-member enumeration with default values: Yes 0, No 1, INEDIT 2.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public enum SelectAfterAdd
	{
		Yes,
		No,
		INEDIT
	}
}
