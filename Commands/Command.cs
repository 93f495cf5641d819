/*
 * Base for commands: subclasses supply Execute and Undo, while Redo defaults to running Execute
 * again and CanUndo to true.
 */
namespace Ixrorio.Commands
{
	public abstract class Command : ICommand
	{
		public abstract void Execute();
		public abstract void Undo();

		protected Command()
		{
		}

		protected virtual string ClassName
		{
			get
			{
				return this.GetType().Name;
			}
		}

		public virtual void Redo()
		{
			this.Execute();
		}

		public virtual bool CanUndo()
		{
			return true;
		}
	}
}
