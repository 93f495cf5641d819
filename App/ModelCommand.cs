using System;
using Ixrorio.Commands;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// An undoable change of the model, given as what to do and how to take it back. Redo does
    /// it again.
    /// </summary>
    public class ModelCommand : Command
    {
        private readonly string name;
        private readonly Action execute;
        private readonly Action undo;

        public ModelCommand(string name, Action execute, Action undo)
        {
            DBC.Require(execute != null && undo != null);
            this.name = name;
            this.execute = execute;
            this.undo = undo;
        }

        public override void Execute()
        {
            execute();
        }

        public override void Undo()
        {
            undo();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
