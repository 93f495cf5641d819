/*
 * Declares a register of items of type T keyed by string, with lookup, a count and key
 * enumeration.
 */
using System.Collections.Generic;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IRegister<T>
    {
        void Add(string key, T item);
        T Get(string key);
        int Count { get; }
        System.Collections.IEnumerable Keys { get; }
    }
}
