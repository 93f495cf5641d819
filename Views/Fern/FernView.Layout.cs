using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.Views.Fern
{
    /// <summary>Where the maps lie on the canvas and how each is laid out.</summary>
    public partial class FernView
    {
        private const int MapGap = 60;
        private readonly Dictionary<INode, Rectangle> mapBounds = new Dictionary<INode, Rectangle>();
        private Graphics measure;
        private bool autoTrim;

        private Graphics MeasureGraphics
        {
            get
            {
                if (measure == null)
                    measure = Graphics.FromImage(new Bitmap(1, 1));
                return measure;
            }
        }

        /// <summary>Whether maps are laid out compactly after every change.</summary>
        public bool AutoTrim
        {
            get { return autoTrim; }
            set
            {
                autoTrim = value;
                LayoutAll();
                canvas.Invalidate();
            }
        }

        public NodeOrientation GetOrientation(INode root)
        {
            object tag = root == null ? null : root.GetTag(Tags.Orientation);
            NodeOrientation o;
            if (tag is string && Enum.TryParse((string)tag, out o) && o != NodeOrientation.Unspecified)
                return o;
            return NodeOrientation.TopToBottom;
        }

        /// <summary>Lays out every map; new maps are put beside the others; overlapping maps are pushed apart.</summary>
        internal void LayoutAll()
        {
            mapBounds.Clear();
            foreach (ControllerNode c in controllers.Values)
                c.Presentation.Measure(MeasureGraphics);
            foreach (INode root in App.GetRoots())
                LayoutMap(root);
            Repulse();
        }

        private void LayoutMap(INode root)
        {
            ControllerNode c = GetControllerNode(root);
            if (c == null)
                return;
            Point anchor;
            bool placed = mapLocations.TryGetValue(root, out anchor);
            if (!placed)
                anchor = DefaultLocation();
            mapBounds[root] = layoutManager.Layout(c, anchor, autoTrim, selection);
            mapLocations[root] = anchor;
        }

        /// <summary>Right of every map, level with the topmost one.</summary>
        private Point DefaultLocation()
        {
            if (mapBounds.Count == 0)
                return new Point(40, 40);
            Rectangle all = Rectangle.Empty;
            foreach (Rectangle r in mapBounds.Values)
                all = all.IsEmpty ? r : Rectangle.Union(all, r);
            return new Point(all.Right + MapGap, all.Top);
        }

        /// <summary>Pushes apart maps that overlap: a later map moves right of the one it overlaps.</summary>
        public void Repulse()
        {
            List<INode> roots = new List<INode>(App.GetRoots());
            for (int i = 1; i < roots.Count; i++)
            {
                if (!mapBounds.ContainsKey(roots[i]) || mapBounds[roots[i]].IsEmpty)
                    continue;
                bool moved = true;
                for (int pass = 0; moved && pass < roots.Count; pass++)
                {
                    moved = false;
                    for (int j = 0; j < i; j++)
                    {
                        if (!mapBounds.ContainsKey(roots[j]) || mapBounds[roots[j]].IsEmpty)
                            continue;
                        Rectangle a = Rectangle.Inflate(mapBounds[roots[j]], MapGap / 2, MapGap / 2);
                        Rectangle b = mapBounds[roots[i]];
                        if (!a.IntersectsWith(b))
                            continue;
                        Shift(roots[i], a.Right - b.Left, 0);
                        moved = true;
                    }
                }
            }
        }

        private void Shift(INode root, int dx, int dy)
        {
            Point p = mapLocations[root];
            mapLocations[root] = new Point(p.X + dx, p.Y + dy);
            foreach (INode n in root.DepthFirstOrdered(true))
            {
                ControllerNode c = GetControllerNode(n);
                c.Presentation.X += dx;
                c.Presentation.Y += dy;
            }
            Rectangle r = mapBounds[root];
            r.Offset(dx, dy);
            mapBounds[root] = r;
        }

        /// <summary>Lays the map of root out again, keeping the stable part where it is on the screen.</summary>
        public override void Layout(INode root, Stable stable)
        {
            Layout(root, stable, true);
        }

        public override void Layout(INode root, Stable stable, bool repulse)
        {
            if (root == null || GetControllerNode(root.MyRoot) == null)
                return;
            root = root.MyRoot;
            ControllerNode keep = stable == Stable.Selection && selection != null && selection.MyRoot == root ? selection : null;
            Point before = keep == null ? Point.Empty : keep.Presentation.TopLeft;
            List<ControllerNode> controllers = new List<ControllerNode>();
            foreach (INode n in root.DepthFirstOrdered(true))
            {
                ControllerNode c = GetControllerNode(n);
                if (c == null)
                    return; // the view has not yet caught up with the model: the refresh lays the map out
                controllers.Add(c);
            }
            foreach (ControllerNode c in controllers)
                c.Presentation.Measure(MeasureGraphics);
            LayoutMap(root);
            if (keep != null)
            {
                Point after = keep.Presentation.TopLeft;
                Shift(root, before.X - after.X, before.Y - after.Y);
            }
            if (repulse)
                Repulse();
            canvas.Invalidate();
        }

        public override void LayoutOnce(INode root)
        {
            Layout(root, Stable.MapNode);
        }

        /// <summary>Lays a map out compactly once (and keeps it compact when autoTrim is asked for).</summary>
        public void Trim(INode root, bool repulse)
        {
            if (root == null)
                return;
            ControllerNode c = GetControllerNode(root.MyRoot);
            if (c == null)
                return;
            mapBounds[root.MyRoot] = layoutManager.Layout(c, mapLocations[root.MyRoot], true, selection);
            if (repulse)
                Repulse();
            canvas.Invalidate();
        }

        public void ChangeMapOrientation(INode root, NodeOrientation orientation, Stable stable)
        {
            DBC.Require(root != null);
            root = root.MyRoot;
            if (GetOrientation(root) == orientation)
                return;
            App.SetTag(root, Tags.Orientation, orientation.ToString());
            Layout(root, stable);
        }

        public override void SetOrientation(INode node, string orientation)
        {
            ChangeMapOrientation(node, (NodeOrientation)Enum.Parse(typeof(NodeOrientation), orientation, true), Stable.Selection);
        }

        /// <summary>The place of the map of node: where its first box lies.</summary>
        public override object GetLocation(INode node)
        {
            Point p;
            return node != null && mapLocations.TryGetValue(node.MyRoot, out p) ? p : Point.Empty;
        }

        public override void MoveNodeToLocation(INode node, object loc)
        {
            if (node == null || !(loc is Point))
                return;
            mapLocations[node.MyRoot] = (Point)loc;
            if (GetControllerNode(node.MyRoot) != null)
                Layout(node.MyRoot, Stable.MapNode, false);
        }

        /// <summary>Puts the map of node right below targetNode's box.</summary>
        public override void MoveNextTo(INode node, INode targetNode, Displacement d)
        {
            FernBox target = GetPresentation(targetNode);
            if (target == null)
                return;
            Sync();
            MoveNodeToLocation(node, new Point(target.Left, target.Bottom + MapGap / 2));
            Repulse();
        }

        /// <summary>The spacing of the map of node: between boxes, branches or levels, or all made minimal.</summary>
        public override void SetSeparation(INode node, MapSeparation m, int val)
        {
            INode root = node.MyRoot;
            int[] s = layoutManager.GetSeparations(root);
            switch (m)
            {
                case MapSeparation.Node: layoutManager.SetSeparations(root, val, s[1], s[2]); break;
                case MapSeparation.Branch: layoutManager.SetSeparations(root, s[0], val, s[2]); break;
                case MapSeparation.Level: layoutManager.SetSeparations(root, s[0], s[1], val); break;
                default: layoutManager.SetSeparations(root, val, val, val); break;
            }
            Layout(root, Stable.Selection);
        }

        public override void SetNodeHorizontalSeparation(INode node, int val) { SetSeparation(node, MapSeparation.Node, val); }
        public override void SetBranchHorizontalSeparation(INode node, int val) { SetSeparation(node, MapSeparation.Branch, val); }
        public override void SetVerticalSeparation(INode node, int val) { SetSeparation(node, MapSeparation.Level, val); }

        /// <summary>The rectangle every shown box covers, or of one map.</summary>
        public Rectangle WorkspaceBounds
        {
            get
            {
                Rectangle all = Rectangle.Empty;
                foreach (Rectangle r in mapBounds.Values)
                    if (!r.IsEmpty)
                        all = all.IsEmpty ? r : Rectangle.Union(all, r);
                return all;
            }
        }

        public Rectangle MapBounds(INode node)
        {
            Rectangle r;
            return node != null && mapBounds.TryGetValue(node.MyRoot, out r) ? r : Rectangle.Empty;
        }

        public override void PostLoadAction()
        {
            ZoomToFitWorkspace(false);
        }

        /// <summary>Locks or unlocks the structure of every map.</summary>
        private void LockAllMaps(bool locked)
        {
            foreach (INode root in App.GetRoots())
                root.MapLocked = locked;
            App.OnRefreshAllActions();
        }
    }
}
