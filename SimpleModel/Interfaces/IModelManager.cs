/*
 * Layers the model manager contracts. IModelManager<T> gives lookup by index or name, command
 * execution with Undo and Redo, and create and delete commands, while its Internal property
 * exposes direct Add, Remove and name generation. IModelManagerNode adds tree traversal and root
 * queries for node types, and IModelManagerProCon fixes T to INode and adds creating, rating and
 * morphing by flavor.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Ixrorio.Commands;

namespace Ixrorio.SimpleModel.Interfaces
{
    /// <summary>
    /// Reached through IModelManager&lt;T&gt;.Internal rather than sitting on the base contract.
    /// </summary>
    public interface IModelManagerInternal<T> : IModelManager<T>
    {
        void Add(T item);
        void Remove(T item);
        string GetNewName();
    }

    public interface IModelManagerNode<T> : IModelManager<T> where T : INode
    {
        int NodesToTraverseCount { get; }

        T GetNextForBreadthFirst(T currNode);
        T GetPreviousForBreadthFirst(T currNode);

        StringCollection GetCommandManagerDump();
        StringCollection GetCommandManagerMacro();

        T[] GetRootNodes();
        IEnumerable<T> Nodes { get;}
        IEnumerable<T> FindAll(Predicate<T> condition);
        IEnumerable<T> RootNodes { get; }
        int RootCount { get; }

        void Rename(string oldName, string newName);
        void RebuildNodeTraversal();
    }

    public interface IModelManagerProCon : IModelManagerNode<INode>, IModelManager<INode>
    {
        INode Create(NodeFlavor type);
        void SetEvaluation(INode node, Rating value);
        void Morph(INode node, NodeFlavor type);
        IFlavorFactory FlavorFactory { get; set; }
    }

    public interface IModelManager<T>
    {
        void Clear();
        int Count { get; }
        bool Contains(T item);
        bool ContainsName(string name);
        T this[int index] { get; }
        T this[string key] { get;}

        IEnumerator<T> GetEnumerator();

        void Execute(ICommand cmd);

        void Redo();
        void Undo();

        IModelManagerInternal<T> Internal { get; }

        /// <summary>
        /// GetCommandCreateItem returns a command whose LastItemCreated yields the item that
        /// command made.
        /// </summary>
        T CreateNewItem();
        ICommandWithItem<T> GetCommandCreateItem();
        ICommand GetCommandDeleteItem(T item);

    }
}
