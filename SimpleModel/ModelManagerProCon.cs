/*
 * Keeps every node of a document: registers nodes under unique names, hands out new names,
 * creates nodes with the flavors of its flavor factory, lists the roots, and answers the
 * breadth-first next/previous box through a NodeTraversal that is rebuilt when the tree changes.
 * Commands run through its command manager, so they can be undone.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Ixrorio.Commands;
using Ixrorio.SimpleModel.Commands;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.SimpleModel
{
    public class ModelManagerProCon : IModelManagerProCon, IModelManagerInternal<INode>
    {
        private readonly List<INode> nodes = new List<INode>();
        private readonly Dictionary<string, INode> names = new Dictionary<string, INode>();
        private readonly NodeTraversal traversal = new NodeTraversal();
        private IFlavorFactory flavorFactory;
        private CommandManager commandManager;
        private int lastName;

        public ModelManagerProCon(IFlavorFactory flavorFactory)
            : this(flavorFactory, new CommandManager())
        {
        }

        public ModelManagerProCon(IFlavorFactory flavorFactory, CommandManager commandManager)
        {
            DBC.Require(flavorFactory != null);
            DBC.Require(commandManager != null);
            this.flavorFactory = flavorFactory;
            this.commandManager = commandManager;
        }

        public CommandManager CommandManager
        {
            get { return commandManager; }
        }

        #region IModelManagerProCon

        public IFlavorFactory FlavorFactory
        {
            get { return flavorFactory; }
            set
            {
                DBC.Require(value != null);
                flavorFactory = value;
            }
        }

        public INode Create(NodeFlavor type)
        {
            return new Node(this, type);
        }

        public void SetEvaluation(INode node, Rating value)
        {
            DBC.Require(Contains(node));
            node.Flavor.Rating = value;
        }

        public void Morph(INode node, NodeFlavor type)
        {
            DBC.Require(Contains(node));
            node.Morph(type);
        }

        #endregion

        #region IModelManager

        public void Clear()
        {
            nodes.Clear();
            names.Clear();
            traversal.Rebuild();
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public bool Contains(INode item)
        {
            return item != null && nodes.Contains(item);
        }

        public bool ContainsName(string name)
        {
            return name != null && names.ContainsKey(name);
        }

        public INode this[int index]
        {
            get { return nodes[index]; }
        }

        public INode this[string key]
        {
            get
            {
                INode result;
                names.TryGetValue(key, out result);
                return result;
            }
        }

        public IEnumerator<INode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        public void Execute(ICommand cmd)
        {
            commandManager.Add(cmd);
        }

        public void Redo()
        {
            commandManager.Redo();
        }

        public void Undo()
        {
            commandManager.Undo();
        }

        public IModelManagerInternal<INode> Internal
        {
            get { return this; }
        }

        public INode CreateNewItem()
        {
            return Create(NodeFlavor.Custom);
        }

        public ICommandWithItem<INode> GetCommandCreateItem()
        {
            return new NodeCommand(this, null);
        }

        public ICommand GetCommandDeleteItem(INode item)
        {
            DBC.Require(Contains(item));
            return new NodeCommand(this, item);
        }

        #endregion

        #region IModelManagerInternal

        void IModelManagerInternal<INode>.Add(INode item)
        {
            DBC.Require(item != null && !ContainsName(item.Name), "Node names must be unique.");
            nodes.Add(item);
            names.Add(item.Name, item);
            traversal.Rebuild();
        }

        void IModelManagerInternal<INode>.Remove(INode item)
        {
            if (nodes.Remove(item))
                names.Remove(item.Name);
            traversal.Rebuild();
        }

        public string GetNewName()
        {
            string name;
            do
            {
                name = "n" + (++lastName);
            }
            while (ContainsName(name));
            return name;
        }

        #endregion

        #region IModelManagerNode

        public int NodesToTraverseCount
        {
            get { return traversal.Count; }
        }

        public INode GetNextForBreadthFirst(INode currNode)
        {
            return traversal.To(currNode);
        }

        public INode GetPreviousForBreadthFirst(INode currNode)
        {
            return traversal.From(currNode);
        }

        public StringCollection GetCommandManagerDump()
        {
            return commandManager.DumpStack();
        }

        /// <summary>The scripts of the done commands that have one, oldest first.</summary>
        public StringCollection GetCommandManagerMacro()
        {
            StringCollection result = new StringCollection();
            foreach (ICommand cmd in commandManager.GetCommandStack())
            {
                IScriptable scriptable = cmd as IScriptable;
                if (scriptable != null)
                    result.Add(scriptable.Script);
            }
            return result;
        }

        public INode[] GetRootNodes()
        {
            return nodes.FindAll(delegate(INode n) { return n.IsRoot; }).ToArray();
        }

        public IEnumerable<INode> Nodes
        {
            get { return nodes; }
        }

        public IEnumerable<INode> FindAll(Predicate<INode> condition)
        {
            return nodes.FindAll(condition);
        }

        public IEnumerable<INode> RootNodes
        {
            get { return GetRootNodes(); }
        }

        public int RootCount
        {
            get { return GetRootNodes().Length; }
        }

        public void Rename(string oldName, string newName)
        {
            DBC.Require(oldName == newName || !ContainsName(newName), "Node names must be unique.");
            INode node;
            if (oldName != null && names.TryGetValue(oldName, out node))
            {
                names.Remove(oldName);
                names.Add(newName, node);
            }
        }

        public void RebuildNodeTraversal()
        {
            traversal.Rebuild();
        }

        #endregion

        /// <summary>
        /// Creates a node (item null) or deletes one; undo takes the node out of the model or
        /// puts it back under its old parent.
        /// </summary>
        private class NodeCommand : Command, ICommandWithItem<INode>
        {
            private readonly ModelManagerProCon manager;
            private readonly bool create;
            private INode item;
            private INode oldParent;
            private int oldIndex;
            private bool wasAnnotation;

            public NodeCommand(ModelManagerProCon manager, INode item)
            {
                this.manager = manager;
                this.item = item;
                create = item == null;
            }

            public INode LastItemCreated
            {
                get { return create ? item : null; }
            }

            public override void Execute()
            {
                if (create)
                {
                    if (item == null)
                        item = manager.CreateNewItem();
                    else
                        item.ModelManager = manager;
                }
                else
                    Remove();
            }

            public override void Undo()
            {
                if (create)
                    Remove();
                else
                {
                    item.ModelManager = manager;
                    if (wasAnnotation)
                        item.Annotate(oldParent);
                    else if (oldParent != null)
                        oldParent.AttachChild(oldIndex, item);
                }
            }

            private void Remove()
            {
                oldParent = item.Parent;
                wasAnnotation = item.IsAnnotation;
                oldIndex = oldParent == null || wasAnnotation ? 0 : item.MyIndex;
                item.DetachFromParent();
                item.ModelManager = null;
            }
        }
    }
}
