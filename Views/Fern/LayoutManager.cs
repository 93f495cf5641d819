using System;
using System.Collections.Generic;
using System.Drawing;
using Ixrorio.Layout;
using Ixrorio.Layout.Secondary.VerticalAlignment;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// Lays out the maps of a map view with the layout engine: each map in its style (normal,
    /// context of the selection, path to the selection, compact) and with its spacing, grown in
    /// its orientation from the place of its first box.
    /// </summary>
    public class LayoutManager
    {
        /// <summary>Whether elbowed edges of a row bend at one level below the whole row.</summary>
        public static bool EnforceLevels;

        private readonly FernView view;
        private readonly Dictionary<INode, LayoutStyle> styles = new Dictionary<INode, LayoutStyle>();
        private readonly Dictionary<INode, LayoutOptions> options = new Dictionary<INode, LayoutOptions>();
        private readonly Dictionary<INode, int[]> separations = new Dictionary<INode, int[]>();

        public LayoutManager(FernView view)
        {
            this.view = view;
        }

        public bool ShowMapReferences { get; set; }

        public void ToggleEnforceLevels()
        {
            EnforceLevels = !EnforceLevels;
            view.Refresh();
        }

        public LayoutStyle GetLayoutStyle(INode root)
        {
            LayoutStyle style;
            return root != null && styles.TryGetValue(root, out style) ? style : LayoutStyle.Normal;
        }

        public void SetLayoutStyle(INode root, LayoutStyle style)
        {
            if (root == null)
                return;
            styles[root] = style;
            view.Layout(root, Ixrorio.AppAndViews.Interfaces.Stable.Selection);
        }

        public LayoutOptions GetOptions(INode root)
        {
            LayoutOptions o;
            return root != null && options.TryGetValue(root, out o) ? o : LayoutOptions.ShowParent | LayoutOptions.ShowChildren | LayoutOptions.ShowAncestors;
        }

        public void SetOption(INode root, LayoutOptions option, bool on)
        {
            options[root] = on ? GetOptions(root) | option : GetOptions(root) & ~option;
            view.Layout(root, Ixrorio.AppAndViews.Interfaces.Stable.Selection);
        }

        /// <summary>Node, branch and level spacing of a map.</summary>
        public int[] GetSeparations(INode root)
        {
            int[] s;
            if (!separations.TryGetValue(root, out s))
                s = new[] { MapSettings.NodeSpacing.Value, MapSettings.BranchSpacing.Value, MapSettings.LevelSpacing.Value };
            return s;
        }

        public void SetSeparations(INode root, int node, int branch, int level)
        {
            separations[root] = new[] { Math.Max(2, node), Math.Max(2, branch), Math.Max(5, level) };
        }

        /// <summary>
        /// Lays out the map whose root is given; its first box (or the root itself) ends at anchor.
        /// Returns the rectangle the map covers.
        /// </summary>
        internal Rectangle Layout(ControllerNode root, Point anchor, bool compress, ControllerNode selection)
        {
            NodeOrientation o = view.GetOrientation(root.Abstraction);
            bool sideways = o == NodeOrientation.LeftToRight || o == NodeOrientation.RightToLeft;
            int[] sep = GetSeparations(root.Abstraction);
            Dictionary<LayoutNode, ControllerNode> boxes = new Dictionary<LayoutNode, ControllerNode>();
            bool isMap = root.Abstraction.Flavor.Is(NodeFlavor.MapNode);
            LayoutNode top = isMap ? new LayoutNode(Point.Empty, 0, 0, 0) : Node(null, root, sideways, boxes);
            boxes[top] = root;
            Build(top, root, sideways, boxes);
            LayoutStyle style = GetLayoutStyle(root.Abstraction);
            compress = compress || style == LayoutStyle.Compact;
            // Compression packs the branches at the node separation (the Walker pass takes the top's).
            top.NodeHorizontalSeparation = sep[0];
            top.BranchHorizontalSeparation = compress ? sep[0] : sep[1];
            top.InternalHorizontalSeparation = sep[0];
            LayoutAlgorithm algorithm = new LayoutAlgorithm();
            algorithm.NodeHorizontalSeparation = sep[0];
            algorithm.BranchHorizontalSeparation = sep[1];
            algorithm.VerticalSeparation = sep[2];
            algorithm.EnableCompression = compress;
            if (selection != null && selection.MyRoot == root.Abstraction)
                AddShowCollections(algorithm, style, GetOptions(root.Abstraction), boxes, selection);
            algorithm.Execute(top);
            Engine.Initialize(top);
            foreach (KeyValuePair<LayoutNode, ControllerNode> pair in boxes)
            {
                LayoutNode n = pair.Key;
                ControllerNode c = pair.Value;
                // The box in the middle of its layout node, which is widened on both sides by the room for its notes.
                Rectangle r = Place(o, n);
                c.Presentation.X = r.X + (r.Width - c.Presentation.Width) / 2;
                c.Presentation.Y = r.Y + (r.Height - c.Presentation.Height) / 2;
                c.leftNeighbour = n.LayoutInfo.LeftNeighbour == null || !boxes.ContainsKey(n.LayoutInfo.LeftNeighbour) ? null : boxes[n.LayoutInfo.LeftNeighbour];
                c.rightNeighbour = n.LayoutInfo.RightNeighbour == null || !boxes.ContainsKey(n.LayoutInfo.RightNeighbour) ? null : boxes[n.LayoutInfo.RightNeighbour];
                // Spread edges keep to the parent's box, not to the room its layout node has for notes.
                c.edgeToOffset = n.Parent == null || n.Parent.Width == 0 ? n.EdgeToOffset
                    : n.EdgeToOffset * (sideways ? c.Parent.Presentation.Height : c.Parent.Presentation.Width) / n.Parent.Width;
                c.edgeMinHeadGap = n.EdgeMinHeadGap;
            }
            // Move the map so its first box lies at the anchor.
            ControllerNode first = isMap && root.ChildCount > 0 ? root.FirstChild : root;
            int dx = anchor.X - first.Presentation.X, dy = anchor.Y - first.Presentation.Y;
            Rectangle covered = Rectangle.Empty;
            foreach (ControllerNode c in boxes.Values)
            {
                c.Presentation.X += dx;
                c.Presentation.Y += dy;
                if (c != root || !isMap)
                    covered = covered.IsEmpty ? c.Presentation.Rectangle : Rectangle.Union(covered, c.Presentation.Rectangle);
            }
            if (isMap)
            {
                root.Presentation.X = anchor.X;
                root.Presentation.Y = anchor.Y;
                root.Presentation.Width = root.Presentation.Height = 0;
            }
            foreach (ControllerNode c in boxes.Values)
            {
                if (c.Parent != null)
                    c.bendDisplacement = Bend(o, c.Parent.Presentation, sep[2]);
                covered = PlaceNotes(c, sideways, covered);
            }
            return covered;
        }

        private LayoutNode Node(LayoutNode parent, ControllerNode c, bool sideways, Dictionary<LayoutNode, ControllerNode> boxes)
        {
            int w = sideways ? c.Presentation.Height : c.Presentation.Width;
            int h = sideways ? c.Presentation.Width : c.Presentation.Height;
            // Room beside the box for its notes, which PlaceNotes puts there after the layout, and as much on the other side.
            foreach (ControllerNode note in c.notes)
                w = Math.Max(w, sideways ? c.Presentation.Height + 2 * (10 + note.Presentation.Height) : c.Presentation.Width + 2 * (14 + note.Presentation.Width));
            LayoutNode n = parent == null ? new LayoutNode(Point.Empty, w, h, 0) : new LayoutNode(parent, false, w, h, 0);
            boxes[n] = c;
            return n;
        }

        private void Build(LayoutNode n, ControllerNode c, bool sideways, Dictionary<LayoutNode, ControllerNode> boxes)
        {
            if (c.childrenHidden)
                return;
            foreach (ControllerNode child in c.children)
                if (child.Abstraction.IsVisible)
                    Build(Node(n, child, sideways, boxes), child, sideways, boxes);
        }

        /// <summary>The box of a layout node, turned to the map's orientation.</summary>
        private static Rectangle Place(NodeOrientation o, LayoutNode n)
        {
            switch (o)
            {
                case NodeOrientation.BottomToTop: return new Rectangle(n.X, -n.Y - n.Height, n.Width, n.Height);
                case NodeOrientation.LeftToRight: return new Rectangle(n.Y, n.X, n.Height, n.Width);
                case NodeOrientation.RightToLeft: return new Rectangle(-n.Y - n.Height, n.X, n.Height, n.Width);
                default: return new Rectangle(n.X, n.Y, n.Width, n.Height);
            }
        }

        private static int Bend(NodeOrientation o, FernBox parent, int levelSpacing)
        {
            switch (o)
            {
                case NodeOrientation.BottomToTop: return parent.Top - levelSpacing / 2;
                case NodeOrientation.LeftToRight: return parent.Right + levelSpacing / 2;
                case NodeOrientation.RightToLeft: return parent.Left - levelSpacing / 2;
                default: return parent.Bottom + levelSpacing / 2;
            }
        }

        /// <summary>Stacks the notes of a box beside it (below it when the map grows sideways).</summary>
        private static Rectangle PlaceNotes(ControllerNode c, bool sideways, Rectangle covered)
        {
            int x = sideways ? c.Presentation.Left : c.Presentation.Right + 14;
            int y = sideways ? c.Presentation.Bottom + 10 : c.Presentation.Top;
            foreach (ControllerNode note in c.notes)
            {
                note.Presentation.X = x;
                note.Presentation.Y = y;
                if (sideways)
                    x += note.Presentation.Width + 8;
                else
                    y += note.Presentation.Height + 8;
                covered = Rectangle.Union(covered, note.Presentation.Rectangle);
                covered = PlaceNotes(note, sideways, covered);
            }
            return covered;
        }

        /// <summary>The context or path of the selection that the layout should show.</summary>
        private static void AddShowCollections(LayoutAlgorithm algorithm, LayoutStyle style, LayoutOptions options,
            Dictionary<LayoutNode, ControllerNode> boxes, ControllerNode selection)
        {
            Dictionary<ControllerNode, LayoutNode> nodes = new Dictionary<ControllerNode, LayoutNode>();
            foreach (KeyValuePair<LayoutNode, ControllerNode> pair in boxes)
                nodes[pair.Value] = pair.Key;
            if (!nodes.ContainsKey(selection))
                return;
            if (style == LayoutStyle.Path)
            {
                List<LayoutNode> path = new List<LayoutNode>();
                if ((options & LayoutOptions.ShowAncestors) != 0)
                    for (ControllerNode c = selection.Parent; c != null; c = c.Parent)
                        if (nodes.ContainsKey(c) && !c.Abstraction.Flavor.Is(NodeFlavor.MapNode))
                            path.Insert(0, nodes[c]);
                path.Add(nodes[selection]);
                algorithm.ShowPathCollection.Add(new VerticalPath(path));
                if ((options & LayoutOptions.ShowDescendants) != 0)
                    algorithm.ShowBranchCollection.AddRange(nodes[selection].Descendants);
            }
            else if (style == LayoutStyle.Context)
            {
                algorithm.ShowContextCollection.Add(nodes[selection]);
                if ((options & LayoutOptions.ShowParent) != 0 && selection.Parent != null && nodes.ContainsKey(selection.Parent))
                    algorithm.ShowContextCollection.Add(nodes[selection.Parent]);
                if ((options & LayoutOptions.ShowChildren) != 0)
                    foreach (ControllerNode child in selection.children)
                        if (nodes.ContainsKey(child))
                            algorithm.ShowContextCollection.Add(nodes[child]);
            }
        }

        /// <summary>Whether a box is shown fully in its map's layout style (outside the context it is faded).</summary>
        internal bool InFocus(ControllerNode c, ControllerNode selection)
        {
            LayoutStyle style = GetLayoutStyle(c.MyRoot);
            if (style != LayoutStyle.Context && style != LayoutStyle.Path || selection == null || selection.MyRoot != c.MyRoot)
                return true;
            LayoutOptions o = GetOptions(c.MyRoot);
            if (c == selection)
                return true;
            if (style == LayoutStyle.Context)
                return (o & LayoutOptions.ShowParent) != 0 && c == selection.Parent
                    || (o & LayoutOptions.ShowChildren) != 0 && c.Parent == selection;
            return (o & LayoutOptions.ShowAncestors) != 0 && selection.Abstraction.HasAncestor(c.Abstraction)
                || (o & LayoutOptions.ShowDescendants) != 0 && c.Abstraction.HasAncestor(selection.Abstraction);
        }
    }
}
