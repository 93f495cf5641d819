using System.Configuration;

namespace Ixrorio.AppAndViews.Interfaces.Properties
{
    /// <summary>
    /// Application settings of the interfaces part: the address of the upload service and the
    /// spelling dictionary, set in the program's configuration file (app.config).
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
        public string IApp_Bickr_BickrAPI
        {
            get { return (string)this["IApp_Bickr_BickrAPI"]; }
        }

        /// <summary>The word list the spelling check uses, one word a line.</summary>
        [ApplicationScopedSetting]
        public string SpellingDictionary
        {
            get { return (string)this["SpellingDictionary"]; }
        }
    }
}
