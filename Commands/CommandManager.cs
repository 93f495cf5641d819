/*
 * Keeps a list of executed commands with a position that splits it into done commands (before the
 * position) and undone ones (after it). Add runs a command, drops anything past the position,
 * appends it and moves the position to the end; Undo and Redo move the position back or forward,
 * calling each command's Undo or Redo. StartBlock and EndBlock push shared marker commands that
 * nest through a block level counter, so undoing or redoing at one marker walks the whole block as
 * a single step. Suspend flags, a dirty flag, an update event and two block callbacks let callers
 * silence recording and track changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using DesignByContract;

namespace Ixrorio.Commands
{

	/// <summary> Manages a stack of ICommand commands.
	/// Add a command to CommandManager.Instance() to have it Execute().
	/// Undo() and Redo() have levels, which default to 1 (one).
	/// Also controls whether and how commands are 'grouped'.
	/// </summary>
	public class CommandManager
	{
		#region Constructor

		public CommandManager()
		{
		}

		#endregion

		#region Singleton

		/// <summary>
		/// Created on the first call to Instance; objects built with the public constructor keep
		/// their own separate stacks.
		/// </summary>
		protected static CommandManager mgr = null;
		public static CommandManager Instance()
		{
			if (CommandManager.mgr == null)
				CommandManager.mgr = new CommandManager();
			return CommandManager.mgr;
		}

		#endregion

		#region Command List

		private List<ICommand> cmdstack = new List<ICommand>();        // The stack of commands.
		/// <summary>
		/// Equals the number of commands currently done, from 0 to cmdstack.Count; indices at or
		/// above it hold undone commands waiting to be redone.
		/// </summary>
		private int cmdpos = 0;                                         // The current position within the stack.

		public int CommandPosition
		{
			get
			{
				return cmdpos;
			}
		}

		#endregion

		#region Attributes

		/// <summary>
		/// Set by every recorded Add and every command undone or redone; only ForceNonDirty sets it
		/// back to false, ClearCommandList leaves it alone.
		/// </summary>
		private bool isdirty = false;                                   // True if changes have been made.

		public bool IsDirty
		{
			get
			{
				return this.isdirty;
			}
		}

		/// <summary>
		/// Call this after doing something that should return IsDirty to false,
		/// such as a file save.
		/// </summary>
		public void ForceNonDirty()
		{
			isdirty = false;
		}

		/// <summary>
		/// Call this after doing something that should return IsDirty to true,
		/// such as editing a node label text box.
		/// </summary>
		public void MakeDirty()
		{
			isdirty = true;
		}

		#endregion

		#region Methods that operate on the Queue

		#region Add

		/// <summary>
		/// Execute the command cmd and add it to the queue, unless adding
		/// has been suspended.
		/// </summary>
		/// <param name="cmd">The command to add.</param>
		/// <returns>Always true</returns>
		public bool Add(ICommand cmd)
		{
			// While Undo or Redo is stepping through the list, commands they run may not add new
			// ones, since Add would trim the list being walked.
			DBC.Require(!this.Undoing && !this.Redoing, Keys.Invalid_to_Add_To_REdo_Or_UNDO_List);
			// Each command object may appear once; the NoOpCommand exception lets the single
			// shared marker instances be pushed for every block.
			DBC.Require(!this.Contains(cmd) || cmd is NoOpCommand, Keys.Command_already_exists);


			// The command runs even when recording is suspended; suspension only stops it from
			// being stored, marking dirty or raising events.
			cmd.Execute();

			if (!this.suspendAdd) // avoid adding this command if in suspended mode.
			{
				this.MakeDirty();   // Any command added will result in the document being dirty from now.

				bool cannotUndo = false;

				// A command that cannot be undone is still appended, then the whole list is wiped
				// below, so nothing before it stays undoable.
				if (!cmd.CanUndo()) // commands that cannot be undone will clear the command list.
					cannotUndo = true;

				// Adding after some undos discards the redo part: with 5 commands and cmdpos 3,
				// indices 4 and 3 are removed before the append.
				this.TrimSubsequentCommands(); // drops all commands after cmdpos.

				this.cmdstack.Add(cmd);

				// PreCommandBlock is tried before the level rises, so it fires only for an
				// outermost block started at level 0.
				if (cmd is StartBlockMarker)
				{
					this.FirePreCommandBlock(); // current explicit method of chaining command blocks
					this.SetBlockLevel(this.BlockLevel + 1);
				}
				else if (cmd is EndBlockMarker)
				{
					this.SetBlockLevel(this.BlockLevel - 1);
				}

				// The new command becomes the next one to undo, and nothing is left to redo.
				this.cmdpos = this.cmdstack.Count;
				if (cannotUndo)
				{
					// Clearing also resets the block level to 0 and raises the update event
					// itself.
					this.ClearCommandList();
				}
				else
				{
					this.NotifyOfUpdate();
				}

				// Checked after the level change, so it stays silent inside a block and fires
				// after the outermost end marker or after any command added at level 0.
				this.FirePostCommandBlock();
			}

			return true;
		}

		/// <summary>
		/// Given the current command position cmdpos, clean off anything after it.
		/// Bye bye. Ciao.
		/// </summary>
		public void TrimSubsequentCommands()
		{
			// If a user backs up in time, we need to erase the future before we can
			// cover it with new actions.
			for (int i = this.cmdstack.Count - 1; i >= this.cmdpos; i--)
				this.cmdstack.RemoveAt(i);
		}

		#endregion

		#region Contains

		/// <summary>
		/// True if the command exists in the command list, even if it has
		/// been undone and so is not being executed.
		/// </summary>
		/// <param name="cmd">the command to check. If null, will always return false.</param>
		/// <returns></returns>
		public bool Contains(ICommand cmd)
		{
			// It might have been undone, but it is still not available for addition.
			return (cmd == null) ? false : this.cmdstack.Contains(cmd);
		}

		#endregion

		#region CanRedo / CanUndo

		/// <summary>
		/// True, if the current command is before the bottom of the stack. false
		/// if the command is at the top of the stack.
		/// </summary>
		/// <returns></returns>
		public bool CanRedo()
		{
			// False on an empty stack or when nothing has been undone.
			return (this.cmdpos < this.cmdstack.Count);
		}

		/// <summary>
		/// True, if there is at least one command before the current position
		/// that can be undone.
		/// </summary>
		/// <returns></returns>
		public bool CanUndo()
		{
			// Markers count too, so this can be true when only block markers lie before the
			// position.
			return (this.cmdpos > 0);
		}

		#endregion

		/// <summary>
		/// Clears the command list.
		/// Nothing can be undone or redone after this is called.
		/// </summary>
		public void ClearCommandList()
		{
			// Drops done and undone commands and resets nesting, so a block open at this moment is
			// forgotten.
			this.cmdpos = 0;
			this.cmdstack.Clear();
			this.blockLevel = 0;
			this.NotifyOfUpdate();
		}

		#region Lists of what can be redone and undone

		public StringCollection GetRedoList()
		{
			StringCollection lst = new StringCollection();
			lst.Clear();
			// The next command to redo comes first; entries are each command's ToString, block
			// markers included.
			for (int i = this.cmdpos; i <= this.cmdstack.Count - 1; i++)
				lst.Add(this.cmdstack[i].ToString());
			return lst;
		}

		public StringCollection GetUndoList()
		{
			StringCollection lst = new StringCollection();
			lst.Clear();
			// The most recently done command comes first, walking down from cmdpos - 1 to 0.
			for (int i = this.cmdpos - 1; i >= 0; i--)
				lst.Add(this.cmdstack[i].ToString());
			return lst;
		}

		#endregion




		#endregion

		#region Redo and Undo implementations

		#region Redo / RedoMany

		/* These commands are THE call you use to redo commands.*/

		public event EventHandler OnManagerUpdate;

		/// <summary>
		/// Raised once per Add, Undo or Redo call, not once per command stepped over.
		/// </summary>
		public void NotifyOfUpdate()
		{
			if (this.OnManagerUpdate != null)
				this.OnManagerUpdate(this, new EventArgs());        // this fires the update event.    
		}

		public void Redo()
		{
			DBC.Require(!this.IsMidBlock);
			this.Redo(1);           //redos 1 level   
		}

		private bool redoing = false;
		public bool Redoing
		{
			get
			{
				return this.redoing;
			}
		}
		private void SetRedo(bool b)
		{
			this.redoing = b;
		}


		/// <summary>
		/// This is the call (from UI) you make to Redo.
		/// Calls RedoCore for each level requested to, and then fires ONE 
		/// CommandManager evenet at the end.
		/// </summary>
		/// <param name="levels"></param>
		public void Redo(int levels)
		{
			// Refused while any block is open or blocking is suspended, because stepping would
			// move the position through an unfinished block.
			DBC.Require(!this.IsMidBlock);      // can't do this in a block.

			// The Redoing flag makes Add refuse new commands while redone commands run; it is
			// cleared only after the update event fires.
			this.SetRedo(true);

			// Each RedoCore call is one step, a whole block counting as one; steps past the end of
			// the stack do nothing, and levels of 0 or less only fire the update event.
			for (int i = 1; i <= levels; i++)
				this.RedoCore();

			this.NotifyOfUpdate();   // we always fire the update event as undo/redo 
			// may have different properties.
			this.SetRedo(false);
		}

		/// <summary>
		/// This function redoes one of the commands found in the redo list.
		/// Observes command blocks.
		/// </summary>
		private void RedoCore()
		{
			if (this.CanRedo())
			{
				// Moving the position first makes cmdstack[cmdpos - 1] the command being redone,
				// and nested calls from RedoStartBlock continue from there.
				this.cmdpos++;

				if (this.cmdstack[cmdpos - 1] is StartBlockMarker)
				{
					// if we find a block, redo everything to the matching endblock
					this.RedoStartBlock();
				}
				else if (this.cmdstack[cmdpos - 1] is EndBlockMarker)
				{
					// if we find an endblock, set blocklevel to the matching level
					this.SetBlockLevel(this.BlockLevel - 1);
				}
				else
				{
					// Only plain commands are run; markers just move the block level.
					this.cmdstack[cmdpos - 1].Redo();
					this.MakeDirty();
				}
			}
		}

		/// <summary>
		/// we must know there is a command block to do this.
		/// redoes any block command, then Redos commands until the matching
		/// EndBlockMarker is found (and redone)
		/// </summary>
		private void RedoStartBlock()
		{
			DBC.Require(this.cmdstack[cmdpos - 1] is StartBlockMarker);

			// Level before entering the block; redoing continues until the matching end marker
			// lowers the level back to it, inner start markers raising and lowering it in pairs.
			// Example: at level 0, [S, A, S, B, E, E] goes to 1, 2, 1, 0, redoing A and B in one
			// step.
			int bl = this.BlockLevel;

			this.SetBlockLevel(this.BlockLevel + 1);

			// CanRedo stops the loop at the end of the stack.
			while (this.BlockLevel > bl && this.CanRedo())      // bail if we get to the end of the list
				this.RedoCore();
		}

		#endregion

		#region Undo / UndoMany

		/* These commands are the call you use to undo commands.*/
		private bool undoing = false;
		public bool Undoing
		{
			get
			{
				return this.undoing;
			}
		}
		private void SetUndo(bool b)
		{
			this.undoing = b;
		}

		/// <summary>
		/// Undo is this is the call (from UI) you make to Undo.
		/// </summary>
		public void Undo()
		{
			DBC.Require(!this.IsMidBlock);
			this.Undo(1);   //undoes 1 level
		}

		public void Undo(int UndoLevels)
		{
			DBC.Require(!this.IsMidBlock);      // can't do this in a block.

			// While Undoing is set, Add rejects commands, so command Undo methods cannot record
			// new commands.
			this.SetUndo(true);
			// One step per level, a whole block counting as one; once cmdpos reaches 0 further
			// steps do nothing.
			for (int i = 1; i <= UndoLevels; i++)
				this.UndoCore();
			this.NotifyOfUpdate();   // we always fire the update event as undo/redo 
			// may have different properties.
			this.SetUndo(false);
		}

		/// <summary>
		/// This function undoes one of the commands found in the undo list.
		/// Observes command blocks.
		/// </summary>
		private void UndoCore()
		{
			if (this.cmdpos > 0)
			{
				// Fetched before the decrement, so cur is the last done command, cmdstack[cmdpos -
				// 1].
				ICommand cur = this.GetCurrentIfExists();
				this.cmdpos--;

				if (cur is EndBlockMarker)
				{
					// if we find an end, undo everything to the matching Start.
					this.UndoBlock();
				}
				else if (cur is StartBlockMarker)
				{
					// Reached while UndoBlock runs; the matching start marker lowers the level and
					// ends that block's loop.
					this.SetBlockLevel(this.BlockLevel - 1);
				}
				else
				{
					// Plain commands are undone one by one; markers themselves only change the
					// level.
					cur.Undo();
					this.MakeDirty();
				}
			}
		}

		/// <summary>
		/// When we encounter an end block we back up until hitting the beginning and undo everything.
		/// Basically I'm recording that by incrementing the block level temporarily, then undoing until
		/// the block level drops back.
		/// </summary>
		private void UndoBlock()
		{
			// Example: with [A, S, B, C, E] at cmdpos 5 and level 0, the end marker raises the
			// level to 1, C and B are undone, and S drops it to 0, ending the loop with cmdpos 1
			// and A still done.
			int bl = this.BlockLevel;

			// then increment it.
			this.SetBlockLevel(this.BlockLevel + 1);

			// now that we're confused, become less so by undoing until we run into a block command.
			while (this.BlockLevel > bl)
			{
				// An inner end marker recurses into its own UndoBlock, so nested blocks unwind
				// fully inside the outer step.
				this.UndoCore();
			}
		}

		private ICommand GetCurrentIfExists()
		{
			// Null when nothing is done; UndoCore only calls it with cmdpos above 0.
			ICommand rv = null;
			if (this.cmdpos > 0)
				rv = this.cmdstack[this.cmdpos - 1];
			return rv;
		}

		#endregion

		/// <summary>
		/// Retrun a list of sensible undo commands for displaying
		/// </summary>
		/// <returns></returns>
		public StringCollection DumpStack()
		{
			// Same list as GetUndoList: newest first, markers included.
			return this.GetUndoList();
		}

		public ICommand[] GetCommandStack()
		{
			// A new array each call holding only done commands, oldest first; undone ones past
			// cmdpos are left out.
			ICommand[] rv = new ICommand[this.cmdpos];
			for (int i = 0; i < this.cmdpos; i++)
			{
				rv[i] = this.cmdstack[i];
			}
			return rv;
		}

		#endregion

		#region Methods for Command Blocking

		/* Commands can be blocked in the user interface for certain reasons. Example:
		 * many node moves may occur from auto-layout. We block so that these
		 * can be undone one time. 
		 */

		/// <summary>
		/// How many discrete undos exist in the system?
		/// Blocks don't count as an undo unto themselves.
		/// </summary>
		public int CountUndos
		{
			get
			{
				// Refused during an open or suspended block, when the count would cut through a
				// block.
				DBC.Require(!this.IsMidBlock);      // can't do this in a block.

				int counter = 0;
				// Tracks nesting locally, so counting never changes the real block level.
				int levelCount = 0;         // this is block level stuff again
											// manipualtes levelcount so it works independently of the
											// global blocklevel. 

				for (int i = 0; i < this.cmdpos; i++)
				{
					ICommand c = this.cmdstack[i];

					if (c is StartBlockMarker)
						levelCount++;
					else if (c is EndBlockMarker)
						levelCount--;

					// A command counts only when nesting is back at 0: a plain command at top
					// level, or the end marker closing an outermost block. Example: [A, S, B, C,
					// E] counts A and E, giving 2.
					if (levelCount == 0) counter++;
				}
				return counter;
			}
		}

		/// <summary>
		/// Once this call has been made, no undos will happen until 
		/// EndBlock is called. // now we have blocklevels we can nest them.
		/// </summary>
		public void StartBlock()
		{
			// EndBlock also skips while suspended, so a StartBlock and EndBlock pair made under
			// the same suspension adds nothing.
			if (!this.suspendBlockAndDirty)
				this.Add(CommandManager.beginBlockCommand);
		}

		/// <summary>
		/// Ends a block; used along side StartBlock
		/// </summary>
		public void EndBlock()
		{
			if (!this.suspendBlockAndDirty)
			{
				// Outside suspension this means the level is above 0, so every end marker has an
				// open start marker before it.
				DBC.Require(this.IsMidBlock);       // you can't end a block when you aren't in oen.

				// Adding the end marker lowers the level and may fire PostCommandBlock.
				this.Add(CommandManager.endBlockCommand);

				/* If the start block directly precedes this end block, the block
				 * is empty and redundant; trim it off so we save memory.
				 */

				if (this.cmdstack[this.cmdpos - 2] == CommandManager.beginBlockCommand)
				{
					// Empty block: the start marker sits just before the end marker. Example: [A]
					// becomes [A, S, E] with cmdpos 3; cmdstack[1] is the start marker, so cmdpos
					// drops to 1 and the trim leaves [A].
					this.cmdpos -= 2;
					this.TrimSubsequentCommands();
					// The end marker's Add raised its events on the untrimmed list; the listeners
					// hear of the trim as well.
					this.NotifyOfUpdate();

				}
			}
		}


		/// <summary>
		/// Count of open blocks; Add, RedoCore, UndoCore and ClearCommandList change it as markers
		/// are passed or the list is wiped.
		/// </summary>
		private int blockLevel;     // instead of redoing n undoing one by one, we can keep track of
									// this level.

		/// <summary>
		/// The nesting level of blocks; also =number of openblocks in stack
		/// </summary>
		public int BlockLevel
		{
			get
			{
				return this.blockLevel;
			}
		}

		/// <summary>
		/// standard property setter in some sense.
		/// </summary>
		/// <param name="level">the new blocklevel</param>
		private void SetBlockLevel(int level)
		{
			// A negative level would mean an end marker with no matching start; the contract
			// rejects it.
			DBC.Require(level >= 0);
			this.blockLevel = level;
		}

		/// <summary>
		/// Returns True if a block is in progress (or more than one active.)
		/// 
		/// </summary>
		public bool IsMidBlock
		{
			get
			{
				// if our block level is more than 0, wer're in at least one block.
				// plus blocking counts as active while it is suspended with SuspendBlock() or SuspendAdd().
				return (this.BlockLevel > 0) || this.suspendBlockAndDirty;
			}
		}

		/// <summary>
		/// Fires PreCommandBlock when an outermost command block is started.
		/// </summary>
		private void FirePreCommandBlock()
		{
			// The handler takes no arguments and is skipped while blocking is suspended.
			if (this.PreCommandBlock != null && !this.IsMidBlock)
				this.PreCommandBlock();
		}

		/// <summary>
		/// Fires PostCommandBlock after a command was added outside of any block.
		/// </summary>
		private void FirePostCommandBlock()
		{
			// Skipped inside a block and while blocking is suspended, so suspended work never
			// triggers it.
			if (this.PostCommandBlock != null && !this.IsMidBlock)
				this.PostCommandBlock();
		}

		/// <summary>
		/// Call this before doing a lot of work that shouldn't be
		/// added to the undo list; but do not use in situations when
		/// you will be calling Undo while suspended.
		/// </summary>
		public void SuspendAdd()
		{
			// Also sets suspendBlockAndDirty, so StartBlock and EndBlock do nothing and IsMidBlock
			// stays true, refusing Undo, Redo and CountUndos until ResumeAdd.
			this.suspendAdd = true;
			this.suspendBlockAndDirty = true;
		}

		/// <summary>
		/// Call this after a SuspendAdd().
		/// </summary>
		public void ResumeAdd()
		{
			// Clears both flags, ending a SuspendBlock made earlier as well.
			this.suspendAdd = false;
			this.suspendBlockAndDirty = false;
		}
		/// <summary>
		/// Call this before doing a lot of work that shouldn't be
		/// added to the undo list, and don't even want to bother setting up the block flag.
		/// </summary>
		public void SuspendBlock()
		{
			// Only block markers are skipped; ordinary commands are still recorded and mark the
			// document dirty, while block callbacks stay silent.
			this.suspendBlockAndDirty = true;
		}

		/// <summary>
		/// Call this after a suspendblock().
		/// </summary>
		public void ResumeBlock()
		{
			this.suspendBlockAndDirty = false;
		}

		#endregion

		#region Delegates

		/// <summary>
		/// Invoked when an outermost command block is started.
		/// </summary>
		public OnAddFirstStartBlockEventHandler PreCommandBlock;
		
		/// <summary>
		/// Invoked after a command has been added outside of any block.
		/// </summary>
		public OnAddFinalEndBlockEventHandler PostCommandBlock;
		#endregion

		#region Command Filters

		/// <summary>
		/// Set by SuspendAdd and SuspendBlock; makes StartBlock and EndBlock skip their markers and
		/// makes IsMidBlock true.
		/// </summary>
		bool suspendBlockAndDirty = false;
		/// <summary>
		/// Set only by SuspendAdd; Add still executes commands but neither stores them nor raises
		/// events.
		/// </summary>
		bool suspendAdd = false;
		/// <summary>
		/// One marker instance of each kind is shared by every block and every manager; EndBlock
		/// finds empty blocks by comparing against this exact instance.
		/// </summary>
		private static ICommand beginBlockCommand = new StartBlockMarker();
		private static ICommand endBlockCommand = new EndBlockMarker();

		#endregion
	}


	/// <summary>
	/// Handlers take no arguments; the manager calls them at an outermost block start and after
	/// top-level adds.
	/// </summary>
	public delegate void OnAddFirstStartBlockEventHandler();
	public delegate void OnAddFinalEndBlockEventHandler();

}
