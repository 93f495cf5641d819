/*
 * Extends a command so the item it created can be read back once it has run.
 */
using Ixrorio.Commands;

namespace Ixrorio.SimpleModel.Interfaces
{
    public interface ICommandWithItem<T> : ICommand
    {
        T LastItemCreated { get; }
    }
}
