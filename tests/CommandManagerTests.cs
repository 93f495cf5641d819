using System;
using System.Collections.Generic;
using DesignByContract;
using Ixrorio.Commands;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>A command that appends to a shared log, so tests see the order of calls.</summary>
	class LogCommand : Command
	{
		readonly List<string> log;
		readonly string name;
		readonly bool undoable;

		public LogCommand(List<string> log, string name, bool undoable = true)
		{
			this.log = log;
			this.name = name;
			this.undoable = undoable;
		}

		public override void Execute() { log.Add("do " + name); }
		public override void Undo() { log.Add("undo " + name); }
		public override bool CanUndo() { return undoable; }
	}

	public class CommandManagerTests
	{
		readonly List<string> log = new List<string>();
		readonly CommandManager mgr = new CommandManager();

		LogCommand Cmd(string name) { return new LogCommand(log, name); }

		[Fact]
		public void AddExecutesAndRecords_UndoRedoStepThroughHistory()
		{
			mgr.Add(Cmd("a"));
			mgr.Add(Cmd("b"));
			mgr.Add(Cmd("c"));
			Assert.Equal(new[] { "do a", "do b", "do c" }, log);
			Assert.Equal(3, mgr.CountUndos);

			mgr.Undo();
			Assert.Equal("undo c", log[log.Count - 1]);
			mgr.Undo(2);
			Assert.Equal(new[] { "undo c", "undo b", "undo a" }, log.GetRange(3, 3));
			Assert.False(mgr.CanUndo());
			Assert.True(mgr.CanRedo());

			mgr.Redo(2);
			Assert.Equal(new[] { "do a", "do b" }, log.GetRange(6, 2));
			Assert.Equal(2, mgr.CommandPosition);

			// A new command after undoing drops what could have been redone.
			mgr.Add(Cmd("d"));
			Assert.False(mgr.CanRedo());
			Assert.Equal(3, mgr.GetCommandStack().Length);
		}

		[Fact]
		public void BlockIsUndoneAndRedoneAsOneStep()
		{
			mgr.Add(Cmd("a"));
			mgr.StartBlock();
			mgr.Add(Cmd("b"));
			mgr.StartBlock();
			mgr.Add(Cmd("c"));
			mgr.EndBlock();
			mgr.EndBlock();
			Assert.Equal(0, mgr.BlockLevel);
			Assert.Equal(2, mgr.CountUndos);

			log.Clear();
			mgr.Undo();
			Assert.Equal(new[] { "undo c", "undo b" }, log);
			Assert.Equal(1, mgr.CommandPosition);

			log.Clear();
			mgr.Redo();
			Assert.Equal(new[] { "do b", "do c" }, log);
			Assert.False(mgr.CanRedo());
		}

		[Fact]
		public void EmptyBlockIsTrimmed()
		{
			mgr.Add(Cmd("a"));
			int blocks = 0, stackSeen = 0;
			mgr.PostCommandBlock += () => blocks++;
			mgr.OnManagerUpdate += (s, e) => stackSeen = mgr.GetCommandStack().Length;
			mgr.StartBlock();
			mgr.EndBlock();
			Assert.Single(mgr.GetCommandStack());
			Assert.False(mgr.IsMidBlock);
			// The block's callback runs once, and the last update shows the trimmed history.
			Assert.Equal(1, blocks);
			Assert.Equal(1, stackSeen);
		}

		[Fact]
		public void NonUndoableCommandClearsHistory()
		{
			mgr.Add(Cmd("a"));
			mgr.Add(new LogCommand(log, "x", false));
			Assert.Equal("do x", log[1]);
			Assert.False(mgr.CanUndo());
			Assert.Empty(mgr.GetCommandStack());
		}

		[Fact]
		public void DirtyFlagFollowsAddsUndosAndSaves()
		{
			Assert.False(mgr.IsDirty);
			mgr.Add(Cmd("a"));
			Assert.True(mgr.IsDirty);
			mgr.ForceNonDirty();
			mgr.Undo();
			Assert.True(mgr.IsDirty);
		}

		[Fact]
		public void SuspendAddExecutesWithoutRecording_SuspendBlockRecordsWithoutMarkers()
		{
			mgr.SuspendAdd();
			mgr.StartBlock();
			mgr.Add(Cmd("a"));
			mgr.EndBlock();
			Assert.Equal(new[] { "do a" }, log);
			Assert.True(mgr.IsMidBlock);
			Assert.Throws<ContractException>(() => mgr.Undo());
			mgr.ResumeAdd();
			Assert.False(mgr.CanUndo());
			Assert.False(mgr.IsDirty);

			mgr.SuspendBlock();
			mgr.StartBlock();
			mgr.Add(Cmd("b"));
			mgr.EndBlock();
			mgr.ResumeBlock();
			Assert.Single(mgr.GetCommandStack());
			Assert.True(mgr.IsDirty);
		}

		class AddingUndo : Command
		{
			readonly CommandManager mgr;
			public AddingUndo(CommandManager mgr) { this.mgr = mgr; }
			public override void Execute() { }
			public override void Undo() { mgr.Add(new NothingCommand()); }
		}

		class NothingCommand : Command
		{
			public override void Execute() { }
			public override void Undo() { }
		}

		[Fact]
		public void ContractsRefuseAddWhileUndoingAndTheSameCommandTwice()
		{
			var a = Cmd("a");
			mgr.Add(a);
			Assert.Throws<ContractException>(() => mgr.Add(a));

			mgr.Add(new AddingUndo(mgr));
			Assert.Throws<ContractException>(() => mgr.Undo());
			Assert.Throws<ContractException>(() => mgr.EndBlock());
		}

		[Fact]
		public void CompositeExecutesInOrderUndoesInReverse_AndRefusesItself()
		{
			var outer = new CompositeCommand();
			var inner = new CompositeCommand();
			inner.Add(Cmd("b"));
			outer.Add(Cmd("a"));
			outer.Add(inner);
			outer.Add(Cmd("c"));

			mgr.Add(outer);
			mgr.Undo();
			Assert.Equal(new[] { "do a", "do b", "do c", "undo c", "undo b", "undo a" }, log);

			Assert.Throws<ContractException>(() => inner.Add(outer));
			Assert.Throws<ContractException>(() => outer.Add(outer));
			Assert.Throws<ContractException>(() => outer.Add(null));
		}
	}
}
