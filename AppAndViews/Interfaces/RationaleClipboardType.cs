/*
 * Three-member enumeration with default values: Note 0, Node 1, Branch 2.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public enum RationaleClipboardType
	{
		Note,
		Node,
		Branch
	}
}
