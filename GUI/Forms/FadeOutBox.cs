using System.Drawing;
using System.Windows.Forms;

namespace Ixrorio.GUI.Forms
{
    /// <summary>A small message that shows for a while over the other windows and fades away.</summary>
    public class FadeOutBox : Form
    {
        private readonly Timer timer = new Timer { Interval = 60 };

        private FadeOutBox(string message, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Text = title;
            Size = new Size(300, 90);
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            int ticks = 0;
            timer.Tick += delegate
            {
                if (++ticks > 25)
                    Opacity -= 0.1;
                if (Opacity <= 0.1 || ticks > 35) // where the window system keeps no opacity, it closes all the same
                    Close();
            };
        }

        public static void Show(string message, string title)
        {
            FadeOutBox box = new FadeOutBox(message, title);
            box.Show();
            box.timer.Start();
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
