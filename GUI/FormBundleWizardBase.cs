using System;
using System.ComponentModel;
using System.IO;
using DevComponents.DotNetBar;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI
{
    /// <summary>The texts of the web bundle of a map.</summary>
    public static class BundleResources
    {
        public static string bCisive_BundleName { get { return "Map"; } }
        public static string bCisive_EmailSubject { get { return "A map for you"; } }
        public static string bCisive_EmailBody { get { return "The map is attached as a web bundle: unzip it and open index.html in a web browser."; } }
    }

    /// <summary>
    /// The wizard that exports the map as a web bundle: on finish the bundle is either saved
    /// where the user chooses or attached to a new mail.
    /// </summary>
    public abstract class FormBundleWizardBase : Office2007Form
    {
        protected FormBundleWizardBase()
        {
        }

        protected FormBundleWizardBase(IAppGui app)
        {
            App = app;
        }

        protected IAppGui App { get; private set; }
        protected IUserPreferences Preferences { get { return App.InstanceManager.UserPreferences; } }

        public string BundleName { protected get; set; }
        public string EmailSubject { protected get; set; }
        public string EmailBody { protected get; set; }

        protected abstract bool ZipAndEmail { get; }
        protected abstract string Preference { get; }
        protected abstract void Zip(string file);

        protected void wizard_FinishButtonClick(object sender, CancelEventArgs e)
        {
            string name = BundleName + ".zip";
            if (ZipAndEmail)
            {
                string file = Path.Combine(Path.GetTempPath(), name);
                Zip(file);
                e.Cancel = !SendEmail(file, name);
                return;
            }
            IFileDialogMgmt dialogs = App.InstanceServices.Dialogs;
            dialogs.ShowFileSaveAsDialog(Preferences[UserPreferences.EXPORT_BUNDLE_DIR_KEY], name, "Web bundle (*.zip)|*.zip");
            if (dialogs.LastDialogResult != IxrorioDialogResult.AcceptedParameters)
            {
                e.Cancel = true;
                return;
            }
            Preferences[UserPreferences.EXPORT_BUNDLE_DIR_KEY] = dialogs.LastDirectory;
            Preferences[UserPreferences.EXPORT_BUNDLE_OPTION_KEY] = Preference;
            Zip(dialogs.LastPath);
        }

        /// <summary>Attaches the bundle to a new mail; false, when the mail could not be written, after saying so.</summary>
        protected virtual bool SendEmail(string attachment, string fileName)
        {
            MapiMailMessage mail = new MapiMailMessage { Subject = EmailSubject, Body = EmailBody };
            mail.Files.Add(attachment);
            try
            {
                mail.ShowDialog();
            }
            catch (Exception exception)
            {
                App.InstanceServices.Dialogs.ShowWarning(Properties.Resources.EMAILCHECK_notwritten, exception.Message);
                return false;
            }
            return true;
        }
    }
}
