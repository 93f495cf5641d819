using DesignByContract;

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
}
