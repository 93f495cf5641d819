/*
 * Base for commands whose Execute and Undo do nothing, like block markers.
 */
namespace Ixrorio.Commands
{
	abstract class NoOpCommand : Command
	{
		protected NoOpCommand()
        {
        }

		public override void Execute()
		{
		}

		public override void Undo()
		{
		}
	}
}
