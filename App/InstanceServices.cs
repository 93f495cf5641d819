/*
 * Manages the life of one document window: empty, new and untitled, or opened from a file and
 * titled. It shows file dialogs through the dialog service and passes the real work to delegates
 * the views assign: Load, Save, CreateNew, Abandoned and IsDirtyHandler. The interactive methods
 * run the dialogs and route to the internal open, save and new methods. Those methods update the
 * filename, directory and recent-files list, then raise ChangeState. Each instance adds itself to
 * the instance manager on construction and is removed when its form closes, and a timer raises
 * AutoSave while a document is open.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.DocumentFiler;
using System.IO;
using Ixrorio.AppAndViews;
using DesignByContract;

namespace Ixrorio.App
{
	public class InstanceServices : IInstance, IInstanceServices
	{
		string extOpenFileFilter = "";
		public string OpenFileFilter { get { return this.extOpenFileFilter; } set { this.extOpenFileFilter = value; } }
		string extSaveFileFilter = "";
		public virtual string SaveFileFilter { get { return this.extSaveFileFilter; } set { this.extSaveFileFilter = value; } }
		readonly IGui extGui;
		readonly IFileDialogMgmt extDialogs;
		readonly IInstanceManager extInstanceManager;
		
		public InstanceServices (IInstanceManager instanceManager, IGui gui, IFileDialogMgmt fileDialogMgmt, string type)
		{
			#region Interface Invariants
			DBC.Require(instanceManager != null);
			DBC.Require (gui != null);
			DBC.Require (fileDialogMgmt != null);
			#endregion
			extInstanceManager = instanceManager;
			this.extGui = gui;
			this.extDialogs = fileDialogMgmt;
			// Set before any DocumentType access, because DocumentType looks up the type by this
			// name through the instance manager.
			DocumentTypeName = type;
			FileExtension = DocumentType.FileExtension;
			UntitledFilename = LocalizedString.Untitled;
			OpenFileFilter = DocumentType.OpenFileFilter;
			SaveFileFilter = LocalizedString.SaveFileFilterFormat (DocumentType.Title,
			                                                       "*" + DocumentType.FileExtension);

			// Balances the InstanceManager.Add below, so a closed window drops out of the
			// manager's list.
			Gui.FormClosed += OnFormClosed;

			// Falls back from the preferred folder to the personal folder and then to the temp
			// path, because SetDirectoryTo requires the directory to exist.
			string initialDir = DefaultDir;
			if (initialDir == null || !System.IO.Directory.Exists (initialDir)) {
				initialDir = System.Environment.GetFolderPath (Environment.SpecialFolder.Personal);
				if (! System.IO.Directory.Exists (initialDir)) {
					initialDir = System.IO.Path.GetTempPath ();
				}
			}
			SetDirectoryTo (initialDir);
			// A new instance is untitled, and isEmpty is set to true below, so no document is open
			// until New or Open runs.
			ResetDocumentToUntitled ();
			DBC.Ensure (!IsTitled);
			InstanceManager.Add (this);
			
			isEmpty = true;
			
			// Fires every 300000 ms (five minutes) once started. AutoSaveDirectory and Filename
			// are joined with no separator, so the directory value must already end with one.
			this.timer = new System.Windows.Forms.Timer ();
			this.timer.Interval = 300000;
			this.timer.Tick += (delegate(object sender, EventArgs e) {
				string path;
				if (! Filename.EndsWith (DocumentType.FileExtension)) {
					path = InstanceManager.AutoSaveDirectory + Filename + DocumentType.FileExtension;
				} else {
					path = InstanceManager.AutoSaveDirectory + Filename;
				}
				OnAutoSave (path);
			});
			
			// The field starts false, so this assignment counts as a change and starts the timer.
			AutoSaveEnabled = true;
		}
		#region IInstanceServices
		public IGui Gui { get { return this.extGui; } }
		public IFileDialogMgmt Dialogs { get { return this.extDialogs; } }
		public IInstanceManager InstanceManager { get { return this.extInstanceManager; } }
		#endregion
		
		public void OnFormClosed (object sender, EventArgs e)
		{
			InstanceManager.Remove (this);
		}		

		string extDocumentTypeName;
		public string DocumentTypeName { get {
				return extDocumentTypeName;
			}
			set {
				extDocumentTypeName = value;
			}
		}

		/// <summary>
		/// Resolved on every access, so it follows any later change to DocumentTypeName.
		/// </summary>
		public DocumentType DocumentType { get { return InstanceManager.GetDocumentType (DocumentTypeName); } }

		// INSTANCE SERVICES
		// dirty

		public delegate bool BoolHandler ();
		/// <summary>
		/// Must be assigned before IsDirty is read, and IsDirty is read by titles, save, close and
		/// the contract checks.
		/// </summary>
		public BoolHandler IsDirtyHandler;
		
		bool isEmpty;
		public bool IsEmpty { get { return isEmpty; } }
		public bool IsDirty { get { DBC.Require (IsDirtyHandler != null); return IsDirtyHandler (); } }

		// load
		public delegate void LoadEventHandler (object sender, LoadEventArgs args);
		/// <summary>
		/// A plain delegate, not an event. OnLoad requires it to be set, while Loading and Loaded
		/// are optional.
		/// </summary>
		public LoadEventHandler Load;

		protected virtual void OnLoad (LoadEventArgs args)
		{
			DBC.Require (Load != null);
			DBC.Require (args != null);
			Load (this, args);
		}
		
		public delegate void LoadingEventHandler (object sender, LoadEventArgs args);
		public event LoadingEventHandler Loading;
		
		protected virtual void OnLoading (LoadEventArgs args)
		{
			DBC.Require (args != null);
			if (Loading != null) {
				Loading (this, args);
			}
		}
		
		public delegate void LoadedEventHandler (object sender, EventArgs args);
		public event LoadedEventHandler Loaded;
		
		protected virtual void OnLoaded ()
		{
			if (Loaded != null) {
				Loaded (this, new EventArgs ());
			}
		}
		
		// save
		public delegate void SaveEventHandler (object sender, SaveEventArgs args);
		/// <summary>
		/// The handler reports its outcome through SaveEventArgs.Success, and OnSaveTo returns that
		/// value.
		/// </summary>
		public SaveEventHandler Save;
		
		public bool OnSaveTo (string path)
		{
			DBC.Require (Save != null);
				
			SaveEventArgs args = new SaveEventArgs (path);
			Save (this, args);
			return args.Success;
		}
		
		// create new
		public delegate void VoidFunctionHandler ();
		public VoidFunctionHandler CreateNew;
		public VoidFunctionHandler Abandoned;
		
		public void OnCreateNew ()
		{
			DBC.Require (IsEmpty);
			// OnCreateNew needs an empty instance, and clears isEmpty only after the handler has
			// built the blank document.
			DBC.Require (CreateNew != null); // expect caller to call Open or New before document is used
			CreateNew ();
			isEmpty = false;
		}
		
		protected virtual void OnAbandoned ()
		{
			DBC.Require (Abandoned != null);
			Abandoned ();
			// The Abandoned handler must leave the document clean, or this check fails.
			DBC.Ensure (! IsDirty);
		}

		public void Abandon ()
		{
			DBC.Require (! IsEmpty);
			OnAbandoned ();
			isEmpty = true;

			// clear last backup
			InstanceManager.DeleteBackupFile (
				AddExtensionIfNecessary (InstanceManager.AutoSaveDirectory + Filename));
			ResetDocumentToUntitled ();
			timer.Stop ();
			OnChangeState ();
			DBC.Ensure (IsEmpty);
			DBC.Ensure (! IsTitled);

		}

		/// <summary>
		/// Appends the document extension unless it is already there. With extension ".ext",
		/// "Notes" becomes "Notes.ext" and "Notes.ext" stays as it is.
		/// </summary>
		string AddExtensionIfNecessary (string path)
		{
			string ext = path;
			if (! ext.EndsWith (DocumentType.FileExtension)) {
				ext += DocumentType.FileExtension;
			}
			return ext;
			
		}

		// title

		public string WindowsMainTitle {
			get {
				string title = WindowsShortTitle;
				// An empty instance shows only the short title. Otherwise the type, edition and a
				// modified marker are appended, and IsDirty is read only in that case.
				if (! IsEmpty) {
					title += " [";
					title += DocumentType.Title;
					title += Constants.ProductModifiers;
					if (EditionManager.IsReader)
						title += " (Reader version)";
					title += "]";
					if (IsDirty)
						title += Constants.TITLE_MODIFIED;
				}
				title = Constants.MarkIfInternal (title);
				return title;
			}
		}

		public string WindowsShortTitle {
			get {
				string title;
				if (IsEmpty) {
					title = Constants.TITLE_NO_FILE;
				} else {
					title = Filename;
				}
				return title;
			}
		}

		// interactive open
		
		public void InteractiveOpen ()
		{
			InteractiveOpen (false);
		}
		
		public void InteractiveOpenInNew ()
		{
			InteractiveOpen (true);
		}
		
		public void InteractiveExit ()
		{
			Gui.InteractiveExit ();
		}

		// file open/save
		string filename;
		public string Filename { get { return this.filename; } }

		string directory;
		public string Directory { get { return directory; } }

		void SetDirectoryTo (string path) {
			
			DBC.Require (System.IO.Directory.Exists (path), "Directory '" + path + "' does not exist");
			
			// Keeps a trailing separator so that Path can simply join Directory and Filename:
			// "/home/u" plus "a.ext" gives "/home/u/a.ext".
			this.directory = AddDirSepToEndOfPath (path);
		}
		
		public string Path { get { return Directory + Filename; } }
		
		public void AbandonAndOpen (string path)
		{
			if (! IsEmpty) {
				// Open requires an empty instance, so any current document is dropped first,
				// without asking to save it.
				Abandon ();
			}
			Open (path);
		}

		// Closes the current document (asking to save it if dirty) and opens
		// the given file as an untitled document.
		public bool CloseAndOpenAsUntitled (string path)
		{
			// Only a cancel stops the operation; Save and Ignore both let the file open.
			bool success = InteractiveClose () != IxrorioDialogResult.UserCancelled;
			if (success) {
				InteractiveOpen (path, false);
				
				// Now untitle it
				ResetDocumentToUntitled ();
			}
			return success;
		}

		public bool CloseAndOpen (string path)
		{
			return CloseAndOpen (path, true);
		}
		
		// Closes the current document (asking to save it if dirty) and opens the given file.
		// Returns false if the user cancelled closing the current document.
		public bool CloseAndOpen (string path, bool addToMRUList)
		{
			bool success = InteractiveClose () != IxrorioDialogResult.UserCancelled;
			if (success) {
				// Runs only after a successful close, which leaves the instance empty, as
				// OpenAndUpdateMRU requires.
				OpenAndUpdateMRU (path, addToMRUList);
			}
			return success;
		}

		string fileExtension;
		public string FileExtension {
			get {
				return fileExtension;
			}
			set {
				fileExtension = value;
			}
		}

		bool isTitled = false;
		
		public bool IsTitled { get { 
				return isTitled; } }

		string untitledFilename;
		public string UntitledFilename {
			get {
				return this.untitledFilename;
			}
			set {
				this.untitledFilename = value;
			}
		}
		
		public void ResetDocumentToUntitled ()
		{
			// Only the name and titled flag change; isEmpty and the directory are kept.
			ResetDocument (UntitledFilename, false);
		}
		
		public void ResetDocument (string filename, bool isTitled)
		{
			this.isTitled = isTitled;
			this.filename = filename;
		}
		
		public bool IsNewNoChanges {
			get {
				// True only for a document that was created by New, never saved and not edited.
				return !IsEmpty && !IsDirty && !IsTitled;
			}
		}

		public void InteractiveNew ()
		{
			// An empty window takes the new document itself; an occupied one asks the manager for
			// another instance.
			if (IsEmpty) {
				New ();
				timer.Start ();
			} else {
				InstanceManager.OpenNewInstance ();
			}
		}

		public void InteractiveOpen (string path, bool inNewWindow)
		{
			DBC.Require (File.Exists (path), "File should exist for interactive open (" + path);
			// If another instance already has this file, that window is focused and offered a
			// revert instead of opening a second copy.
			IInstance instance = InstanceManager.GetInstanceWithOpenFile (path);
			if (instance != null) {
				instance.Gui.ShowAndFocus ();
				instance.InteractiveRevert ();
			} else {
				if (! inNewWindow) {
					CloseAndOpen (path);
				} else {
					InstanceManager.OpenNewInstance (path);
				}
			}
		}
		
		void InteractiveOpen (bool inNewWindow)
		{
			Dialogs.ShowFileOpenDialog (DefaultDir, "", OpenFileFilter);
			if (UserSelectedFile ()) {
				SetDefaultDir (Dialogs.LastDirectory);
				// LastDirectory may lack a trailing separator, so one is added before the filename
				// is appended.
				string path = AddDirSepToEndOfPath (Dialogs.LastDirectory)
					+ Dialogs.LastFilename;
				
				InteractiveOpen (path, inNewWindow);
			}
		}

		/// <summary>
		/// Interactively close a document
		/// </summary>
		/// <returns>
		/// Dialog result indicating whether the document was saved or ignored.
		/// </returns>
		public IxrorioDialogResult InteractiveClose ()
		{
			// An empty instance has nothing to abandon, so it returns AcceptedParameters without
			// prompting.
			bool closeWindow = ! IsEmpty;
			
			IxrorioDialogResult result = IxrorioDialogResult.AcceptedParameters;
			
			if (IsDirty) {
				Dialogs.ShowSaveOnCloseDialog (Filename);
				if (UserPressedSave ()) {
					// If this leads into Save As and the user cancels there, LastDialogResult
					// becomes UserCancelled, so the check below also keeps the window open.
					InteractiveSave ();
				} else {
					DBC.Ensure (UserPressedIgnore () || UserCancelled);
				}
				if (UserCancelled) {
					closeWindow = false;
				}
				// The caller gets the result of the most recent dialog, which may be the Save As
				// dialog rather than the close prompt.
				result = Dialogs.LastDialogResult;
			}
			
			if (closeWindow) {
				Abandon ();
			}
			
			return result;
		}
		
		public void InteractiveRevert ()
		{
			Dialogs.ShowRevertToSavedDialog ();
			// A Save answer here confirms the revert: the document is dropped and reloaded from
			// its own path.
			if (UserPressedSave ()) {
				AbandonAndOpen (Path);
			}
			DBC.Ensure (UserPressedSave () || UserPressedIgnore ());
		}

		public void InteractiveSaveAs ()
		{
			string initialDir = Directory;
			// An untitled document has no directory of its own yet, so the dialog starts in the
			// preferred folder.
			if (! IsTitled) {
				initialDir = DefaultDir;
			}
			
			Dialogs.ShowFileSaveAsDialog (initialDir,
				Filename, SaveFileFilter);
			if (UserSelectedFile ()) {
				SetDefaultDir (Dialogs.LastDirectory);
				string path = AddDirSepToEndOfPath (Dialogs.LastDirectory)
					+ Dialogs.LastFilename;
				SaveAsAndUpdateMRU (path);
			}
			DBC.Ensure (UserSelectedFile () || UserCancelled);
		}

		public void InteractiveSave ()
		{
			SavingEventArgs args = new SavingEventArgs ();
			OnSaving (args);
			// A Saving handler can veto the save. Untitled documents go to Save As, and titled
			// documents are written only when dirty, through Save As if the file is read-only.
			if (! args.Cancel) {
				if (! IsTitled) {
					InteractiveSaveAs ();
				} else {
					if (IsDirty) {
						if (Services.IsWritable (Path)) {
							SaveDocument (Path);
						} else {
							InteractiveSaveAs ();
						}
					}
				}
			}
		}

		public delegate void SavingEventHandler (object sender, SavingEventArgs args);
		public event SavingEventHandler Saving;
		
		protected virtual void OnSaving (SavingEventArgs args)
		{
			if (Saving != null) {
				Saving (this, args);
			}
		}

		// file paths
		void FilenameAndPathFromString (string path)
		{
			// separate dir and file name
			string dirPart = System.IO.Path.GetDirectoryName (path);
			// A bare name such as "plan" keeps the current directory. "/docs/plan" sets the
			// directory to "/docs/" and the filename to "plan" plus the extension.
			if (dirPart.Length > 0) {
				SetDirectoryTo (dirPart);
			}
			
			filename = System.IO.Path.GetFileName (path);
			if (FileExtension != null && ! filename.EndsWith (FileExtension)) {
				filename += FileExtension;
			}
		}

		IUserPreferences UserPreferences {get{ return InstanceManager.UserPreferences; }}
		/// <summary>
		/// Read from the shared user preferences, so a folder chosen in one window becomes the
		/// default for the others.
		/// </summary>
		string DefaultDir {get{return UserPreferences.DefaultFileDir; }}
		void SetDefaultDir (string val)
		{
			UserPreferences.DefaultFileDir = val;
		}

		void     New               ()
		{
			OnCreateNew ();
			OnChangeState();
			DBC.Ensure (! IsEmpty);
		}

		bool SaveAsAndUpdateMRU (string path) {
			
			DBC.RequireNonEmpty (path, "path");
			DBC.Require (Services.IsWritable (path));
			DBC.Require (!IsEmpty);
			
			// The directory and filename change before the save, so they keep the new path even
			// when the save fails.
			FilenameAndPathFromString (path);
			bool success = OnSaveTo (Path);
			if (success) {
				// make this the first entry
				UserPreferences.RecentlyUsedFiles.AddToFront (Path);
				isTitled = true;
			}
			OnChangeState();
			
			// The Save handler must clear the dirty state exactly when it reports success.
			DBC.Ensure (success == ! IsDirty);
			DBC.Ensure (! IsEmpty);
			DBC.Ensure (File.Exists (Path) || ! success);
			return success;
		}

		// single filename only
		void        SaveDocument (string path)
		{
			DBC.RequireNonEmpty (path);
			DBC.Require (Services.IsWritable (path));
			DBC.Require (IsDirty);
			DBC.Require (IsTitled);
			// Delegates to the Save As path, so a normal save also moves the file to the front of
			// the recent-files list.
			bool success = SaveAsAndUpdateMRU (path);
			DBC.Ensure (success == ! IsDirty);
			DBC.Ensure (! IsEmpty);
		}

		public void Open (string path)
		{
			OpenAndUpdateMRU (path, true);
		}
			
		void     OpenAndUpdateMRU (string path, bool addToMRU)
		{
			DBC.Require (IsEmpty, "Needs to be empty to open new document via Open");
			DBC.Require (! IsTitled, "Needs to be untitled to open new document via Open");
			
			DBC.Require (File.Exists (path), "File to open must exist (" + path);
			
			// let the views load it
			LoadEventArgs args = new LoadEventArgs (path);
			// Loading listeners run first, then the required Load delegate fills
			// args.LoadFileMessage with the outcome.
			OnLoading (args);
			OnLoad (args);

			// check for warnings/errors
			ILoadFileMessage msg = args.LoadFileMessage;
			bool noFileMessage = msg.OnLoadMessage == OnLoadMessage.NoMessage;
			// Any message other than NoMessage counts as a failed load. The instance stays empty
			// and untitled, which also meets New's requirement of an empty instance.
			isEmpty = ! noFileMessage;
			isTitled = noFileMessage;
			if (noFileMessage) {
				FilenameAndPathFromString (path);
				OnLoaded ();
			
				// make this the first entry
				if (addToMRU)
					UserPreferences.RecentlyUsedFiles.AddToFront (Path);
			} else {
				// Only a non-empty error text is shown, and the fallback blank document is created
				// either way.
				if (msg.ErrorMessage != string.Empty)
					Dialogs.ShowError (LocalizedString.UnableToLoadFile, msg.ErrorMessage);
			
				// open an empty instance instead
				New ();
			}
			// Autosave starts whether the file loaded or a blank document replaced it.
			timer.Start ();
			
			OnChangeState();
			
			DBC.Ensure (! IsEmpty);
			DBC.Ensure (! IsDirty);
		}	
		
		public event EventHandler ChangeState;

		protected virtual void OnChangeState ()
		{
			if (ChangeState != null)
				ChangeState (this, new EventArgs ());
		}
		
		// AUTOSAVE
		System.Windows.Forms.Timer timer;
		bool autoSaveEnabled = false;
		
		public bool AutoSaveEnabled {
			get { return autoSaveEnabled; }
			set {
				// Acts only on a real change, so setting the same value twice neither restarts nor
				// stops the timer.
				if (autoSaveEnabled != value) {
					autoSaveEnabled = value;
					if (autoSaveEnabled) {
						timer.Start ();
					} else {
						timer.Stop ();
					}
				}
			}
		}
		
		/// <summary>
		/// Given in milliseconds, as for any Windows Forms timer.
		/// </summary>
		public int AutoSaveInterval {
			get { return timer.Interval; }
			set { timer.Interval = value; }
		}
		
		void DoAutoSave (object sender, EventArgs e)
		{
			string path;
			if (! Filename.EndsWith (DocumentType.FileExtension)) {
				path = InstanceManager.AutoSaveDirectory + Filename + DocumentType.FileExtension;
			} else {
				path = InstanceManager.AutoSaveDirectory + Filename;
			}
			OnAutoSave (path);
		}

		public event SaveEventHandler AutoSave;
		protected void OnAutoSave (string path)
		{
			// Listeners receive the target path and write the backup themselves. Nothing happens
			// if none are attached.
			if (AutoSave != null) {
				AutoSave (this, new SaveEventArgs (path));
			}
		}
		
		bool fileWasRecovered;
		
		public void RecoverFile (string path)
		{
			// The document becomes untitled under a derived name: "plan.ext" becomes "plan
			// (Recovered)", so the next save asks for a location.
			ResetDocument (System.IO.Path.GetFileNameWithoutExtension (Filename) + " (Recovered)", false);
			fileWasRecovered = true;
			OnRecovered ();
		}
		
		public event EventHandler Recovered;
		
		protected virtual void OnRecovered ()
		{
			if (Recovered != null) Recovered (this, new EventArgs ());
		}
		
		/// <summary>
		/// These helpers read the result of whichever dialog was shown last, so they must be
		/// checked right after the dialog in question.
		/// </summary>
		bool UserPressedSave ()
		{
			return Dialogs.LastDialogResult == IxrorioDialogResult.Save;
		}
		bool UserPressedIgnore ()
		{
			return Dialogs.LastDialogResult == IxrorioDialogResult.Ignore;
		}
		bool UserSelectedFile ()
		{
			return Dialogs.LastDialogResult == IxrorioDialogResult.AcceptedParameters;
		}
		
		/// <summary>
		/// True if the user cancelled the last file dialog.
		/// </summary>
		public bool UserCancelled {
			get {
				return Dialogs.LastDialogResult == IxrorioDialogResult.UserCancelled;
			}
		}
		
		string AddDirSepToEndOfPath (string path)
		{
			string end = System.IO.Path.DirectorySeparatorChar.ToString ();
			if (! path.EndsWith (end)) {
				path += System.IO.Path.DirectorySeparatorChar;
			}

			return path; 
		}
	}
}
