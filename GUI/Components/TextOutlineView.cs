using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.GUI.Components
{
    /// <summary>
    /// The text outline of the selected map: one line a box, indented by its level, numbered,
    /// labelled with its kind and evaluation, coloured by the evaluation.
    /// </summary>
    public class TextOutlineView : UserControl, ITextView
    {
        private readonly RichTextBox box = new RichTextBox { ReadOnly = true, BorderStyle = BorderStyle.None, Dock = DockStyle.Fill, BackColor = Color.White };
        private IMasterApp app;
        private INode shown;

        public TextOutlineView()
        {
            Indent = 4;
            ShowColor = ShowLabels = ShowNumbering = true;
            Controls.Add(box);
        }

        /// <summary>The application whose selected map is shown.</summary>
        public IMasterApp App
        {
            get { return app; }
            set { app = value; ForceRegeneration(); }
        }

        public int Indent { get; set; }
        public bool ShowColor { get; set; }
        public bool ShowLabels { get; set; }
        public bool ShowNumbering { get; set; }

        public bool MapShown { get { return shown != null; } }

        public string GetPlainBranchText(INode node)
        {
            StringBuilder text = new StringBuilder();
            Append(null, text, node, string.Empty, 0);
            return text.ToString();
        }

        public string GetBranchText(INode node, bool rtf)
        {
            if (!rtf)
                return GetPlainBranchText(node);
            using (RichTextBox rich = new RichTextBox())
            {
                Append(rich, new StringBuilder(), node, string.Empty, 0);
                return rich.Rtf;
            }
        }

        /// <summary>Writes a box and, below it, its branch (a map writes only its boxes).</summary>
        private void Append(RichTextBox rich, StringBuilder plain, INode node, string number, int level)
        {
            bool isMap = node.Flavor.Is(NodeFlavor.MapNode);
            if (!isMap)
            {
                string line = new string(' ', Indent * level) + (ShowNumbering && number.Length > 0 ? number + " " : string.Empty)
                    + (ShowLabels && node.Flavor.Rating != Rating.Unrated ? "[" + node.Flavor.Rating + "] " : string.Empty)
                    + node.PlainText.Replace('\n', ' ') + Environment.NewLine;
                plain.Append(line);
                if (rich != null)
                {
                    rich.SelectionStart = rich.TextLength;
                    rich.SelectionColor = !ShowColor ? Color.Black : node.Flavor.Rating == Rating.Accept ? Color.DarkGreen
                        : node.Flavor.Rating == Rating.Reject ? Color.DarkRed : Color.Black;
                    rich.AppendText(line);
                }
            }
            int i = 0;
            foreach (INode child in node.GetChildren())
                Append(rich, plain, child, isMap ? string.Empty : number + (++i) + ".", isMap ? level : level + 1);
        }

        public void CopyAll()
        {
            if (shown == null)
                return;
            DataObject data = new DataObject();
            data.SetData(DataFormats.Rtf, GetBranchText(shown, true));
            data.SetData(DataFormats.UnicodeText, GetPlainBranchText(shown));
            Clipboard.SetDataObject(data, true);
        }

        public void UpdateProperties()
        {
            ForceRegeneration();
        }

        /// <summary>Shows the map of the selection again.</summary>
        public void ForceRegeneration()
        {
            shown = app == null || app.CurrentAbstraction == null ? null : app.CurrentAbstraction.MyRoot;
            box.Clear();
            if (shown == null)
                box.Text = "Select a box to see its map as text.";
            else
                Append(box, new StringBuilder(), shown, string.Empty, 0);
        }

        public override void Refresh()
        {
            ForceRegeneration();
            base.Refresh();
        }
    }
}
