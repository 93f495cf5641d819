/*
 * Four distinct levels with default values Workspace 0, Map 1, Branch 2 and Box 3, plus two
 * aliases.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public enum Specificity
	{
		Workspace,
		Map,
		Branch,
		Box,
		/// <summary>
		/// Node is an alias of Branch (both 2), so the two compare equal, and MapRoot likewise
		/// equals Map (1).
		/// </summary>
		Node = Branch,
		MapRoot = Map
	}
}
