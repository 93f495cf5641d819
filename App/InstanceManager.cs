/*
 * Keeps the list of open document windows (instances) and a registry of document types keyed by
 * strings, and hands window creation to the injected form manager. Construction makes sure the
 * common and user data directories and an AutoSaves folder exist, and starts with a null
 * preferences object that the path-taking constructor replaces. A document type must be registered
 * before its template manager is built or fetched. While no windows are open, RecoverBackupFiles
 * offers to reopen every file left in the auto-save folder and then deletes those files. The
 * license manager is created on first request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DesignByContract;
using Ixrorio.Licensing;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;


namespace Ixrorio.App
{
    public class InstanceManager : IInstanceManager
    {
        public InstanceManager(IFormManager formManager, IFileDialogMgmt fdm)
        {
            DBC.Require(formManager != null);
            DBC.Require(fdm != null);
            
            formManager_ = formManager;
            instances_ = new List<IInstance>();
            formMgmt_ = fdm;
            
            Services.CreateCommonDataDirectory();
            Services.CreateUserDataDirectory();
            
            // The path is built by plain concatenation and ends with a separator, so backup file
            // names can be appended directly.
            AutoSaveDirectory = Constants.UserApplicationDataDirectory + "AutoSaves" + Path.DirectorySeparatorChar;
            if ( !Directory.Exists(AutoSaveDirectory) ) {
                Directory.CreateDirectory(AutoSaveDirectory);
            }
            // Both constructors leave a non-null preferences object; the second one overwrites
            // this default.
            userPreferences_ = new NullUserPreference();
        } // InstanceManager
        
        public InstanceManager (IFormManager formManager, IFileDialogMgmt fdm, string userPreferencePath)
            : this(formManager, fdm)
        {
            userPreferences_ = new UserPreferences(userPreferencePath);
        } // ctor
        
        #region Properties

        /// <summary>
        /// Map of available documenat types managed by the instance manager.
        /// Document types include questions, alternatives, pros, cons, etc....
        /// </summary>
        public Dictionary<string, DocumentType> DocumentTypes
        {
            get { return documentTypes_; }
        }
        #endregion Properties
        
        private Dictionary<string, DocumentType> documentTypes_ = new Dictionary<string, DocumentType>();
        
        #region Methods

        // ----------------------------------
        // *** Public interface methods *** 
        // ----------------------------------
        
        /// <summary>
        /// Indicates where a document type is managed by the instance
        /// manager. ie. Has already been added via RegisterDocumentType()
        /// </summary>
        /// <param name="type">Document type.</param>
        /// <returns>True if type is managed by this instance.</returns>
        public bool HasDocumentType(string type)
        {
            // A null type returns false here, where ContainsKey would throw.
            return (type != null) ? documentTypes_.ContainsKey(type) : false;
        } // HasDocumentType
        
        
        /// <summary>
        /// Set the next top-level form (eg, question, issue etc) to be the
        /// one corresponding to the given document type.
        /// </summary>
        /// <param name="type">Document type.</param>
        public void SelectNewInstanceDocumentType(string type)
        {
            TopLevelFormCreator creator = null;
            if (HasDocumentType(type)) {
                creator = documentTypes_[type].NewForm;
            }
            // For an unregistered type, a null creator is passed to the form manager.
            formManager_.SetTopLevelFormCreator(creator);
        } // SelectNewInstanceDocumentType
        
        public void RegisterDocumentType(string type, DocumentType documentType)
        {
            DBC.Require(documentType != null);

            // Registering an existing key replaces its entry; a null key makes the dictionary
            // throw.
            documentTypes_[type] = documentType;
            DBC.Ensure(HasDocumentType(type));
        } // RegisterDocumentType


        public void ConstructTemplateManager(string type)
        {
            // An unregistered type throws KeyNotFoundException here; any earlier template manager
            // for the type is replaced.
            DocumentType docType = documentTypes_[type];
            docType.TemplateManager = new TemplateManager(formMgmt_, docType.ResourceFolderName);
        } // ConstructTemplateManager


        public DocumentType GetDocumentType(string type)
        {
            DBC.Require(HasDocumentType(type), "Document with identifier " + type);
            return documentTypes_[type];
        } // GetDocumentType
        
        
        public IInstance[] GetOpenInstances()
        {
            // Returns a copy, so callers can iterate it while windows open or close.
            return instances_.ToArray();
        } // GetOpenInstances
        
                
        public void CloseAllInstances()
        {
            // The loop runs over a snapshot, so instances leaving the list during Exit do not
            // disturb it.
            foreach (var instance in instances_.ToArray())
                 instance.Gui.Exit();
        } // CloseAllInstances


        public bool Contains(IInstance instance)
        {
            return instances_.Contains(instance);
        } // Contains
        
        
        public void Add(IInstance instance)
        {
            DBC.Require(instance != null);
            // Each instance may be added only once.
            DBC.Require(!Contains(instance));
        
            instances_.Add(instance);
        } // Add
        
        
        public void Remove(IInstance instance)
        {
            DBC.Require(instance != null);
            DBC.Require(Contains(instance));

            instances_.Remove(instance);
        } // Remove
        
        
        // ----------------------------------
        // *** Application level operations ***
        // ----------------------------------
        
        public void OpenNewInstance()
        {
            formManager_.OpenNewWindow();
        } // OpenNewInstance
        
        
        public void OpenNewInstance(string path)
        {
            formManager_.OpenNewWindow(path);
        } // OpenNewInstance


        public IInstance GetInstanceWithOpenFile(string path)
        {
            IInstance containingInstance = null;
            var instances = GetOpenInstances();

            for (int i = 0; i < instances.Length; i++) {
                // The given path is expanded with GetFullPath and compared with each stored path
                // by exact string equality; the first match is returned, or null if there is none.
                if ( Path.GetFullPath(path) == instances[i].Path) {
                    containingInstance = instances[i];
                    break;
                }
            }
            return containingInstance;
        } // GetInstanceWithOpenFile
        
        
        public ITemplateManager GetTemplateManager(string type)
        {
            DBC.Require(HasDocumentType(type), "Document type not recognised in InstanceManagerImpl.GetTemplateManager: " + type);
            return documentTypes_[type].TemplateManager;
        } // GetTemplateManager


        #region License Management

        /// <summary>
        /// This is here to be consistent with the top-level App interface.
        /// </summary>
        public IxrorioLicenseManager LicenseManager {
            get { return licenseManager; }
        } // LicenseManager


        public IxrorioLicenseManager GetLicenseManager(Assembly assembly)
        {
            DBC.Require(assembly != null);

            // The manager is built only once; later calls return the same object and ignore their
            // assembly argument, and LicenseManager stays null until this first call.
            if (licenseManager == null) {
                licenseManager = new IxrorioLicenseManager(assembly);
                licenseManager.ApplicationVersion  = Constants.ProductVersion;
                licenseManager.ActivatedLicenseDirectory = Constants.CommonApplicationDataDirectory;
                licenseManager.ActivationUrl = Licensing.LicConstants.ActivationServerUrl;
            }
            return licenseManager;
        } // GetLicenseManager

        #endregion License Management


        public IUserPreferences UserPreferences {
            get { return userPreferences_; }
        } // UserPreferences
        
        
        #region Auto-save support

        public string AutoSaveDirectory {
            get { return autoSaveDirectory_; }
            set { autoSaveDirectory_ = value; }
        } // AutoSaveDirectory
        

        public bool RecoverBackupFiles ()
        {
            bool recovered = false;
            
            // Does nothing once any instance is open.
            if ( instances_.Count == 0 ) {
                var fileList = Directory.GetFiles(AutoSaveDirectory);
                int backupCount = fileList.Length;
                
                if (backupCount > 0) {
                    // E.g. one file gives "1 document" and three give "3 documents".
                    string dialogMessage = backupCount.ToString() + " document" + ((backupCount > 1) ? "s" : string.Empty);
                    
                    // Any reply other than Yes skips reopening, but the backups are still deleted
                    // below.
                    var result = formMgmt_.ShowError("{0} has quit unexpectedly\n{1}", Constants.PRODUCT_NAME, dialogMessage);                    
                    if (result == IxrorioDialogResult.Yes) {
                        recovered = true;
                        formManager_.ShowSplashScreen ();
                        
                        foreach ( string backupFilePath in fileList ) {
                            try {
                                OpenNewInstance(backupFilePath);
                                // Takes the last instance in the list as the window just opened,
                                // relying on OpenNewInstance having added it at the end.
                                var instance = instances_[instances_.Count-1];
                                instance.RecoverFile(backupFilePath);
                            } catch {
                                // A failed file hides the splash screen and is reported, and the
                                // loop continues with the next backup.
                                formManager_.HideSplashScreen ();
                                formMgmt_.ShowError("{0} was unable to recover {1}", Constants.PRODUCT_NAME, backupFilePath);
                            }
                        }
                    }
                    // The folder is listed again and every file in it is deleted, recovered or
                    // not, so the same backups are not offered on a later run.
                    DeleteBackups(GetBackupFilesList());
                }
            }
            return recovered;
        } // RecoverBackupFiles


        public void DeleteBackupFile (string path)
        {
            var list = new List<string>();
            list.Add(path);
            // A single path is wrapped in a list so that it uses the same error reporting as bulk
            // deletion.
            DeleteBackups(list);
        } // DeleteBackupFile
        
        
        void DeleteBackups (List<string> filesToDelete)
        {
            string errorsEncountered = string.Empty;
            string resultCodeString = string.Empty;
            // A failure does not stop the loop: every failed path is appended on its own indented
            // line, only the first exception message is kept, and one dialog reports them all.
            foreach ( string path in filesToDelete ) {
                try {
                    File.Delete(path);
                } catch (Exception x) {
                    errorsEncountered += Environment.NewLine + "                     " + path;
                    if (resultCodeString == string.Empty) {
                        resultCodeString = "Result code was " + x.Message + ".";
                    }
                }
            }
            
            if ( errorsEncountered.Length > 0 ) {
                formMgmt_.ShowError("Can't delete the following temporary files:" +
                                    "{0}{1}",
                                    resultCodeString, errorsEncountered);
            }
        } // DeleteBackups
        
        
        List<string> GetBackupFilesList ()
        {
            // Every file in the folder counts as a backup; nothing filters by name or extension.
            var filesInDir = Directory.GetFiles(AutoSaveDirectory);
            var filesToDelete = new List<string>(filesInDir);
            return filesToDelete;
        } // GetBackupFilesList
        #endregion Auto-save support
        
        #endregion Methods
        
        #region InstanceManager Implementation
        
        /// <summary>
        /// Open instances in the order they were added; RecoverBackupFiles depends on the newest
        /// being last.
        /// </summary>
        List<IInstance> instances_;
        /// <summary>
        /// Dialog service used to show errors and the recovery question, and passed to each
        /// template manager.
        /// </summary>
        IFileDialogMgmt formMgmt_;
        IFormManager formManager_;
        IxrorioLicenseManager licenseManager;
        IUserPreferences userPreferences_;
        string autoSaveDirectory_;
        #endregion InstanceManager Implementation
    } // InstanceManager
} // Ixrorio.App
