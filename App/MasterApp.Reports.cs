using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// The decision summary: a web page of a map's decision, its options with their
    /// evaluations and, with the analysis, the reasons given for each.
    /// </summary>
    public partial class MasterApp
    {
        public void GenerateDecisionSummary(INode node, bool includeAnalysis, bool refreshOnly)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>Decision summary</title></head><body style=\"font-family:sans-serif\">");
            INode top = node == null ? null : node.MyEffectiveRoot ?? node;
            if (top == null)
                html.Append("<p>Select a box of a map to summarize its decision.</p>");
            else
            {
                html.Append("<h2>").Append(Encode(top.PlainText)).Append("</h2>");
                AppendRating(html, top);
                if (top.ChildCount > 0)
                {
                    html.Append("<h3>Options</h3><ol>");
                    foreach (INode option in top.GetChildren())
                    {
                        html.Append("<li><b>").Append(Encode(option.PlainText)).Append("</b>");
                        AppendRating(html, option);
                        if (includeAnalysis)
                            AppendBranch(html, option);
                        html.Append("</li>");
                    }
                    html.Append("</ol>");
                }
            }
            html.Append("</body></html>");
            LastDecisionSummary = html.ToString();
            if (refreshOnly && gui == null)
                return;
            string path = Path.Combine(Path.GetTempPath(), "DecisionSummary.htm");
            File.WriteAllText(path, LastDecisionSummary, Encoding.UTF8);
            if (gui != null)
                gui.ShowSummary(path);
        }

        private static void AppendRating(StringBuilder html, INode node)
        {
            if (node.Flavor.Rating != Rating.Unrated)
                html.Append(" <i>(").Append(node.Flavor.Rating).Append(")</i>");
        }

        private static void AppendBranch(StringBuilder html, INode node)
        {
            if (node.ChildCount == 0 && node.Annotations.Count == 0)
                return;
            html.Append("<ul>");
            foreach (INode child in node.GetChildren())
            {
                html.Append("<li>").Append(Encode(child.PlainText));
                AppendRating(html, child);
                AppendBranch(html, child);
                html.Append("</li>");
            }
            foreach (INode note in node.Annotations)
                html.Append("<li><i>Note: ").Append(Encode(note.PlainText)).Append("</i></li>");
            html.Append("</ul>");
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }

        /// <summary>Copies the last summary (the Copy All action makes one first), as a web page and as plain text.</summary>
        public void CopyDecisionSummary()
        {
            DataObject data = new DataObject();
            data.SetData(DataFormats.Html, LastDecisionSummary);
            data.SetData(DataFormats.UnicodeText, SummaryText(LastDecisionSummary));
            System.Windows.Forms.Clipboard.SetDataObject(data, true);
        }

        /// <summary>
        /// The text of a summary page as the page reads: a heading or item a line, without the page's title.
        /// </summary>
        private static string SummaryText(string html)
        {
            string text = Regex.Replace(html, "<title>.*?</title>", string.Empty);
            text = Regex.Replace(text, "</h[23]>|</li>|</p>|<[uo]l>", "\n");
            text = Regex.Replace(Regex.Replace(text, "<[^>]+>", string.Empty), "\n+", "\n").Trim();
            return WebUtility.HtmlDecode(text).Replace("\n", Environment.NewLine);
        }
    }

    /// <summary>
    /// The app's clipboard: copies of boxes go to the system clipboard as a script of the
    /// program's own format, with their text beside it for other programs.
    /// </summary>
    public class AppClipboard : IAppClipboard
    {
        private readonly MasterApp app;

        public AppClipboard(MasterApp app)
        {
            this.app = app;
        }

        public bool HasScript
        {
            get { return Clipboard.ContainsData(Constants.CLIPBOARD_FORMAT); }
        }

        public bool HasText
        {
            get { return Clipboard.ContainsText(); }
        }

        /// <summary>Puts a copy of node (with its branch when recursive) on the clipboard.</summary>
        public void Copy(INode node, bool recursive)
        {
            DBC.Require(node != null);
            DataObject data = new DataObject();
            data.SetData(Constants.CLIPBOARD_FORMAT, app.GetDuplicateScript(app.CurrentView, node, recursive));
            StringBuilder text = new StringBuilder();
            foreach (INode n in recursive ? node.DepthFirstNoAnnotations : new INode[] { node })
                text.Append(new string('\t', Math.Max(0, n.Level - node.Level))).Append(n.PlainText).Append(Environment.NewLine);
            data.SetData(DataFormats.UnicodeText, text.ToString());
            Clipboard.SetDataObject(data, true);
        }

        /// <summary>Pastes the copied boxes as a new map, or a line of text per box of a new map.</summary>
        public INode Paste()
        {
            INode first = null;
            app.StartBlock();
            if (HasScript)
                app.RunScript((string)Clipboard.GetData(Constants.CLIPBOARD_FORMAT));
            else if (HasText)
            {
                foreach (string line in Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (first == null)
                    {
                        first = app.Create(NodeFlavor.Custom, true);
                        app.SetText(first, line.Trim());
                    }
                    else
                        app.SetText(app.CreateChild(first, NodeFlavor.Custom), line.Trim());
                }
            }
            app.EndBlock();
            return first;
        }

        /// <summary>Pastes the copied boxes under parent.</summary>
        public void PasteBelow(INode parent)
        {
            app.ScriptManager.SetVariable("PASTE_PARENT", parent);
            string script = (string)Clipboard.GetData(Constants.CLIPBOARD_FORMAT);
            app.RunScript(script.Replace("same_page(\"" + NodeFlavor.MapNode + "\")", "PASTE_PARENT"));
        }
    }

    /// <summary>Finds the boxes whose text holds the text looked for, in the current view.</summary>
    public class StringFinder : IStringFinder
    {
        private readonly MasterApp app;

        public StringFinder(MasterApp app)
        {
            this.app = app;
            Text = string.Empty;
        }

        public string Text { get; set; }
        public bool MatchCase { get; set; }
        public bool HighlightAll { get; set; }

        public bool CanFind
        {
            get { return !string.IsNullOrEmpty(Text) && app.CurrentView != null; }
        }

        /// <summary>
        /// Selects the match after the selected box: the Find Next action (which passes false) and the Find
        /// dialog (true) both go on from the selection, round all maps.
        /// </summary>
        public void Find(bool next)
        {
            DBC.Require(CanFind);
            app.CurrentView.Find(Text, MatchCase, true);
            if (HighlightAll)
                Highlight();
        }

        public void Highlight()
        {
            if (app.CurrentView == null)
                return;
            if (string.IsNullOrEmpty(Text))
                app.CurrentView.ClearHighlight();
            else
                app.CurrentView.HighlightAll(Text, MatchCase);
        }
    }
}
