/*
 * Runs the template converter. It holds the Template being edited, a TemplateProperties editor
 * chosen by type name, and a NodePropertiesEditor for the current selection, and it moves
 * templates between script files, the open document and those editors. LoadTemplate either opens a
 * document file, or runs a template script that builds a fresh document, then picks Normal,
 * Content or Custom by testing the result and fills the editor from it. Save pushes the editor's
 * settings into the Template, writes its script and reloads the app's template groups.
 * NodeProperties is rebuilt on every RefreshAllActions event, followed by PropertiesUpdated.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.Views;
using Ixrorio.Views.Fern;
using System.ComponentModel;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;
using System.Collections.Generic;
using System.IO;

namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// A template editor. Provides a way to edit the template which defines a template/node type.
	/// </summary>
	public class TemplateEditor
	{
		#region Constants
		/// <summary>
		/// Pixel size of generated template images; GenerateTemplateImage fits any picture into
		/// this box.
		/// </summary>
		public const int IMAGEWIDTH = 60;
		public const int IMAGEHEIGHT = 24;
		private const int CAPTION_HEIGHT = 16;
		protected const string NOT_APPLICABLE = "N/A";
		#endregion

		#region Fields
		protected MasterApp _app;
		protected FernView _view;
		private string _scriptPath;
		/// <summary>
		/// The constructor adds "Normal"; other names come only through RegisterTemplateType, which
		/// also keeps duplicates.
		/// </summary>
		private List<string> _availableTemplateTypes = new List<string>();
        private Ixrorio.App.Template _template = new Ixrorio.App.Template();
        public TemplateProperties TemplateProperties;
        public NodePropertiesEditor NodeProperties;
		#endregion
		#region Constructors
		public TemplateEditor(IMasterApp app, FernView view)
		{
			DBC.Require(app != null);
			DBC.Require(view != null);
			_app = app as MasterApp;
			_view = view;
            // The handler is attached before the first manual refresh, so NodeProperties matches
            // the current selection at once and is rebuilt on every later RefreshAllActions event.
            _app.RefreshAllActions += new RefreshActionsEventHandler(UpdateCurrentNodeProperties);
            UpdateCurrentNodeProperties();
            RegisterTemplateType("Normal");
		}

        public void RegisterTemplateType(string type)
        {
            _availableTemplateTypes.Add(type);
        }

        internal IEnumerable<string> AvailableTemplateTypes {
            get {
                foreach (String type in _availableTemplateTypes)
                {
                    yield return type;
                }
            }
        }

        /// <summary>
        /// A new properties object is built only when none exists or the requested type differs, so
        /// repeated calls with the same type keep the edits already made. Any name other than
        /// Normal, Custom or Content leaves TemplateProperties unchanged.
        /// </summary>
        public void SetType(string type)
        {
            if (TemplateProperties == null || type != TemplateProperties.Type)
            {
                if (type == "Normal")
                {
                    TemplateProperties = new TemplateProperties(_app, _view);
                } else if (type == "Custom")
                {
                    TemplateProperties = new CustomTemplateProperties(_app, _view);
                }
                else if (type == "Content")
                {
                    TemplateProperties = new ContentTemplateProperties(_app, _view);
                }
            }
        }

        /// <summary>
        /// Content is tested before Custom, so a document that passes both tests is treated as
        /// Content; Normal is the fallback.
        /// </summary>
        private string GetMatch()
        {
            string match = "Normal";
            if (ContentTemplateProperties.Matches(_app, Template))
            {
                match = "Content";
            }
            else if (CustomTemplateProperties.Matches(_app, Template))
            {
                match = "Custom";
            }
            return match;
        }
		#endregion
		#region Public method

        /// <summary>
        /// Takes the current view's selection, cast to FernView, whenever there is a current
        /// abstraction; with none, NodeProperties becomes null. PropertiesUpdated fires in both
        /// cases.
        /// </summary>
        public virtual void UpdateCurrentNodeProperties()
        {
            if (_app.CurrentAbstraction != null)
            {
                NodeProperties = new NodePropertiesEditor((_app.CurrentView as FernView).Selection);
            } else
            {
                NodeProperties = null;
            }
            OnPropertiesUpdated();
        }

        public event PropertiesUpdatedHandler PropertiesUpdated;
        protected virtual void OnPropertiesUpdated()
        {
            if (PropertiesUpdated != null)
                PropertiesUpdated();
        }

        /// <summary>
        /// Files with the document type's own extension are opened as documents, and template
        /// script extensions are run as scripts. Any other extension loads nothing but still
        /// rebuilds the node properties.
        /// </summary>
        internal void LoadTemplate(string path)
        {
            string ext = Path.GetExtension(path);
            if (ext == _app.InstanceServices.DocumentType.FileExtension) {
                LoadFile(path);
            } else if (ext == Constants.TEMPLATE_FILE_EXT || ext == Constants.RATIONALE_TEMPLATE_FILE_EXT) {
                // As opening another file does: a changed document is offered for saving first; Cancel leaves the document and the editor as they were.
                if (_app.InstanceServices.InteractiveClose() == IxrorioDialogResult.Cancel)
                    return;
                LoadTemplateScript(path);
                // Matching happens after the script has built the document, because tests such as
                // CustomTemplateProperties.Matches inspect the app's root nodes.
                SetType(GetMatch());
                TemplateProperties.UpdateFrom(Template);
            }
            UpdateCurrentNodeProperties();
        }

        /// <summary>
        /// If CloseAndOpen returns false, nothing changes. Otherwise the view is read again from
        /// the app, and caption and tooltips come from the file name: for "Valve_" the caption is
        /// "Valve", the header "Add Valve", and the body names "valve". TemplateProperties is
        /// written without a check, so it must already exist.
        /// </summary>
        public virtual void LoadFile(string path)
        {
            if (!_app.InstanceServices.CloseAndOpen(path, false))
                return;
            _view = _app.CurrentView as FernView;
            _scriptPath = path;
            TemplateProperties.Script = File.ReadAllText(_scriptPath);
            string defaultCaption = Path.GetFileNameWithoutExtension(_scriptPath);
            if (defaultCaption.EndsWith("_")) {
                defaultCaption = defaultCaption.Remove(defaultCaption.Length - 1);
            }
            TemplateProperties.Caption = defaultCaption;
            TemplateProperties.TooltipHeader = "Add " + defaultCaption;
            TemplateProperties.TooltipBody = "Click and drag to add a <b>" + defaultCaption.ToLower() + "</b> to the workspace";
            
            // The first image tried is the caption plus "BP.png" next to the script, for example
            // "t\ValveBP.png" for "t\Valve_.x". Next comes the script path with a ".png"
            // extension; with neither present, the image is marked as generated.
            string dirPath = Path.GetDirectoryName(_scriptPath)+"\\"+defaultCaption;
            string filePath = dirPath + "BP.png";
               
            if (File.Exists(filePath)) {
                // The loaded picture is disposed once it has been resized into the template image,
                // so the image file does not stay locked.
                using (Image picture = Image.FromFile(filePath))
                    Template.Image = GenerateTemplateImage(picture);
                TemplateProperties.ImagePath = filePath;
            } else if (File.Exists(Path.ChangeExtension(_scriptPath, ".png"))) {
                filePath = Path.ChangeExtension(_scriptPath, ".png");
                using (Image picture = Image.FromFile(filePath))
                    Template.Image = GenerateTemplateImage(picture);
                TemplateProperties.ImagePath = filePath;
            } else {
                TemplateProperties.IsGeneratedImage = true;
            }
        }

        /// <summary>
        /// Rebuilds the Template's script against the app's current header, converts it through the
        /// script manager, runs the result in the app, and then redraws the view.
        /// </summary>
        private void RunScript() {
            ScriptFile cleanScript = _app.ScriptFileFactory.FromScript(Template.Script, _app.CurrentHeader);
            cleanScript = _app.ScriptManager.Convert(cleanScript);
            _app.RunScript(cleanScript.Script);
            _view.Refresh();
        }

        /// <summary>
        /// Runs the template script with the Group and View variables set, then takes the first
        /// template the script added to the group, so the script must add at least one. The new
        /// document is opened only after that, and the view is read again before RunScript builds
        /// the template's nodes into it.
        /// </summary>
        protected virtual void LoadTemplateScript(string path)
        {
            TemplateGroup templateGroup = new TemplateGroup(_app, Path.GetDirectoryName(path),
                                                                new MockFileDialogMgmt());
            _app.ScriptManager.SetVariable("Group", templateGroup);
            _app.ScriptManager.SetVariable("View", _app.CurrentView);
             _app.ScriptManager.RunScript(File.ReadAllText(path));
            Template = templateGroup.Templates[0] as Template;
            _app.InstanceServices.InteractiveNew();
            _view = _app.CurrentView as FernView;

            RunScript();
        }

        internal void New() {
            // Cancel in the close prompt leaves the document and the editor untouched.
            if (_app.InstanceServices.InteractiveClose() == IxrorioDialogResult.Cancel) return;
            _app.InstanceServices.InteractiveNew();
            Clear();
        }

        /// <summary>
        /// Asks the current properties editor for a fresh Template, fills the editor from it and
        /// forgets the script path, so TemplateProperties must already be set.
        /// </summary>
        internal void Clear() {
            Template = TemplateProperties.NewTemplate();
            TemplateProperties.UpdateFrom(Template);
            _scriptPath = "";
        }

        /// <summary>
        /// Settings are applied before the script is generated, so the file matches the editor; the
        /// template groups are reloaded after the write.
        /// </summary>
        internal virtual void Save(string path) {
            TemplateProperties.ApplyTo(Template);
            File.WriteAllText(path, Template.ToScript());
            _app.TemplateMgr.ReloadGroups();
        }

        /// <summary>
        /// Moves the selection to the next node in breadth-first order; with nothing selected it
        /// starts at the first root. When the lookup gives null, or the app is empty, the selection
        /// stays as it is.
        /// </summary>
        internal void SelectNext() {
            INode node = null;
            if (_app.CurrentAbstraction != null) {
                node = _app.CurrentAbstraction.GetNextForBreadthFirst();
            } else if (_app.Count > 0) {
                node = _app.GetRoots()[0];
            }
            if (node != null) {
                _view.SetSelectionOnce(node);
                _view.Refresh();
            }
        }

		#endregion

		#region Public properties
        [Browsable(false)]
        public Ixrorio.App.Template Template
        {
            get
            {
                return _template;
            }
            private set
            {
                _template = value;
            }
        }
		/// <summary>
		/// True only when _app.Count is exactly 1.
		/// </summary>
		internal bool SingleNode {
			get {
				return _app.Count == 1;
			}
		}

        /// <summary>
        /// Null when the app is empty; otherwise the model's first root node.
        /// </summary>
        protected INode RootNode
        {
            get
            {
                if (_app.Count <= 0)
                    return null;

                return _app.Model.GetRootNodes()[0];
            }
        }

        [Browsable(false)]
        public string ScriptPath
        {
            get
            {
                return _scriptPath;
            }
            // Reads the file text into the editor's Script, deletes every node in the app, and
            // then calls RunScript, which builds from Template.Script.
            set
            {
                _scriptPath = value;
                TemplateProperties.Script = File.ReadAllText(_scriptPath);
                _app.DeleteAll();
                RunScript();
            }
        }

		#endregion

		#region Helpers
        /// <summary>
        /// Scales the picture to fit the 60 by 24 box, keeping its aspect ratio, and centres it on
        /// a transparent background. The box ratio is 2.5. A 100x100 picture (ratio 1) gets height
        /// 24 and width 24, drawn at left 18 and top 0. A 300x60 picture (ratio 5) gets width 60
        /// and height 12, drawn at left 0 and top 6.
        /// </summary>
        public static EmbeddableImage GenerateTemplateImage(Image image)
        {
            int w = IMAGEWIDTH;
            int h = IMAGEHEIGHT;
            float ratioCont = (float)w / h;

            Bitmap result = new Bitmap(w, h);

            int origW = image.Width;
            int origH = image.Height;
            float ratioImg = (float)origW / origH;
            int targetW, targetH, left, top;
            if (ratioImg < ratioCont) {
                targetH = h;
                targetW = (int)(h * ratioImg);
            } else
            {
                targetW = w;
                targetH = (int)(w / ratioImg);
            }
            left = (w - targetW) / 2;
            top = (h - targetH) / 2;

            Graphics graphics = Graphics.FromImage(result);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.Clear(Color.Transparent);
            graphics.DrawImage(image, left, top, targetW, targetH);
            graphics.Dispose();
            // The bitmap is disposed once it has been encoded into the embeddable image.
            using (result)
                return GenerateEmbeddableImage(result);
        }

        public static EmbeddableImage GenerateEmbeddableImage(Image image)
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            // Position goes back to 0 so the EmbeddableImage constructor reads the PNG data from
            // its start.
            stream.Position = 0;
            EmbeddableImage embeddableImage = new EmbeddableImage(stream);
            stream.Close();
            return embeddableImage;
        }
        #endregion
    }
}
