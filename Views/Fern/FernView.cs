using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// The map view: every map of the workspace drawn on a canvas, each laid out by the layout
    /// engine from its place on the canvas. The view follows the model (Update), keeps the
    /// selection, lets the user edit box text in place, drag boxes onto drop zones, zoom, pan,
    /// fold branches, find text, print and export pictures.
    /// </summary>
    public partial class FernView : View
    {
        private readonly FernCanvas canvas = new FernCanvas();
        private readonly IFernViewParts parts;
        private readonly Dictionary<INode, ControllerNode> controllers = new Dictionary<INode, ControllerNode>();
        private readonly ControllerManager controllerManager = new ControllerManager();
        private readonly LayoutManager layoutManager;
        private readonly Dictionary<INode, Point> mapLocations = new Dictionary<INode, Point>();
        private ControllerNode selection;
        private bool showLockedHeading = true;

        public FernView(IMasterApp app, string name, IFernViewParts parts)
            : base(app, name)
        {
            DBC.Require(parts != null);
            this.parts = parts;
            layoutManager = new LayoutManager(this);
            PrintManager = new FernPrintManager(this);
            canvas.PaintWorld += delegate(object sender, PaintEventArgs e) { PaintWorld(e.Graphics); };
            canvas.WorkspaceLock.Toggled += delegate { LockAllMaps(canvas.WorkspaceLock.Locked); };
            HookInput();
        }

        #region Properties

        public FernCanvas Canvas { get { return canvas; } }
        public IFernViewParts Parts { get { return parts; } }
        public ControllerManager ControllerManager { get { return controllerManager; } }
        public LayoutManager LayoutManager { get { return layoutManager; } }
        public override string TypeName { get { return Constants.NAME_VIEW_FERN; } }

        /// <summary>The selected box, or null.</summary>
        public ControllerNode Selection { get { return selection; } }

        public override INode SelectedAbstraction
        {
            get { return selection == null ? null : selection.Abstraction; }
        }

        public bool ShowLockedHeading
        {
            get { return showLockedHeading; }
        }

        public ControllerNode GetControllerNode(INode node)
        {
            ControllerNode c;
            return node != null && controllers.TryGetValue(node, out c) ? c : null;
        }

        public FernBox GetPresentation(INode node)
        {
            ControllerNode c = GetControllerNode(node);
            return c == null ? null : c.Presentation;
        }

        #endregion

        #region Following the model

        /// <summary>Brings the boxes in line with the model and lays out every map again.</summary>
        public override void Update(INode node)
        {
            Sync();
        }

        public override void Add(INode node, SelectAfterAdd select, bool atDefaultLocation)
        {
            Sync();
            INode root = node.MyRoot;
            if (!atDefaultLocation && mapLocations.ContainsKey(root) && canvas.ClientRectangle.Contains(canvas.PointToClient(Control.MousePosition)))
                MoveNodeToLocation(root, canvas.Mouse.Location);
            if (select != SelectAfterAdd.No && GetControllerNode(node) != null)
            {
                SetSelection(node);
                if (select == SelectAfterAdd.INEDIT)
                    EditSelection();
            }
        }

        public override void AddMapNode(INode node, INode child, Point to)
        {
            Sync();
            if (to != Point.Empty)
                MoveNodeToLocation(node, to);
        }

        public override void DeleteItem(INode node)
        {
            App.DeleteNodeNoLayout(node);
        }

        public override void Attach(INode node) { Sync(); }
        public override void Detach(INode node) { Sync(); }
        public override void RefreshText(INode node) { Sync(); }

        public override void Refresh()
        {
            canvas.Invalidate();
        }

        private void Sync()
        {
            HashSet<INode> alive = new HashSet<INode>();
            foreach (INode root in App.GetRoots())
                foreach (INode node in root.DepthFirstOrdered(true))
                {
                    alive.Add(node);
                    if (!controllers.ContainsKey(node))
                        controllers[node] = new ControllerNode(this, node);
                }
            foreach (INode gone in new List<INode>(controllers.Keys))
                if (!alive.Contains(gone))
                    controllers.Remove(gone);
            foreach (INode gone in new List<INode>(mapLocations.Keys))
                if (!alive.Contains(gone) || !gone.IsRoot)
                    mapLocations.Remove(gone);
            controllerManager.Controllers.Clear();
            foreach (ControllerNode c in controllers.Values)
            {
                c.parent = c.Abstraction.IsAnnotation ? null : GetControllerNode(c.Abstraction.Parent);
                c.children.Clear();
                c.notes.Clear();
                foreach (INode child in c.Abstraction.GetChildren())
                    c.children.Add(controllers[child]);
                foreach (INode note in c.Abstraction.Annotations)
                    c.notes.Add(controllers[note]);
                if (!c.Abstraction.Flavor.Is(NodeFlavor.MapNode))
                    controllerManager.Controllers.Add(c);
            }
            if (selection != null && !controllers.ContainsValue(selection))
                selection = null;
            LayoutAll();
            canvas.Invalidate();
        }

        #endregion

        #region Selection

        public override void SetSelection(INode item)
        {
            ControllerNode c = GetControllerNode(item);
            if (c == selection)
                return;
            if (InEditMode)
                ExitEditMode();
            selection = c;
            if (c != null)
            {
                AutoExpandSelection();
                canvas.EnsureVisible(c.Presentation.Rectangle);
            }
            canvas.Invalidate();
            App.OnSelectionChanged();
        }

        public override void SetSelectionOnce(INode item)
        {
            SetSelection(item);
        }

        /// <summary>Shows the boxes above the selection whose children were hidden.</summary>
        public void AutoExpandSelection()
        {
            if (selection == null)
                return;
            bool changed = false;
            for (ControllerNode c = selection.Parent; c != null; c = c.Parent)
                if (c.childrenHidden)
                {
                    c.childrenHidden = false;
                    changed = true;
                }
            if (changed)
                LayoutAll();
        }


        #endregion

        public override void OnExit()
        {
            if (InEditMode)
                ExitEditMode();
        }

        public override void KeyDown(KeyEventArgs e)
        {
            if (e.Handled || InEditMode)
                return;
            switch (e.KeyData) // plain arrows only: an arrow with Ctrl or Shift belongs to an action
            {
                case Keys.Left: MoveSelectionLeft(); e.Handled = true; break;
                case Keys.Right: MoveSelectionRight(); e.Handled = true; break;
                case Keys.Up: MoveSelectionUp(); e.Handled = true; break;
                case Keys.Down: MoveSelectionDown(); e.Handled = true; break;
            }
        }

        public override void KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>Typing on a selected box starts editing its text with the typed character.</summary>
        public override void KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InEditMode || selection == null || char.IsControl(e.KeyChar) || !CanEditSelection())
                return;
            EditSelection();
            editor.Text = e.KeyChar.ToString();
            editor.SelectionStart = editor.Text.Length;
            e.Handled = true;
        }

        public override bool PerformingInvolvedAction
        {
            get { return InEditMode || dragging != null; }
        }
    }
}
