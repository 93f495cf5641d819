using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.Views.Fern
{
    /// <summary>Zoom, pan, moving the selection, folding branches, finding text, copies and outlines.</summary>
    public partial class FernView
    {
        private readonly HashSet<INode> highlighted = new HashSet<INode>();
        private FramePresentation presentation;

        /// <summary>The frames of the presentation of this view.</summary>
        public FramePresentation Presentation
        {
            get { return presentation ?? (presentation = new FramePresentation(canvas)); }
        }

        #region Zoom and pan

        public override bool CanZoom() { return true; }

        /// <summary>Zooms in (positive steps) or out around the middle of the canvas.</summary>
        public override void RelativeZoom(float zoomStep)
        {
            ZoomAround(new Point(canvas.ClientSize.Width / 2, canvas.ClientSize.Height / 2), (float)Math.Pow(Constants.ZOOM_DEFAULT_STEP, zoomStep));
        }

        private void ZoomAround(Point screen, float factor)
        {
            Point world = canvas.ToWorld(screen);
            canvas.Zoom *= factor;
            canvas.Origin = new PointF(world.X - screen.X / canvas.Zoom, world.Y - screen.Y / canvas.Zoom);
        }

        public override void SetZoom(float z) { canvas.Zoom = z; }

        public override void ZoomToFitWorkspace(bool animate)
        {
            canvas.ZoomToFit(WorkspaceBounds, 1.5f);
        }

        public void ZoomToFitMap(bool animate)
        {
            canvas.ZoomToFit(selection == null ? WorkspaceBounds : MapBounds(selection.Abstraction), 2f);
        }

        /// <summary>Zooms to the printed page that holds the selection (or the first page).</summary>
        public void ZoomToFitPage()
        {
            canvas.ZoomToFit(printPage.PageHolding(selection == null ? WorkspaceBounds.Location : selection.Presentation.Center), 4f);
        }

        private void Pan(float dx, float dy)
        {
            RectangleF shown = canvas.VisibleWorld;
            canvas.Origin = new PointF(canvas.Origin.X + dx * shown.Width / 5, canvas.Origin.Y + dy * shown.Height / 5);
        }

        public override void PanLeft() { Pan(-1, 0); }
        public override void PanRight() { Pan(1, 0); }
        public override void PanUp() { Pan(0, -1); }
        public override void PanDown() { Pan(0, 1); }

        #endregion

        #region Moving the selection

        /// <summary>Selects the nearest box in the direction (dx, dy) from the selection.</summary>
        private void MoveSelection(int dx, int dy)
        {
            if (selection == null)
                return;
            Point from = selection.Presentation.Center;
            ControllerNode best = null;
            double bestScore = double.MaxValue;
            foreach (ControllerNode c in controllers.Values)
            {
                if (c == selection || !c.Presentation.IsVisible)
                    continue;
                Point to = c.Presentation.Center;
                int along = (to.X - from.X) * dx + (to.Y - from.Y) * dy;
                int across = Math.Abs((to.X - from.X) * dy) + Math.Abs((to.Y - from.Y) * dx);
                if (along <= 0)
                    continue;
                double score = along + 2.0 * across;
                if (score < bestScore)
                {
                    bestScore = score;
                    best = c;
                }
            }
            if (best != null)
                SetSelection(best.Abstraction);
        }

        public override void MoveSelectionLeft() { MoveSelection(-1, 0); }
        public override void MoveSelectionRight() { MoveSelection(1, 0); }
        public override void MoveSelectionUp() { MoveSelection(0, -1); }
        public override void MoveSelectionDown() { MoveSelection(0, 1); }

        public bool CanSelectNextMap
        {
            get { return App.RootNodeCount > 1 || selection == null && App.RootNodeCount > 0; }
        }

        /// <summary>Selects the first box of the next map (from the selection's map, in workspace order).</summary>
        public void SelectNextMap()
        {
            INode[] roots = App.GetRoots();
            if (roots.Length == 0)
                return;
            int index = selection == null ? -1 : Array.IndexOf(roots, selection.MyRoot);
            INode next = roots[(index + 1) % roots.Length];
            SetSelection(next.Flavor.Is(NodeFlavor.MapNode) && next.ChildCount > 0 ? next.GetFirstChild() : next);
        }

        #endregion

        #region Copy and delete

        public override bool CanCopyOrDelete(bool recursive)
        {
            return selection != null;
        }

        /// <summary>Copies the selected boxes, or, while a box's text is edited, the selected text.</summary>
        public override void Copy(bool recursive, bool structuredText)
        {
            if (editor != null)
                editor.Copy();
            else if (selection != null)
                ((Ixrorio.App.AppClipboard)App.Clipboard).Copy(selection.Abstraction, recursive);
        }

        /// <summary>Pastes the copied boxes as a new map, or, while a box's text is edited, the copied text into it.</summary>
        public override void PasteAsDuplicate(bool atDefaultLocation)
        {
            if (editor != null)
            {
                editor.Paste();
                return;
            }
            INode first = ((Ixrorio.App.AppClipboard)App.Clipboard).Paste();
            if (first != null)
            {
                SetSelection(first);
                // Selected as it was made, before its children: the view goes to where it now stands.
                canvas.EnsureVisible(GetControllerNode(first).Presentation.Rectangle);
            }
        }

        public override bool CanDeleteSelection(bool recursive)
        {
            return selection != null && App.CanDelete(recursive);
        }

        public override string GetScriptForCopyPaste(INode node, bool recursive)
        {
            return App.GetDuplicateScript(this, node, recursive);
        }

        #endregion

        #region Folding branches

        public void ShowHideChildren(ControllerNode c, bool show)
        {
            if (c == null)
                return;
            c.childrenHidden = !show;
            Layout(c.MyRoot, Stable.Selection);
        }

        /// <summary>Shows the children of a box and hides theirs.</summary>
        public void FoldChildren(ControllerNode c)
        {
            if (c == null)
                return;
            c.childrenHidden = false;
            foreach (ControllerNode child in c.children)
                child.childrenHidden = child.ChildCount > 0;
            Layout(c.MyRoot, Stable.Selection);
        }

        /// <summary>Shows levels more levels below a box.</summary>
        public void UnFoldChildren(ControllerNode c, int levels)
        {
            if (c == null)
                return;
            Unfold(c, levels);
            Layout(c.MyRoot, Stable.Selection);
        }

        private static void Unfold(ControllerNode c, int levels)
        {
            if (levels <= 0)
            {
                c.childrenHidden = c.ChildCount > 0;
                return;
            }
            c.childrenHidden = false;
            foreach (ControllerNode child in c.children)
                Unfold(child, levels - 1);
        }

        /// <summary>Whether some of the levels below the box are hidden, so that showing levels more changes something.</summary>
        public bool HasHiddenLevels(ControllerNode c, int levels)
        {
            if (c == null || c.ChildCount == 0 || levels <= 0)
                return false;
            if (c.childrenHidden)
                return true;
            foreach (ControllerNode child in c.children)
                if (HasHiddenLevels(child, levels - 1))
                    return true;
            return false;
        }

        public override void HideChildren(INode node)
        {
            ShowHideChildren(GetControllerNode(node), false);
        }

        /// <summary>Hides everything below the box, and below its children.</summary>
        public override void Minimize(INode node)
        {
            ControllerNode c = GetControllerNode(node);
            if (c == null)
                return;
            foreach (INode n in node.DepthFirstNoAnnotations)
                GetControllerNode(n).childrenHidden = n.ChildCount > 0;
            Layout(node.MyRoot, Stable.Selection);
        }

        #endregion

        #region Find

        /// <summary>Selects the next box (after the selection, all maps in turn) whose text holds the text.</summary>
        public override void Find(string searchString, bool matchCase, bool next)
        {
            List<INode> order = new List<INode>();
            foreach (INode root in App.GetRoots())
                foreach (INode n in root.DepthFirstOrdered(true))
                    if (!n.Flavor.Is(NodeFlavor.MapNode))
                        order.Add(n);
            if (order.Count == 0)
                return;
            int start = next && selection != null ? order.IndexOf(selection.Abstraction) + 1 : 0;
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = 0; i < order.Count; i++)
            {
                INode n = order[(start + i) % order.Count];
                if (n.Text.IndexOf(searchString, comparison) >= 0)
                {
                    highlighted.Clear();
                    highlighted.Add(n);
                    SetSelection(n);
                    canvas.Invalidate();
                    return;
                }
            }
        }

        public override void HighlightAll(string searchString, bool matchCase)
        {
            highlighted.Clear();
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            foreach (ControllerNode c in controllers.Values)
                if (c.Abstraction.Text.IndexOf(searchString, comparison) >= 0)
                    highlighted.Add(c.Abstraction);
            canvas.Invalidate();
        }

        public override void ClearHighlight()
        {
            highlighted.Clear();
            canvas.Invalidate();
        }

        #endregion

        #region What the boxes show

        public void ToggleMapReferences()
        {
            layoutManager.ShowMapReferences = !layoutManager.ShowMapReferences;
            canvas.Invalidate();
        }

        public void ToggleShowHideLockedHeading()
        {
            showLockedHeading = !showLockedHeading;
            LayoutAll();
            canvas.Invalidate();
        }

        public override void SetLockHeading(INode node, bool lockHeading)
        {
            App.SetTag(node, Tags.HeadingLocked, lockHeading);
        }

        public override void SetShowOutline(INode node, bool show)
        {
            App.SetBoxOutlineShow(node, show, false);
        }

        public void SetImageWidth(INode node, int width)
        {
            App.SetTag(node, Tags.ImageWidth, width.ToString());
        }

        public override void ApplyUserPreferences(IUserPreferences u)
        {
            layoutManager.ShowMapReferences = u.ShowMapReferences;
            showLockedHeading = u.ShowLockedHeading;
            LayoutAll();
            canvas.Invalidate();
        }

        /// <summary>The zoom and the point shown top left, to come back to.</summary>
        public override string ToPersistance()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};{1};{2}", canvas.Zoom, canvas.Origin.X, canvas.Origin.Y);
        }

        #endregion

        #region Text outline and web page

        /// <summary>The text of a branch, a line a box, indented by level.</summary>
        public string GetOutline(INode node, bool html)
        {
            StringBuilder sb = new StringBuilder(html ? "<ul>" : string.Empty);
            Outline(sb, node, 0, html, n => n.Flavor.Rating == Rating.Unrated ? string.Empty : " [" + n.Flavor.Rating + "]");
            if (html)
                sb.Append("</ul>");
            return sb.ToString();
        }

        /// <summary>
        /// Writes a branch as lines indented by level, or as nested HTML lists; after each box's text
        /// comes what after gives for it (text, or HTML in a list).
        /// </summary>
        internal static void Outline(StringBuilder sb, INode node, int level, bool html, Func<INode, string> after)
        {
            if (!node.Flavor.Is(NodeFlavor.MapNode))
            {
                if (html)
                    sb.Append("<li>").Append(WebUtility.HtmlEncode(node.PlainText)).Append(after(node));
                else
                    sb.Append(new string('\t', level)).Append(node.PlainText).Append(after(node)).Append(Environment.NewLine);
                level++;
            }
            if (html && node.ChildCount > 0 && !node.Flavor.Is(NodeFlavor.MapNode))
                sb.Append("<ul>");
            foreach (INode child in node.GetChildren())
                Outline(sb, child, level, html, after);
            if (html && node.ChildCount > 0 && !node.Flavor.Is(NodeFlavor.MapNode))
                sb.Append("</ul>");
            if (html && !node.Flavor.Is(NodeFlavor.MapNode))
                sb.Append("</li>");
        }

        /// <summary>Saves the text outline of the selection's map as a text file the user names.</summary>
        public void ExportAsTextOutline()
        {
            if (selection == null || App.InstanceServices == null)
                return;
            IFileDialogMgmt dialogs = App.InstanceServices.Dialogs;
            dialogs.ShowFileSaveAsDialog(App.InstanceServices.Directory,
                Path.GetFileNameWithoutExtension(App.InstanceServices.Filename) + ".txt", "Text (*.txt)|*.txt");
            if (dialogs.LastDialogResult == IxrorioDialogResult.AcceptedParameters)
                File.WriteAllText(dialogs.LastPath, GetOutline(selection.MyRoot, false), Encoding.UTF8);
        }

        /// <summary>Copies the selection's map (or every map) as a web page list, with its text beside.</summary>
        public void CopyAsHtml()
        {
            StringBuilder html = new StringBuilder(), text = new StringBuilder();
            foreach (INode root in selection == null ? App.GetRoots() : new[] { selection.MyRoot })
            {
                html.Append(GetOutline(root, true));
                text.Append(GetOutline(root, false));
            }
            DataObject data = new DataObject();
            data.SetData(DataFormats.Html, html.ToString());
            data.SetData(DataFormats.UnicodeText, text.ToString());
            Clipboard.SetDataObject(data, true);
        }

        #endregion
    }

    /// <summary>
    /// Frames of a presentation: places and zooms of the canvas grabbed one after the other,
    /// then shown in turn.
    /// </summary>
    public class FramePresentation
    {
        private readonly Ixrorio.Fern.FernCanvas canvas;
        private readonly List<KeyValuePair<PointF, float>> frames = new List<KeyValuePair<PointF, float>>();
        private int current = -1;

        public FramePresentation(Ixrorio.Fern.FernCanvas canvas)
        {
            this.canvas = canvas;
        }

        public int Count { get { return frames.Count; } }

        public void Grab()
        {
            frames.Add(new KeyValuePair<PointF, float>(canvas.Origin, canvas.Zoom));
        }

        public void GoNext()
        {
            if (frames.Count == 0)
                return;
            current = (current + 1) % frames.Count;
            canvas.Zoom = frames[current].Value;
            canvas.Origin = frames[current].Key;
        }

        public void ClearAll()
        {
            frames.Clear();
            current = -1;
        }
    }
}
