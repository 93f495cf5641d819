/*
 * Groups commands so they act as one: Execute runs the children in insertion order and Undo runs
 * them in reverse, so later children are reversed before earlier ones. Redo is inherited from
 * Command, so it calls this Execute and the children are executed again rather than having their
 * own Redo called. Add refuses null and any command that already contains this composite at any
 * depth, which keeps Execute and Undo from recursing into themselves.
 */
using System;
using System.Collections.Generic;

using DesignByContract;

namespace Ixrorio.Commands
{
	public class CompositeCommand : Command
	{
		private List<ICommand> commands = new List<ICommand>();

		public CompositeCommand()
		{
		}

		public void Add(ICommand cmd)
		{
			DBC.Require(cmd != null);
			DBC.Require(!this.ReferenceToSelfExists(cmd));
			// When CanAdd returns false the command is skipped silently, with no error.
			if (this.CanAdd(cmd))
				this.commands.Add(cmd);
		}

		public bool ReferenceToSelfExists(ICommand cmd)
		{
			// Walks the candidate's children recursively; a non-composite can never contain this
			// composite.
			if (!(cmd is CompositeCommand))
				return false;
			if (cmd == this)
				return true;

			CompositeCommand composite = (CompositeCommand)cmd;
			foreach (ICommand child in composite.commands)
			{
				if (this.ReferenceToSelfExists(child))
					return true;
			}
			return false;
		}

		public virtual bool CanAdd(ICommand cmd)
		{
			return true;
		}

		public override bool CanUndo()
		{
			// One child that cannot be undone makes the whole group non-undoable; an empty
			// composite reports true.
			foreach (ICommand cmd in this.commands)
			{
				if (!cmd.CanUndo())
					return false;
			}
			return true;
		}

		public int Count
		{
			get
			{
				return this.commands.Count;
			}
		}

		public override void Execute()
		{
			foreach (ICommand cmd in this.commands)
				cmd.Execute();
		}

		public ICommand GetCommand(int Index)
		{
			DBC.Require(Index >= 0 && Index < this.commands.Count);
			return this.commands[Index];
		}

		public void Remove(ICommand cmd)
		{
			this.commands.Remove(cmd);
		}

		public override void Undo()
		{
			for (int i = this.commands.Count - 1; i >= 0; i--)
				this.commands[i].Undo();
		}
	}

	public class CompositeCommandText : CompositeCommand
	{
		public CompositeCommandText()
		{
		}
	}
}
