/*
 * Keeps the slide list and the two settings tabs in step through one DisplayController, which the
 * constructor creates and shares with the list view. Selecting a slide calls UpdateSlideOptions,
 * which copies that slide's title, content type and outline style into the controls. Edits then
 * flow back through the controller's presentation: content and outline style when a radio box
 * becomes checked, the title when its box loses focus, and the footer on every footer change.
 * Choosing a template goes through the controller and repaints the whole panel.
 */
using System;
using System.Windows.Forms;
using Ixrorio.PowerPoint.Model;
using System.IO;

namespace Ixrorio.PowerPoint.View {
    public partial class PowerPointControl : UserControl {
        // Properties
        private int SelectedIndex {
            // Returns -1 when no slide is selected, and every handler that indexes the
            // presentation relies on that.
            get { return PowerPointListView.SelectedIndex; }
        }

        // Constructors
        public PowerPointControl() {
            InitializeComponent();

            // The controller must know both the list view and this control, and the list view must
            // know the controller, before any selection event can arrive.
            Controller = new DisplayController();
            Controller.View = PowerPointListView;
            Controller.Control = this;
            PowerPointListView.Controller = Controller;
            PowerPointListView.SelectedIndexChanged += new EventHandler(PowerPointListView_SelectedIndexChanged);
            PowerPointListView.SlidePreviewSize = Presentation.SlidePreviewSize;
            // Sets the starting state of the controls; with nothing selected they are cleared and
            // disabled.
            UpdateSlideOptions();
        }

        // Event handlers
        private void PowerPointListView_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateSlideOptions();
        }

        private void CB_ImageOnly_CheckedChanged(object sender, EventArgs e) {
            // Acts only when the box becomes checked, so clearing both boxes in
            // UpdateSlideOptions, or unchecking the other radio, never changes the slide.
            if (this.CB_ImageOnly.Checked) {
                SetSlideContent(Content.Image);
            }
        }

        private void CB_TextOnly_CheckedChanged(object sender, EventArgs e) {
            if (this.CB_TextOnly.Checked) {
                SetSlideContent(Content.TextOutline);
            }
        }

        /// <summary>
        /// Uses the current selection, so it is reached only when a radio box is checked, which
        /// needs a selected slide.
        /// </summary>
        private void SetSlideContent(Content content) {
            Controller.Presentation.SetSlideContent(Controller.Presentation[SelectedIndex], content);
        }

        private void CB_OutlineStyleNumbered_CheckedChanged(object sender, EventArgs e) {
            if (this.CB_OutlineStyleNumbered.Checked) {
                SetSlideOutlineStyle(TextOutlineStyle.Numbered);
            }
        }

        private void CB_OutlineStyleBullets_CheckedChanged(object sender, EventArgs e) {
            if (this.CB_OutlineStyleBullets.Checked) {
                SetSlideOutlineStyle(TextOutlineStyle.Bullets);
            }
        }

        private void SetSlideOutlineStyle(TextOutlineStyle style) {
            Controller.Presentation[SelectedIndex].TextOutlineStyle = style;
        }

        private void TB_Title_KeyDown(object sender, KeyEventArgs e) {
            // Marking the key handled and moving focus to the list raises Leave, so Enter commits
            // the title the same way tabbing away does.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                e.Handled = true;
                PowerPointListView.Focus();
            }
        }

        /// <summary>
        /// Leave can fire after the selection is cleared; with SelectedIndex at -1 the typed title
        /// is dropped.
        /// </summary>
        private void TB_Title_Leave(object sender, EventArgs e) {
            if (SelectedIndex != -1) {
                Controller.Presentation.SetSlideTitle(Controller.Presentation[SelectedIndex], this.TB_Title.Text);
            }
        }

        private void TB_Footer_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                e.Handled = true;
                PowerPointListView.Focus();
            }
        }

        private void TB_Footer_Leave(object sender, EventArgs e) {
            // Sends the footer text and the slide-number flag together, so a change to either
            // rewrites both. Refresh then repaints the previews.
            Controller.Presentation.SetFooter(this.TB_Footer.Text, CB_FooterSlideNumbers.Checked);
            PowerPointListView.Refresh();
        }

        private void CB_FooterSlideNumbers_CheckedChanged(object sender, EventArgs e) {
            Controller.Presentation.SetFooter(this.TB_Footer.Text, CB_FooterSlideNumbers.Checked);
            PowerPointListView.Refresh();
        }

        private void BI_ThemeBrowse_Click(object sender, EventArgs e) {
            openFileDialog1.Filter = "PowerPoint Templates (*.pot)|*.pot";
            openFileDialog1.InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft\\Templates\\");
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                // The wait cursor covers only the template load. The file name is shown only after
                // the template is applied.
                Cursor = Cursors.WaitCursor;
                Controller.SetTheme(openFileDialog1.FileName);
                Refresh();
                Cursor = Cursors.Default;
                textBoxX1.Text = Path.GetFileName(openFileDialog1.FileName);
            }
        }

        internal void UpdateSlideOptions() {
            if (SelectedIndex != -1) {
                Slide slide = Controller.Presentation[SelectedIndex];
                this.TB_Title.Enabled = true;
                this.TB_Title.Text = slide.Title;
                // Example: an image slide checks Image, clears Text Outline and hides the outline
                // style group, since that group matters only for text outlines.
                bool isImage = slide.ContentType == Content.Image;
                this.CB_ImageOnly.Checked = isImage;
                this.CB_TextOnly.Checked = !isImage;
                this.CB_ImageOnly.Enabled = true;
                this.CB_TextOnly.Enabled = true;
                GP_OutlineStyleOptions.Visible = !isImage;
                this.CB_OutlineStyleNumbered.Checked = slide.TextOutlineStyle == TextOutlineStyle.Numbered;
                // Bullets is checked for any style other than Numbered, so exactly one style box
                // is checked.
                this.CB_OutlineStyleBullets.Checked = !this.CB_OutlineStyleNumbered.Checked;
            } else {
                this.TB_Title.Enabled = false;
                this.TB_Title.Text = "";
                this.CB_ImageOnly.Checked = false;
                this.CB_TextOnly.Checked = false;
                this.CB_ImageOnly.Enabled = false;
                this.CB_TextOnly.Enabled = false;
                GP_OutlineStyleOptions.Visible = false;
            }
        }

    }
}
