using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.PowerPoint.View;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// The mouse and the text editor: clicking selects, double-clicking edits (or makes a box on
    /// the empty canvas), dragging the canvas pans, dragging a box shows the drop zones it can go
    /// to and drops it on the one under the mouse, or moves its map.
    /// </summary>
    public partial class FernView
    {
        private const int DragThreshold = 4;
        private RichTextBox editor;
        private int lastCaret;
        private Point pressedAt;
        private Point panOrigin;
        private bool panning;
        private ControllerNode pressed;
        private ControllerNode dragging;
        private readonly List<ZoneDrop> zones = new List<ZoneDrop>();
        private readonly Dictionary<ControllerNode, ZoneDropInsertLevel> insertLevelZones = new Dictionary<ControllerNode, ZoneDropInsertLevel>();

        private void HookInput()
        {
            canvas.PaintOverlay += delegate(object sender, PaintEventArgs e) { PaintOverlay(e.Graphics); };
            canvas.MouseDown += MouseDown;
            canvas.MouseMove += MouseMove;
            canvas.MouseUp += MouseUp;
            canvas.MouseWheel += MouseWheel;
            canvas.DoubleClick += delegate { DoubleClicked(); };
            canvas.KeyDown += delegate(object sender, KeyEventArgs e) { App.KeyDown(sender, e); };
            canvas.KeyPress += delegate(object sender, KeyPressEventArgs e) { KeyPress(sender, e); };
            canvas.Enter += delegate { MakeCurrent(); };
        }

        /// <summary>The box under a point of the world (notes first, as they lie on top).</summary>
        public ControllerNode HitTest(Point world)
        {
            ControllerNode hit = null;
            foreach (ControllerNode c in controllers.Values)
                if (c.Presentation.IsVisible && c.Presentation.Rectangle.Contains(world)
                    && (hit == null || c.Abstraction.IsAnnotation))
                    hit = c;
            return hit;
        }

        public override void MouseDown(object sender, MouseEventArgs e)
        {
            canvas.Focus();
            Point world = canvas.ToWorld(e.Location);
            pressedAt = e.Location;
            pressed = HitTest(world);
            if (pressed != null)
                SetSelection(pressed.Abstraction);
            else
            {
                SetSelection(null);
                panning = e.Button == MouseButtons.Left;
                panOrigin = e.Location;
            }
        }

        public override void MouseMove(object sender, MouseEventArgs e)
        {
            Point world = canvas.ToWorld(e.Location);
            if (panning)
            {
                PointF o = canvas.Origin;
                canvas.Origin = new PointF(o.X - (e.X - panOrigin.X) / canvas.Zoom, o.Y - (e.Y - panOrigin.Y) / canvas.Zoom);
                panOrigin = e.Location;
                return;
            }
            if (pressed != null && dragging == null && e.Button == MouseButtons.Left
                && (Math.Abs(e.X - pressedAt.X) > DragThreshold || Math.Abs(e.Y - pressedAt.Y) > DragThreshold)
                && !InEditMode && !pressed.Abstraction.MapLocked)
                BeginDrag(pressed);
            if (dragging != null && !canvas.ClientRectangle.Contains(e.Location))
            {
                // Leaving the canvas, the dragged branch goes on as a slide for the slide list
                ControllerNode c = dragging;
                dragging = null;
                pressed = null;
                canvas.DraggedEntity = null;
                c.ghost = null;
                zones.Clear();
                insertLevelZones.Clear();
                canvas.Invalidate();
                canvas.DoDragDrop(SlideData(c), DragDropEffects.Copy | DragDropEffects.Move);
                return;
            }
            if (dragging != null)
            {
                dragging.Presentation.DraggedPoint = world;
                dragging.ghost.X = world.X - dragging.Width / 2;
                dragging.ghost.Y = world.Y - dragging.Height / 2;
                canvas.Invalidate();
            }
        }

        public override void MouseUp(object sender, MouseEventArgs e)
        {
            panning = false;
            if (dragging != null)
                EndDrag(canvas.ToWorld(e.Location));
            pressed = null;
        }

        public override void MouseWheel(object sender, MouseEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != 0)
                ZoomAround(e.Location, e.Delta > 0 ? 1.2f : 1 / 1.2f);
            else
            {
                PointF o = canvas.Origin;
                float step = e.Delta / 120f * 60 / canvas.Zoom;
                canvas.Origin = (Control.ModifierKeys & Keys.Shift) != 0 ? new PointF(o.X - step, o.Y) : new PointF(o.X, o.Y - step);
            }
        }

        /// <summary>Double-clicking a box edits it; double-clicking the empty canvas makes a new box there, unless the workspace is locked.</summary>
        private void DoubleClicked()
        {
            Point world = canvas.Mouse.Location;
            ControllerNode hit = HitTest(world);
            if (hit != null)
            {
                SetSelection(hit.Abstraction);
                EditSelection();
            }
            else if (!EditionManager.IsReader && !canvas.WorkspaceLock.Locked)
            {
                INode box = App.Create(NodeFlavor.Custom, true);
                MoveNodeToLocation(box.MyRoot, world);
                SetSelection(box);
                EditSelection();
            }
        }

        #region Dragging

        private void BeginDrag(ControllerNode c)
        {
            dragging = c;
            c.ghost = new FernBox(c, true) { Width = c.Width, Height = c.Height, X = c.X, Y = c.Y };
            canvas.DraggedEntity = c.Presentation;
            zones.Clear();
            insertLevelZones.Clear();
            foreach (ControllerNode target in controllers.Values)
            {
                if (target == c || !target.Presentation.IsVisible && !target.Abstraction.Flavor.Is(NodeFlavor.MapNode)
                    || c.Abstraction.HasDescendant(target.Abstraction))
                    continue;
                foreach (ZoneDrop zone in parts.CreateDropZones(target, c))
                {
                    zones.Add(zone);
                    if (zone is ZoneDropInsertLevel)
                        insertLevelZones[target] = (ZoneDropInsertLevel)zone;
                }
            }
        }

        /// <summary>A slide of the branch of c: its top box's text as title, its picture, its boxes as an outline indented two spaces a level.</summary>
        private SlideDragDropData SlideData(ControllerNode c)
        {
            INode top = c.Abstraction;
            StringBuilder outline = new StringBuilder();
            foreach (INode n in top.DepthFirstNoAnnotations)
                outline.Append(new string(' ', 2 * (n.Level - top.Level))).Append(n.PlainText).Append("\r\n");
            MemoryStream image = new MemoryStream();
            using (Bitmap picture = Render(Extent(Specificity.Branch), 1f))
                picture.Save(image, ImageFormat.Png);
            return new SlideDragDropData { Title = top.PlainText, TextOutline = outline.ToString(), ImageMemoryStream = image };
        }

        internal ZoneDropInsertLevel GetInsertLevelZone(ControllerNode c)
        {
            ZoneDropInsertLevel zone;
            return insertLevelZones.TryGetValue(c, out zone) ? zone : null;
        }

        /// <summary>The valid zone under the dragged point: the smallest one.</summary>
        private ZoneDrop ZoneUnderMouse()
        {
            ZoneDrop best = null;
            foreach (ZoneDrop zone in zones)
            {
                if (!zone.DraggedOver || !zone.IsValidDropZone)
                    continue;
                Rectangle r = zone.GetRectangle();
                if (best == null || r.Width * r.Height < best.GetRectangle().Width * best.GetRectangle().Height)
                    best = zone;
            }
            return best;
        }

        private void PaintDrag(Graphics g)
        {
            if (dragging == null)
                return;
            ZoneDrop over = ZoneUnderMouse();
            if (over != null)
                over.DrawInsertionPoint(g, true);
            dragging.ghost.Paint(g, false, false, false);
        }

        /// <summary>
        /// Drops on the zone under the mouse; on the empty canvas a top box moves its map, another
        /// box becomes a map of its own there.
        /// </summary>
        private void EndDrag(Point world)
        {
            ControllerNode c = dragging;
            ZoneDrop zone = ZoneUnderMouse();
            dragging = null;
            canvas.DraggedEntity = null;
            c.ghost = null;
            try
            {
                if (zone != null)
                {
                    App.StartBlock();
                    zone.Drop(new List<INode>(c.Abstraction.DragClump), zone.Controller);
                    App.EndBlock();
                }
                else if (HitTest(world) == null)
                {
                    Point to = new Point(world.X - c.Width / 2, world.Y - c.Height / 2);
                    INode node = c.Abstraction;
                    bool ownMap = node.IsRoot || node.Parent.Flavor.Is(NodeFlavor.MapNode) && node.Parent.ChildCount == 1;
                    if (ownMap || node.IsAnnotation && node.IsRoot)
                        MoveNodeToLocation(node.MyRoot, to);
                    else
                    {
                        App.StartBlock();
                        App.DetachFromParent(node);
                        App.EndBlock();
                        MoveNodeToLocation(node.MyRoot, to);
                    }
                }
            }
            finally
            {
                zones.Clear();
                insertLevelZones.Clear();
                canvas.Invalidate();
            }
            SetSelection(c.Abstraction);
        }

        #endregion

        #region Editing the text of a box

        public override bool InEditMode
        {
            get { return editor != null; }
        }

        public override bool CanEditSelection()
        {
            return selection != null && !EditionManager.IsReader && !selection.Abstraction.Flavor.Is(NodeFlavor.MapNode);
        }

        public override void EditSelection()
        {
            EditSelection(-1);
        }

        /// <summary>Edits the selected box's text in place, the caret at caretPosition (-1: at the end).</summary>
        public override void EditSelection(int caretPosition)
        {
            if (!CanEditSelection() || InEditMode)
                return;
            FernBox box = selection.Presentation;
            editor = new RichTextBox
            {
                Multiline = true,
                BorderStyle = BorderStyle.FixedSingle,
                ScrollBars = RichTextBoxScrollBars.None,
                WordWrap = true,
                Font = new Font(box.Font.FontFamily, box.Font.Size * canvas.Zoom),
                Text = box.HeadingLocked ? selection.Abstraction.BodyText : selection.Abstraction.Text
            };
            Rectangle r = canvas.ToScreen(Rectangle.Inflate(box.Rectangle, 4, 4));
            editor.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 120), Math.Max(r.Height, editor.Font.Height * 2 + 8));
            editor.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && e.Shift)
                    return;
                App.KeyDown(sender, e);
                if (e.Handled)
                    e.SuppressKeyPress = true;
            };
            canvas.Controls.Add(editor);
            editor.SelectionStart = caretPosition < 0 ? editor.Text.Length : Math.Min(caretPosition, editor.Text.Length);
            editor.Focus();
            App.OnRefreshAllActions();
        }

        /// <summary>Ends editing, keeping the text; returns where the caret was.</summary>
        public override int ExitEditMode()
        {
            if (editor == null)
                return 0;
            RichTextBox e = editor;
            editor = null;
            lastCaret = e.SelectionStart;
            string text = e.Text.Replace("\r\n", "\n").Trim();
            INode node = selection == null ? null : selection.Abstraction;
            canvas.Controls.Remove(e);
            e.Dispose();
            if (node != null && App.Contains(node))
            {
                FernBox box = GetPresentation(node);
                if (box != null && box.HeadingLocked && node.HasHeading)
                    text = "*" + node.HeadingText + "* " + text;
                if (text != node.Text)
                    App.SetText(node, text);
            }
            canvas.Focus();
            App.OnRefreshAllActions();
            return lastCaret;
        }

        public override void ReenterEditMode()
        {
            EditSelection(lastCaret);
        }

        public override string SelectedText
        {
            get { return editor == null ? string.Empty : editor.SelectedText; }
        }

        public override void DeleteSelectionInEdit()
        {
            if (editor != null)
                editor.SelectedText = string.Empty;
        }

        public override void UndoInEdit() { if (editor != null) editor.Undo(); }
        public override bool CanUndoInEdit { get { return editor != null && editor.CanUndo; } }
        public override void RedoInEdit() { if (editor != null) editor.Redo(); }
        public override bool CanRedoInEdit { get { return editor != null && editor.CanRedo; } }

        #endregion
    }
}
