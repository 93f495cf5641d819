namespace Ixrorio.bCisive.Gui
{
	/// <summary>
	/// Indicating whether style changes should apply to a box or to a branch
	/// (ie a box and all its children).
	/// </summary>
	public enum ApplyTo { Box, Branch }
}
