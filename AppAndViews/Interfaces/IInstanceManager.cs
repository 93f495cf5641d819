using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// The instance manager of tekChart. Used to maintain all instances opened in the
    /// entire program.
    /// </summary>
    public interface IInstanceManager
    {
        IUserPreferences UserPreferences { get; }

        /// <summary>
        /// Get the template manager for the active app
        /// </summary>
        ITemplateManager GetTemplateManager(string type);

        void OpenNewInstance();
        void OpenNewInstance(string path);
        void SelectNewInstanceDocumentType(string type);
        IInstance[] GetOpenInstances();
        IInstance GetInstanceWithOpenFile(string path);
        void CloseAllInstances();

        /// <summary>
        /// Does the instance manager contain the given instance
        /// </summary>
        bool Contains(IInstance instance);
        void RegisterDocumentType(string type, DocumentType documentType);

        void ConstructTemplateManager(string type);
        DocumentType GetDocumentType(string type);

        /// <summary>
        /// Called by IMasterApp so we can keep track of the number of instances. This
        /// fires the IsLastInstance event in the instance manager.
        /// </summary>
        void Add(IInstance instance);
        void Remove(IInstance instance);
        Ixrorio.Licensing.IxrorioLicenseManager LicenseManager { get; }
        Ixrorio.Licensing.IxrorioLicenseManager GetLicenseManager(System.Reflection.Assembly assembly);
        string AutoSaveDirectory { get; }
        void DeleteBackupFile(string Filename);
    }
}
