using System;
using System.Collections.Generic;
using System.Drawing;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// The changes of the tree: creating, attaching, detaching, reordering, deleting and
    /// changing boxes. Each is one undoable command.
    /// </summary>
    public partial class MasterApp
    {
        #region Creating

        /// <summary>Creates a node in a command; place puts it into the tree, unplace takes it out.</summary>
        private INode CreateNode(NodeFlavor flavor, Action<INode> place, Action<INode> unplace)
        {
            INode node = null;
            Do("Create " + flavor, delegate
            {
                if (node == null)
                    node = model.Create(flavor);
                else
                    node.ModelManager = model;
                place(node);
            }, delegate
            {
                unplace(node);
                node.ModelManager = null;
            });
            return node;
        }

        public INode CreateRootNode(NodeFlavor flavor, bool atDefaultLocation)
        {
            INode node = CreateNode(flavor, delegate { }, delegate { });
            if (currentView != null)
                currentView.Add(node, SelectAfterAdd.No, atDefaultLocation);
            return node;
        }

        /// <summary>A new box of the given flavor in a map of its own (a note stands alone), selected.</summary>
        public INode Create(NodeFlavor flavor, bool atDefaultLocation)
        {
            INode node;
            if (flavor == NodeFlavor.Note)
                node = CreateNode(flavor, delegate { }, delegate { });
            else
            {
                StartBlock();
                INode map = CreateNode(NodeFlavor.MapNode, delegate { }, delegate { });
                node = CreateChild(map, flavor);
                EndBlock();
            }
            if (currentView != null)
                currentView.Add(node, SelectAfterAdd.Yes, atDefaultLocation);
            return node;
        }

        public INode CreateChild(INode parent, NodeFlavor flavor)
        {
            DBC.Require(parent != null);
            return CreateChild(parent, flavor, parent.ChildCount);
        }

        public INode CreateChild(INode parent, NodeFlavor flavor, int index)
        {
            DBC.Require(parent != null && index >= 0 && index <= parent.ChildCount);
            return CreateNode(flavor, delegate(INode n) { parent.AttachChild(index, n); },
                delegate(INode n) { n.DetachFromParent(); });
        }

        public INode CreateAnnotation(INode node, NodeFlavor flavor)
        {
            DBC.Require(node != null);
            return CreateNode(flavor, delegate(INode n) { n.Annotate(node); }, delegate(INode n) { n.Annotate(null); });
        }

        /// <summary>Puts a root box into a new map of its own, placed at to by the views.</summary>
        public void AddMapNode(INode abstraction, Point to)
        {
            DBC.Require(abstraction != null && abstraction.IsRoot && !abstraction.Flavor.Is(NodeFlavor.MapNode));
            INode map = CreateNode(NodeFlavor.MapNode, delegate { }, delegate { });
            AttachToNewParent(abstraction, map);
            foreach (IView view in views)
                view.AddMapNode(map, abstraction, to);
        }

        public void AddMapNode(INode abstraction)
        {
            AddMapNode(abstraction, Point.Empty);
        }

        /// <summary>Removes a map that holds no box any more.</summary>
        public void RemoveIsolatedMapNode(INode node)
        {
            if (node != null && Contains(node) && node.IsRoot && node.IsLeaf && node.Flavor.Is(NodeFlavor.MapNode))
                Delete(node, true);
        }

        #endregion

        #region Attaching and detaching

        /// <summary>Remembers where a node hangs, to put it back there.</summary>
        private class Place
        {
            public readonly INode Parent;
            public readonly int Index;
            public readonly bool IsAnnotation;

            public Place(INode node)
            {
                Parent = node.Parent;
                IsAnnotation = node.IsAnnotation;
                Index = Parent == null || IsAnnotation ? 0 : node.MyIndex;
            }

            public void Restore(INode node)
            {
                node.DetachFromParent();
                if (IsAnnotation)
                    node.Annotate(Parent);
                else if (Parent != null)
                    Parent.AttachChild(Math.Min(Index, Parent.ChildCount), node);
            }
        }

        public void AttachToNewParent(INode node, INode newParent)
        {
            DBC.Require(newParent != null);
            AttachToNewParent(node, newParent, newParent.ChildCount);
        }

        public void AttachToNewParent(INode node, INode newParent, int index)
        {
            AttachToNewParent(node, newParent, index, true);
        }

        /// <summary>
        /// Attaches node under newParent at index; a map left empty by the move is removed.
        /// </summary>
        public void AttachToNewParent(INode node, INode newParent, int index, bool doLayout)
        {
            DBC.Require(node != null && newParent != null);
            if (node.Parent == newParent && !node.IsAnnotation)
            {
                Push(node, index);
                return;
            }
            DBC.Require(newParent.CanAttachAsChild(index, node));
            INode oldParent = node.Parent;
            Place old = new Place(node);
            StartBlock();
            Do("Attach", delegate { newParent.AttachChild(index, node); }, delegate { old.Restore(node); });
            RemoveIsolatedMapNode(oldParent);
            EndBlock();
            if (doLayout)
                LayoutAllViews(newParent);
        }

        public void DetachFromParent(INode node)
        {
            DetachFromParent(node, true);
        }

        /// <summary>
        /// Takes node from its parent. A box becomes a map of its own; a note stands alone.
        /// </summary>
        public void DetachFromParent(INode node, bool doLayout)
        {
            DBC.Require(node != null);
            if (node.IsRoot)
                return;
            INode oldParent = node.Parent;
            Place old = new Place(node);
            StartBlock();
            Do("Detach", delegate { node.DetachFromParent(); }, delegate { old.Restore(node); });
            if (!node.Flavor.Is(NodeFlavor.Note) && !node.Flavor.Is(NodeFlavor.MapNode))
                AddMapNode(node);
            RemoveIsolatedMapNode(oldParent);
            EndBlock();
        }

        public bool CanDetachCurrentSelection()
        {
            INode node = CurrentAbstraction;
            return node != null && node.Parent != null
                && !(node.Parent.Flavor.Is(NodeFlavor.MapNode) && node.Parent.ChildCount == 1);
        }

        public void DetachCurrentSelection()
        {
            DetachFromParent(CurrentAbstraction);
        }

        /// <summary>Makes annotation a note of node.</summary>
        public void Annotate(INode node, INode annotation)
        {
            DBC.Require(annotation != null && annotation.CanAnnotate(node));
            Place old = new Place(annotation);
            Do("Annotate", delegate { annotation.Annotate(node); }, delegate { old.Restore(annotation); });
        }

        /// <summary>Left and Up move a box before its older sibling, Right and Down after its younger one.</summary>
        public void Push(INode node, ReorderDirection dir)
        {
            DBC.Require(node != null && !node.IsRoot && !node.IsAnnotation);
            if (dir == ReorderDirection.Left || dir == ReorderDirection.Up)
                Push(node, node.MyIndex - 1);
            else if (dir == ReorderDirection.Right || dir == ReorderDirection.Down)
                Push(node, node.MyIndex + 2);
        }

        /// <summary>Moves node among its siblings to before the child now at index.</summary>
        public void Push(INode node, int index)
        {
            DBC.Require(node != null && !node.IsRoot && node.CanReorder(index));
            INode parent = node.Parent;
            int oldIndex = node.MyIndex;
            int target = index > oldIndex ? index - 1 : index;
            Do("Reorder", delegate { Move(parent, node, target); }, delegate { Move(parent, node, oldIndex); });
        }

        private static void Move(INode parent, INode node, int index)
        {
            parent.DetachChild(node);
            parent.AttachChild(index, node);
        }

        #endregion

        #region Deleting

        /// <summary>
        /// Deletes node with its branch (recursive), or alone, its children taking its place.
        /// A map left without boxes goes too.
        /// </summary>
        public void Delete(INode node, bool recursive)
        {
            INode parent = node.Parent;
            StartBlock();
            if (!recursive && !node.IsAnnotation)
            {
                int index = parent == null ? 0 : node.MyIndex + 1;
                foreach (INode child in new List<INode>(node.GetChildren()))
                {
                    if (parent != null)
                        AttachToNewParent(child, parent, index++, false);
                    else
                        DetachFromParent(child, false);
                }
            }
            Place old = new Place(node);
            Do("Delete", delegate
            {
                node.DetachFromParent();
                node.ModelManager = null;
            }, delegate
            {
                node.ModelManager = model;
                old.Restore(node);
            });
            if (parent != null)
                RemoveIsolatedMapNode(parent);
            EndBlock();
        }

        public bool CanDelete(bool recursive)
        {
            INode node = CurrentAbstraction;
            return node != null && Contains(node) && !node.MapLocked;
        }

        public void Delete(bool recursive)
        {
            DBC.Require(CanDelete(recursive));
            Delete(CurrentAbstraction, recursive);
        }

        public bool CanCut(bool recursive)
        {
            return CanDelete(recursive);
        }

        public void DeleteNodeNoLayout(INode node)
        {
            DBC.Require(node != null);
            Delete(node, true);
        }

        /// <summary>Takes node and its branch out of the model, not undoably, so it can be used again.</summary>
        public void Excise(INode node)
        {
            DBC.Require(node != null);
            INode parent = node.Parent;
            node.DetachFromParent();
            node.ModelManager = null;
            if (parent != null && parent.IsRoot && parent.IsLeaf && parent.Flavor.Is(NodeFlavor.MapNode))
            {
                parent.ModelManager = null;
            }
            OnRefreshAll(false);
        }

        /// <summary>Deletes every map and note of the workspace, as one undoable step.</summary>
        public void DeleteAll()
        {
            StartBlock();
            foreach (INode root in GetRoots())
                Delete(root, true);
            EndBlock();
        }

        #endregion

        #region Content of a box

        /// <summary>Changes a value of a node undoably: get reads it, set writes it.</summary>
        private void Change<T>(string name, INode node, Func<INode, T> get, Action<INode, T> set, T value)
        {
            DBC.Require(node != null);
            T old = get(node);
            Do(name, delegate { set(node, value); }, delegate { set(node, old); });
        }

        public void SetText(INode node, string text)
        {
            Change("Text", node, n => n.Text, (n, v) => n.Text = v, text ?? string.Empty);
        }

        public void SetImageKey(INode node, string imageKey)
        {
            SetImageKey(node, imageKey, false);
        }

        public void SetImageKey(INode node, string imageKey, bool repeatable)
        {
            Change("Image", node, n => n.ImageKey, (n, v) => n.ImageKey = v, imageKey ?? string.Empty);
            if (repeatable)
                LastRepeatable = new Repeatable(n => n.Flavor.CanSetImage, n => SetImageKey(n, imageKey, false),
                    ImageCache.ContainsImage(imageKey) ? ImageCache.GetImage(imageKey) : null);
        }

        public void SetEvaluation(INode node, Rating value)
        {
            SetEvaluation(node, value, false);
        }

        public void SetEvaluation(INode node, Rating value, bool repeatable)
        {
            DBC.Require(node != null && node.Flavor.Valid(value));
            Change("Evaluate", node, n => n.Flavor.Rating, (n, v) => n.Flavor.Rating = v, value);
            if (repeatable)
                LastRepeatable = new Repeatable(n => n.Flavor.Valid(value), n => SetEvaluation(n, value, false),
                    ImageResourceManager.GetEvaluationImages(node.Flavor.AsEnum, value, ImageSize.Small));
        }

        public void ClearAllEvaluationsOnMap(INode node)
        {
            DBC.Require(node != null);
            StartBlock();
            foreach (INode n in node.MyRoot.DepthFirst)
                if (n.Flavor.Rating != Rating.Unrated)
                    SetEvaluation(n, Rating.Unrated);
            EndBlock();
        }

        /// <summary>
        /// Rates every box of the map from its rated children, the leaves up: a box with a
        /// rejected child is rejected, one whose rated children all accept is accepted, any other
        /// mix takes no stand. Boxes without rated children keep their rating.
        /// </summary>
        public void AutoEvaluateMap(INode node)
        {
            DBC.Require(node != null);
            List<INode> order = new List<INode>(node.MyRoot.DepthFirstNoAnnotations);
            order.Reverse();
            StartBlock();
            foreach (INode n in order)
            {
                List<Rating> rated = new List<Rating>();
                foreach (INode child in n.GetChildren())
                    if (child.Flavor.Rating != Rating.Unrated)
                        rated.Add(child.Flavor.Rating);
                if (rated.Count == 0 || n.Flavor.Is(NodeFlavor.MapNode))
                    continue;
                Rating result = rated.Contains(Rating.Reject) ? Rating.Reject
                    : rated.TrueForAll(r => r == Rating.Accept) ? Rating.Accept : Rating.TakeNoStand;
                if (n.Flavor.Rating != result && n.Flavor.Valid(result))
                    SetEvaluation(n, result);
            }
            EndBlock();
        }

        public void SetTint(INode node, int tint)
        {
            SetTint(node, tint, false);
        }

        public void SetTint(INode node, int tint, bool repeatable)
        {
            DBC.Require(node != null && node.Flavor.CanTint && tint >= 0);
            Change("Tint", node, n => ((Flavor)n.Flavor).Tint, (n, v) => ((Flavor)n.Flavor).Tint = v, tint);
            if (repeatable)
                LastRepeatable = new Repeatable(n => n.Flavor.CanTint, n => SetTint(n, tint, false),
                    ImageResourceManager.GetTintImages(tint, ImageSize.Small));
        }

        public void SetEditPrompt(INode node, string prompt)
        {
            Change("Prompt", node, n => n.EditPrompt, (n, v) => n.EditPrompt = v, prompt);
        }

        public void SetIsVisible(INode node, bool visible)
        {
            Change("Visibility", node, n => n.IsVisible, (n, v) => n.IsVisible = v, visible);
        }

        public void SetHyperlink(INode node, string relativeLink, string link, string description, bool useExternally)
        {
            Hyperlink hyperlink = new Hyperlink();
            hyperlink.RelativeUrl = relativeLink;
            hyperlink.Url = link;
            hyperlink.Description = description;
            hyperlink.OpenExternally = useExternally;
            Change<IHyperlink>("Hyperlink", node, n => n.Hyperlink, (n, v) => n.Hyperlink = v, hyperlink);
        }

        public void SetFontSizeDelta(INode node, int delta)
        {
            Change("Font size", node, n => n.FontSizeDelta, (n, v) => n.FontSizeDelta = v, delta);
        }

        public void SetNodeNotes(INode node, string notes)
        {
            Change("Notes", node, n => n.Notes, (n, v) => n.Notes = v, notes ?? string.Empty);
        }

        public void SetTag(INode node, string key, object value)
        {
            DBC.Require(key != null);
            Change(key, node, n => n.GetTag(key), (n, v) => n.SetTag(key, v), value);
        }

        /// <summary>Sets whether the box takes no more children.</summary>
        public void SetLocked(INode node, bool locked)
        {
            Change("Lock", node, n => n.Locked, (n, v) => n.Locked = v, locked);
        }

        #endregion

        #region Kinds of box

        public bool CanMorphTo(INode node, NodeFlavor flavor)
        {
            return node != null && node.Flavor.CanMorphTo(flavor);
        }

        /// <summary>Changes the kind of the box; undo gives back its old rating, tint and styles.</summary>
        public void MorphTo(INode node, NodeFlavor flavor)
        {
            DBC.Require(CanMorphTo(node, flavor));
            IFlavor old = node.Flavor;
            NodeFlavor oldFlavor = old.AsEnum;
            string text = node.Text;
            Do("Change type", delegate { node.Morph(flavor); }, delegate
            {
                node.Morph(oldFlavor);
                Flavor restored = (Flavor)node.Flavor;
                if (restored.Valid(old.Rating))
                    restored.Rating = old.Rating;
                restored.Tint = ((Flavor)old).Tint;
                restored.BoxStyle = old.BoxStyle;
                restored.FillStyle = old.FillStyle;
                restored.EdgeStyle = old.EdgeStyle;
                node.Text = text;
            });
        }

        /// <summary>Morphs to the next kind, in the order of NodeFlavor, that the box can take.</summary>
        public void MorphToNext(INode node)
        {
            DBC.Require(node != null);
            NodeFlavor[] flavors = { NodeFlavor.MapNode, NodeFlavor.Custom, NodeFlavor.Note, NodeFlavor.RolePlayMap };
            int start = Array.IndexOf(flavors, node.Flavor.AsEnum);
            for (int i = 1; i < flavors.Length; i++)
            {
                NodeFlavor next = flavors[(start + i) % flavors.Length];
                if (CanMorphTo(node, next))
                {
                    MorphTo(node, next);
                    return;
                }
            }
        }

        public bool CanChangeTypeTo(INode node, string group, string type)
        {
            return node != null && CustomGroupManager.Contains(group, type)
                && (node.CustomGroup != group || node.CustomType != type);
        }

        /// <summary>
        /// Gives the box the custom type of a template of the template panel, and, when the
        /// template says so, that template's outline style.
        /// </summary>
        public void ChangeToCustomType(INode node, string group, string type)
        {
            DBC.Require(node != null);
            StartBlock();
            Change("Change type", node, n => n.CustomGroup + "\n" + n.CustomType, delegate(INode n, string v)
            {
                string[] parts = v.Split('\n');
                n.CustomGroup = parts[0];
                n.CustomType = parts[1];
            }, group + "\n" + type);
            if (CustomGroupManager.Contains(group, type))
            {
                ITemplate template = CustomGroupManager.GetTemplate(group, type);
                if (template.ApplyOutlineStyleOnChange)
                    SetBoxOutlineStyle(node, template.OutlineStyle, false);
            }
            EndBlock();
        }

        public void SetCustomType(INode node, string group, string type)
        {
            ChangeToCustomType(node, group, type);
        }

        #endregion

        /// <summary>A change that the user can repeat on another box.</summary>
        private class Repeatable : IRepeatable
        {
            private readonly Predicate<INode> appliesTo;
            private readonly Action<INode> execute;
            private readonly Image image;

            public Repeatable(Predicate<INode> appliesTo, Action<INode> execute, Image image)
            {
                this.appliesTo = appliesTo;
                this.execute = execute;
                this.image = image;
            }

            public bool AppliesTo(INode node) { return node != null && appliesTo(node); }
            public void Execute(INode node) { execute(node); }
            public Image Image { get { return image; } }
        }
    }
}
