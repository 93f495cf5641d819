/*
 * Runs a borderless, topmost slideshow window over a given screen rectangle. Show stores the
 * presentation and starting index, sizes the slide image from the first slide, places the window
 * and draws the first slide. Key presses and left clicks then move one shared index up or down,
 * and UpdateSlide redraws from it. Index values 0 to Length-1 show slides, Length shows the exit
 * prompt, and anything past that closes the window.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixrorio.PowerPoint.Model;

namespace Ixrorio.PowerPoint.View
{
    public class SlideShow : Form
    {
        private static IntPtr HWND_TOP = IntPtr.Zero;
        private const int SWP_SHOWWINDOW = 64;

        private int _index;
        private Presentation _presentation;
        private Size _slidePreviewSize;

        public SlideShow()
        {
            InitializeComponent();
            // Double buffering, with all painting done in WM_PAINT, keeps the full-screen
            // background image from flickering when it is replaced.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            WindowState = FormWindowState.Maximized;
            FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
            // Centers the letterboxed slide image on the black form background.
            BackgroundImageLayout = ImageLayout.Center;
        }

        public void Show(Presentation presentation, Rectangle bounds, int startingIndex)
        {
            _presentation = presentation;
            _index = startingIndex;
            // Must run after _presentation is set, because it reads the first slide, and before
            // UpdateSlide, which renders at the size it computes.
            SetSlidePreviewSize(bounds);
            // Moves and shows the window over the given bounds, so the show appears on the screen
            // those bounds describe.
            SetWindowPos(Handle, HWND_TOP, bounds.X, bounds.Y, bounds.Width, bounds.Height, SWP_SHOWWINDOW);
            Bounds = bounds; // where SetWindowPos is not carried out (Mono)
            UpdateSlide(_index);
            Show();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Dispose();
            }
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down || e.KeyCode == Keys.Space ||
                e.KeyCode == Keys.Return)
            {
                ShowNextImage();
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Back)
            {
                ShowPrevImage();
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowNextImage();
            }
            base.OnMouseClick(e);
        }

        private void ShowPrevImage()
        {
            // Clamps at the first slide, so going back from slide 0 redraws slide 0.
            _index = Math.Max(0, _index - 1);
            UpdateSlide(_index);
        }

        private void ShowNextImage()
        {
            _index++;
            UpdateSlide(_index);
        }

        private void UpdateSlide(int index)
        {
            // Index Length is the end screen, so one more advance from there closes the show.
            if (index > _presentation.Length)
            {
                Dispose();
                return;
            }
            if (index == _presentation.Length)
            {
                BackgroundImage = null;
                L_ExitSlideShowInstructions.Visible = true;
                return;
            }
            // The thumbnail is drawn at the fit-to-screen size, so it needs no further scaling.
            BackgroundImage = _presentation[index].Component.GetThumbnail(_slidePreviewSize);
            L_ExitSlideShowInstructions.Visible = false;
        }

        private void SetSlidePreviewSize(Rectangle bounds)
        {
            // Every slide is sized from slide 0's dimensions.
            var slideSize = _presentation[0].Component.Size;
            var slideAspectRatio = (double)slideSize.Width / slideSize.Height;
            int w, h;
            // Fits the slide inside the bounds and keeps its aspect ratio. For a 4:3 slide on
            // 1920x1080, 1.33 is not greater than 1.78, so the height stays 1080 and the width
            // becomes 1440.
            if (slideAspectRatio > (double)bounds.Width / bounds.Height)
            {
                w = bounds.Width;
                h = (int)(w / slideAspectRatio);
            }
            else
            {
                h = bounds.Height;
                w = (int)(h * slideAspectRatio);
            }
            _slidePreviewSize = new Size(w, h);
        }

        // Win32

        [DllImport("user32.dll")]
        public static extern void SetWindowPos(
            IntPtr hwnd,
            IntPtr hwndInsertAfter, 
            int X,
            int Y,
            int width,
            int height,
            uint flags);

        // windows designer code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label L_ExitSlideShowInstructions;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideShow));
            this.L_ExitSlideShowInstructions = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // L_ExitSlideShowInstructions
            // 
            resources.ApplyResources(this.L_ExitSlideShowInstructions, "L_ExitSlideShowInstructions");
            this.L_ExitSlideShowInstructions.ForeColor = System.Drawing.Color.White;
            this.L_ExitSlideShowInstructions.Name = "L_ExitSlideShowInstructions";
            // 
            // SlideShow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.L_ExitSlideShowInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SlideShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
