using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Licensing;
using Ixrorio.Licensing.localhost;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.GUI.Forms
{
    /// <summary>A small dialog laid out as rows of a label and a field, with OK and Cancel.</summary>
    public class FormFields : Form
    {
        private readonly Panel rows = new Panel { Dock = DockStyle.Fill };
        private int nextTop = 8;
        protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };

        public FormFields(string title, params string[] buttons)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(440, 220);
            Controls.Add(rows);
            Controls.Add(Buttons);
            foreach (string text in buttons.Length > 0 ? buttons : new[] { "Cancel", "OK" })
            {
                Button b = new Button { Text = text, DialogResult = text == "Cancel" || text == "Close" ? DialogResult.Cancel : DialogResult.OK };
                Buttons.Controls.Add(b);
                if (b.DialogResult == DialogResult.OK)
                    AcceptButton = b;
                else
                    CancelButton = b;
            }
        }

        protected T Row<T>(string label, T field) where T : Control
        {
            int height = Math.Max(24, field.Height);
            rows.Controls.Add(new Label { Text = label, TextAlign = ContentAlignment.MiddleLeft, Bounds = new Rectangle(8, nextTop, 116, height) });
            field.Bounds = new Rectangle(128, nextTop, 290, height);
            rows.Controls.Add(field);
            nextTop += height + 6;
            return field;
        }
    }

    /// <summary>Finds text in the boxes of the map: the next box that holds it, and all of them highlighted.</summary>
    public class FormFind : FormFields
    {
        public FormFind(IStringFinder finder) : base("Find", "Close", "Find Next")
        {
            TextBox text = Row("Find:", new TextBox { Text = finder.Text });
            CheckBox matchCase = Row(string.Empty, new CheckBox { Text = "Match case", Checked = finder.MatchCase });
            CheckBox highlight = Row(string.Empty, new CheckBox { Text = "Highlight all", Checked = finder.HighlightAll });
            ((Button)AcceptButton).DialogResult = DialogResult.None;
            ((Button)CancelButton).Click += delegate { Close(); }; // shown modeless: its Close button closes it
            ((Button)AcceptButton).Click += delegate
            {
                finder.Text = text.Text;
                finder.MatchCase = matchCase.Checked;
                finder.HighlightAll = highlight.Checked;
                if (finder.CanFind)
                    finder.Find(true);
                else
                    finder.Highlight();
            };
        }
    }

    /// <summary>Edits the link of a box: the address (a web page or a file), its description and where it opens.</summary>
    public class FormHyperlink : FormFields
    {
        public FormHyperlink(IMasterApp app, INode node) : base("Hyperlink")
        {
            IHyperlink link = node.Hyperlink;
            TextBox url = Row("Address:", new TextBox { Text = link == null ? string.Empty : link.Url });
            Button browse = Row(string.Empty, new Button { Text = "File..." });
            TextBox description = Row("Description:", new TextBox { Text = link == null ? string.Empty : link.Description });
            CheckBox external = Row(string.Empty, new CheckBox { Text = "Open outside the program", Checked = link != null && link.OpenExternally });
            browse.Click += delegate
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        url.Text = dialog.FileName;
            };
            FormClosed += delegate
            {
                if (DialogResult == DialogResult.OK)
                    app.SetHyperlink(node, string.Empty, url.Text.Trim(), description.Text.Trim(), external.Checked);
            };
        }
    }

    /// <summary>Exports the picture of the selected map (of every map when none is selected) as an image file of a chosen size.</summary>
    public class FormImageExport : FormFields
    {
        public FormImageExport(FernView view, IFileDialogMgmt dialogs) : base("Export As Image")
        {
            Rectangle area = view.Extent(view.Selection == null ? Specificity.Workspace : Specificity.Map);
            Row("Picture of:", new Label { Text = view.Selection == null ? "Every map" : "The selected map", TextAlign = ContentAlignment.MiddleLeft });
            NumericUpDown scale = Row("Size (%):", new NumericUpDown { Minimum = 10, Maximum = 400, Value = 100 });
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (DialogResult != DialogResult.OK)
                    return;
                dialogs.ShowFileSaveImageDialog(null, "Map.png");
                if (dialogs.LastDialogResult != IxrorioDialogResult.AcceptedParameters)
                {
                    e.Cancel = true;
                    return;
                }
                // the picture keeps a margin of 16 around the boxes, as the view draws it
                int width = Math.Max(Constants.EXPORT_IMAGE_SIZE_MINIMUM, (int)((area.Width + 32) * scale.Value / 100));
                int height = Math.Max(Constants.EXPORT_IMAGE_SIZE_MINIMUM, (int)((area.Height + 32) * scale.Value / 100));
                view.ExportAsImage(dialogs.LastPath, dialogs.LastImageFilterSelected ?? ImageFormat.Png, width, height);
            };
        }
    }

    /// <summary>Activates the licence with a key at the licence service, which issues it or says why not.</summary>
    public class FormActivation : FormFields
    {
        public FormActivation(IxrorioLicenseManager licence) : base(LicensingMessages.DIALOG_TITLE_ACTIVATION_INPUT_NEW, "Cancel", LicensingMessages.BUTTON_ACTIVATE)
        {
            Label instructions = Row(string.Empty, new Label { Text = LicensingMessages.INSTRUCTION_NEWFormat(Constants.PRODUCT_NAME), Height = 40 });
            TextBox key = Row("Licence key:", new TextBox());
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (DialogResult != DialogResult.OK)
                    return;
                string message;
                try
                {
                    ActivationStatus status = new LicServicesProxy(licence.ActivationUrl).ActivateNew(key.Text.Trim(), licence.ApplicationVersion);
                    message = status.IsActivated && licence.Activate(status.LicenceString) ? LicensingMessages.SUCCESS : LicensingMessages.ERROR_ACTIVATINGFormat(status.Message);
                }
                catch (Exception x)
                {
                    message = LicensingMessages.ERROR_ACTIVATINGFormat(x.Message);
                }
                MessageBox.Show(this, message, Text);
                if (!licence.IsActivated)
                    e.Cancel = true;
            };
        }
    }
}
