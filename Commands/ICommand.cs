/*
 * Contract the manager calls: run, reverse, reapply, and report whether reversal is possible.
 */
namespace Ixrorio.Commands
{
	public interface ICommand
	{
		void Execute();
		void Undo();
		void Redo();

		bool CanUndo();
	}

}
