/*
 * Stand-in for the RTBWithMargin control, an outside Windows Forms control that the note editor
 * uses: a rich text box set in from its edges by a left and a top margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RTBWithMargin
{
    /// <summary>A rich text box set in from the control's edges by a left and a top margin (it takes the control's font).</summary>
    public class RTBWithMargin : UserControl
    {
        private readonly RichTextBox box = new RichTextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };

        public RTBWithMargin()
        {
            BackColor = Color.White;
            Controls.Add(box);
        }

        public RichTextBox Control { get { return box; } }

        public string RTF
        {
            get { return box.Rtf; }
            set
            {
                if (string.IsNullOrEmpty(value) || !value.StartsWith(@"{\rtf"))
                    box.Text = value ?? string.Empty;
                else
                    box.Rtf = value;
            }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public int LeftMargin
        {
            get { return Padding.Left; }
            set { Padding = new Padding(value, Padding.Top, 0, 0); }
        }

        public int TopMargin
        {
            get { return Padding.Top; }
            set { Padding = new Padding(Padding.Left, value, 0, 0); }
        }

        public new bool Focus()
        {
            return box.Focus();
        }
    }
}
