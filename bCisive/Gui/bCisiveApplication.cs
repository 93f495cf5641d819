/*
 * The program: one application whose windows each hold a document (a workspace of maps).
 * Initialize registers the document type (its boxes, files, templates and window) with the
 * instance manager; Run opens the recovered documents, else a window per file named on the
 * command line, else an empty one, and returns when the last window closes.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.GUI;

namespace Ixrorio.bCisive.Gui
{
	public class bCisiveApplication : WindowsFormsApplicationBase
	{
		/// <summary>The name the document type is registered under: the key of its boxes, files, templates and windows.</summary>
		public const string DocumentTypeName = "bCisive";

		private static bCisiveApplication instance;
		private InstanceManager manager;
		private string[] files;

		private bCisiveApplication()
		{
			ShutdownStyle = ShutdownMode.AfterAllFormsClose;
			EnableVisualStyles = true;
		}

		public static bCisiveApplication Instance
		{
			get { return instance ?? (instance = new bCisiveApplication()); }
		}

		public IInstanceManager Manager { get { return manager; } }

		/// <summary>Sets up the document type and the windows' services; returns the arguments, the files to open.</summary>
		public object Initialize(string[] args)
		{
			FactoryNoGUI.Register(DocumentTypeName, new bCisiveFlavorFactory(), new bCisiveFileFactory(),
				new FileFormatDetails(100, 3, ScriptFile.HeaderPrefix), new bCisiveViewParts());
			Ixrorio.PowerPoint.Model.Presentation.Factory = new Ixrorio.PowerPoint.Model.AsposeComponents.AsposeComponentFactory();
			FormManager forms = new FormManager();
			manager = new InstanceManager(forms, new FileDialogMgmt(null), Constants.PATH_FILE_USER_PREFERENCE);
			forms.InstanceManager = manager;
			manager.RegisterDocumentType(DocumentTypeName, new DocumentType("Map", Constants.FILE_EXT,
				"Maps (*" + Constants.FILE_EXT + ")|*" + Constants.FILE_EXT + "|All files (*.*)|*.*", DocumentTypeName,
				delegate(IInstanceManager m, string path)
				{
					FormMainRibbon window = new FormMainRibbon(m, DocumentTypeName, path);
					// The program ends with its last window, even while a control's hidden form (a property grid's drop-down) stays open.
					window.FormClosed += delegate { if (m.GetOpenInstances().Length == 0) ApplicationContext.ExitThread(); };
					return window;
				}));
			manager.ConstructTemplateManager(DocumentTypeName);
			manager.GetTemplateManager(DocumentTypeName).ReloadGroups();
			manager.SelectNewInstanceDocumentType(DocumentTypeName);
			manager.GetLicenseManager(typeof(bCisiveApplication).Assembly);
			files = args;
			return args;
		}

		protected override void OnCreateMainForm()
		{
			if (!manager.RecoverBackupFiles() || Application.OpenForms.Count == 0)
			{
				if (files.Length == 0)
					manager.OpenNewInstance();
				foreach (string file in files)
					manager.OpenNewInstance(System.IO.Path.GetFullPath(file));
			}
			MainForm = Application.OpenForms[0];
		}
	}
}
