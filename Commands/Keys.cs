/*
 * Messages of the command manager's contracts.
 */
namespace Ixrorio.Commands
{
	public static class Keys
	{
		public static string Invalid_to_Add_To_REdo_Or_UNDO_List = "A command can't be added while commands are being undone or redone.";
		public static string Command_already_exists = "The command is already in the command list.";
	}
}
