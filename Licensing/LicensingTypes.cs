using System;
using System.Windows.Forms;
using DesignByContract;
using Ixrorio.Licensing.localhost;

namespace Ixrorio.Licensing
{
    /// <summary>
    /// Which licence service LicServices.GetUrl addresses.
    /// </summary>
    public enum UrlType
    {
        Live,
        TestRemote,
        TestLocal,
        TestRemote_Ecommerce
    }

    /// <summary>
    /// Where in the registry a licence key is kept.
    /// </summary>
    public enum RegistryKeyType
    {
        LOCAL_MACHINE_SOFTWARE
    }

    /// <summary>
    /// The licensing code's contract checks; a broken contract throws, as DBC does.
    /// </summary>
    public static class Contract
    {
        public static void Demand(bool condition, string message)
        {
            DBC.Require(condition, message);
        }

        public static void RequireTrue(bool condition)
        {
            DBC.Require(condition);
        }
    }

    /// <summary>
    /// Where the program's licence manager activates licences: the address comes from the
    /// program's settings (app.config).
    /// </summary>
    public static class LicConstants
    {
        public static string ActivationServerUrl
        {
            get { return Properties.Settings.Default.ActivationServerUrl; }
        }
    }

    /// <summary>
    /// The licence manager of the program's assembly: which version it licenses, where
    /// activated licences are kept and where they are activated.
    /// </summary>
    public class IxrorioLicenseManager
    {
        public IxrorioLicenseManager(System.Reflection.Assembly assembly)
        {
            DBC.Require(assembly != null);
        }

        public string ApplicationVersion { get; set; }
        public string ActivatedLicenseDirectory { get; set; }
        public string ActivationUrl { get; set; }

        /// <summary>True once a licence has been activated; the licence service must issue it.</summary>
        public bool IsActivated { get; private set; }

        /// <summary>Keeps the licence the licence service issued; false when it issued none.</summary>
        public bool Activate(string licenceString)
        {
            if (string.IsNullOrEmpty(licenceString))
                return false;
            System.IO.Directory.CreateDirectory(ActivatedLicenseDirectory);
            System.IO.File.WriteAllText(System.IO.Path.Combine(ActivatedLicenseDirectory, "Licence.xml"), licenceString);
            IsActivated = true;
            return true;
        }
    }
}

namespace Ixrorio.Licensing
{
    /// <summary>
    /// Asks the licence service which version of the program is the latest and tells the user
    /// when a newer one is out (and, when asked to, also when this one is the latest).
    /// </summary>
    public static class LatestVersionCheckerService
    {
        /// <summary>Tell the user also when this version is the latest.</summary>
        public const int SHOW_IF_LATEST = 1;

        /// <summary>Checks the version; quiet leaves failures to reach the service unreported.</summary>
        public static void Check(int show, bool quiet)
        {
            string latest;
            try
            {
                latest = new LicServicesProxy(LicConstants.ActivationServerUrl).CheckLatestVersion(Application.ProductVersion);
            }
            catch (Exception e)
            {
                if (!quiet)
                    MessageBox.Show(LicensingMessages.ERROR_UNABLE_TO_CONNECT_TO_INTERNETFormat(e.Message), Application.ProductName);
                return;
            }
            if (new Version(latest) > new Version(Application.ProductVersion))
                MessageBox.Show("Version " + latest + " is available.", Application.ProductName);
            else if (show == SHOW_IF_LATEST)
                MessageBox.Show("This version (" + Application.ProductVersion + ") is the latest.", Application.ProductName);
        }
    }
}

namespace Ixrorio.Licensing.Properties
{
    using System.Configuration;

    /// <summary>
    /// Application settings of the licensing part: the address of the licence service, set in
    /// the program's configuration file (app.config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string ActivationServerUrl
        {
            get { return (string)this["ActivationServerUrl"]; }
        }
    }
}

namespace Ixrorio.Licensing.localhost
{
    /// <summary>
    /// The login the licence service returns for a new customer.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class CustomerLogin
    {
    }

    /// <summary>The client of the licence service (SOAP), at the address of the settings.</summary>
    [System.Web.Services.WebServiceBinding(Name = "LicServicesSoap", Namespace = "http://tempuri.org/")]
    public class LicServicesProxy : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public LicServicesProxy(string url)
        {
            Url = url;
        }

        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/ActivateNew", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public ActivationStatus ActivateNew(string licenceKey, string version)
        {
            return (ActivationStatus)Invoke("ActivateNew", new object[] { licenceKey, version })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/CheckLatestVersion", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string CheckLatestVersion(string version)
        {
            return (string)Invoke("CheckLatestVersion", new object[] { version })[0];
        }
    }
}
