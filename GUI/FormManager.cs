using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI
{
    /// <summary>
    /// Opens the program's top-level windows with the creator of the document type chosen last,
    /// and shows a splash screen while documents are being recovered (until a window opens).
    /// </summary>
    public class FormManager : IFormManager
    {
        private TopLevelFormCreator creator;
        private Form splash;

        /// <summary>The instance manager the windows belong to; set once it is made.</summary>
        public IInstanceManager InstanceManager { get; set; }

        public void SetTopLevelFormCreator(TopLevelFormCreator creator)
        {
            this.creator = creator;
        }

        public void OpenNewWindow()
        {
            OpenNewWindow(null);
        }

        public void OpenNewWindow(string path)
        {
            creator(InstanceManager, path).Show();
            HideSplashScreen();
        }

        public void ShowSplashScreen()
        {
            splash = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, Size = new Size(360, 110), BackColor = Color.White };
            splash.Controls.Add(new Label { Text = Constants.TITLE_LONG + "\n\nRecovering documents...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            splash.Show();
            Application.DoEvents();
        }

        public void HideSplashScreen()
        {
            if (splash != null)
                splash.Close();
            splash = null;
        }
    }
}
