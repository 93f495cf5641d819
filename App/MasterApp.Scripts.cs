using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.DocumentFiler;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// Scripts and files: documents are scripts that rebuild the workspace when run; copies,
    /// templates and pasted boxes are scripts too.
    /// </summary>
    public partial class MasterApp
    {
        /// <summary>Runs a script against this app as one undoable step.</summary>
        public void RunScript(string script)
        {
            DBC.Require(script != null);
            StartBlock();
            try
            {
                scriptManager.RunScript(script);
            }
            finally
            {
                EndBlock();
            }
        }

        /// <summary>
        /// Runs a template's script: its boxes come as a new map, or, when a box is selected and
        /// the template makes one box, as a child of the selected box.
        /// </summary>
        public void RunTemplateScript(ITemplate t)
        {
            DBC.Require(t != null);
            RunScript(t.Script);
        }

        /// <summary>The script lines of the whole workspace: each map and its place in the current view, and the document's slides unless left out.</summary>
        public List<IContentLine> ToScriptLines(bool withSlides = true)
        {
            List<IContentLine> lines = new List<IContentLine>();
            int count = 0;
            foreach (INode root in GetRoots())
            {
                string name = "m" + (++count);
                lines.AddRange(root.ToScript(name, false, true));
                object location = currentView == null ? null : currentView.GetLocation(root);
                if (location is Point && (Point)location != Point.Empty)
                {
                    Point p = (Point)location;
                    lines.Add(ContentLine.Call("svc_map_location").P(name + "_0").P(p.X.ToString()).P(p.Y.ToString()));
                }
            }
            // The window's part of the document: its slides, as lines of the script.
            if (gui != null && withSlides)
                foreach (string line in gui.ToPersistance().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    lines.Add(ContentLine.Line(line));
            return lines;
        }

        /// <summary>The maps of the workspace as a template's script: the slides go with the saved document alone.</summary>
        public string ToScript()
        {
            StringBuilder sb = new StringBuilder();
            foreach (IContentLine line in ToScriptLines(false))
                sb.Append(line).Append('\n');
            return sb.ToString();
        }

        /// <summary>Writes the workspace to path as a document of the current format.</summary>
        public void SaveTo(string path)
        {
            ScriptFile file = scriptFileFactory.FromLinesAndHeader(ToScriptLines(), currentHeader);
            File.WriteAllText(path, file.ToFileText(), new UTF8Encoding(false));
            MakeLocalLinksRelativeTo(path);
            commandManager.ForceNonDirty();
        }

        /// <summary>
        /// Replaces the workspace by the document at path. A document of a newer format that this
        /// program cannot load, or a script that fails, is reported in the message.
        /// </summary>
        public ILoadFileMessage LoadFile(string path)
        {
            LoadFileMessage message = new LoadFileMessage();
            try
            {
                ScriptFile file = scriptFileFactory.Load(path);
                if (!file.Header.CanBeLoadedBy(currentHeader.Format))
                {
                    message.OnLoadMessage = OnLoadMessage.ErrorEncountered;
                    message.ErrorMessage = "The file needs a newer version of the program (" + file.Header.BackTo + ").";
                    return message;
                }
                if (file.Header.UsesFutureFeatures() && file.Header.Format.IsStrictlyLaterThan(currentHeader.Format) && gui != null)
                {
                    OnLoadMessage answer = gui.ShowFutureFeaturesWarning();
                    if (answer == OnLoadMessage.Load_No)
                    {
                        message.OnLoadMessage = answer;
                        return message;
                    }
                }
                file = scriptManager.Convert(file);
                StopPostCommandRefresh = true;
                try
                {
                    DeleteAll();
                    if (powerPoint.Presentation != null)
                        powerPoint.Clear(); // the slides of the document before
                    RunScript(file.Script);
                }
                finally
                {
                    StopPostCommandRefresh = false;
                }
                ResetCommandManager();
                OnRefreshAll(false);
                foreach (IView view in views)
                    view.PostLoadAction();
            }
            catch (Exception e)
            {
                StopPostCommandRefresh = false;
                ResetCommandManager();
                OnRefreshAll(false);
                message.OnLoadMessage = OnLoadMessage.ErrorEncountered;
                message.ErrorMessage = e.Message;
            }
            return message;
        }

        /// <summary>Opens a document from a web address or a path in this window.</summary>
        public bool LoadRemoteFile(string path)
        {
            if (instanceServices == null || string.IsNullOrEmpty(path))
                return false;
            string local = path;
            Uri uri;
            if (Uri.TryCreate(path, UriKind.Absolute, out uri) && !uri.IsFile)
            {
                local = Path.Combine(Path.GetTempPath(), Path.GetFileName(uri.LocalPath));
                using (WebClient client = new WebClient())
                    client.DownloadFile(uri, local);
            }
            return File.Exists(local) && instanceServices.CloseAndOpen(local);
        }

        public string GetDuplicateScript(IView view, INode node, bool recursive)
        {
            return GetDuplicateScript(view, node, recursive, true, true);
        }

        /// <summary>
        /// A script that makes a copy of node (with its branch when recursive). The copy of a box
        /// comes in a map of its own; the images it shows are registered first.
        /// </summary>
        public string GetDuplicateScript(IView view, INode node, bool recursive, bool optimise, bool includeImageRegistration)
        {
            DBC.Require(node != null);
            List<IContentLine> lines = node.ToScript("c", optimise, recursive);
            if (!node.IsRoot && lines.Count > 0 && lines[0].MethodName == "same_page")
            {
                lines[0].MethodName = "svc_node_flavor";
                lines[0].Parameters.Insert(0, "same_page(\"" + NodeFlavor.MapNode + "\")");
            }
            StringBuilder sb = new StringBuilder();
            if (includeImageRegistration)
            {
                List<string> keys = new List<string>();
                foreach (INode n in recursive ? node.DepthFirst : new INode[] { node })
                    if (n.ImageKey != string.Empty && !keys.Contains(n.ImageKey) && ImageCache.GetEmbeddableImage(n.ImageKey) != null)
                    {
                        keys.Add(n.ImageKey);
                        sb.Append(ImageCache.ToPersistance(n.ImageKey)).Append('\n');
                    }
            }
            foreach (IContentLine line in lines)
                sb.Append(line).Append('\n');
            return sb.ToString();
        }

        /// <summary>Makes the links to local files relative to the document at path.</summary>
        public string MakeLocalLinksRelativeTo(string relativeTo)
        {
            foreach (INode node in Nodes)
                if (node.Hyperlink.IsLocalFile)
                    node.Hyperlink.MakeRelativeTo(relativeTo);
            return relativeTo;
        }

        /// <summary>
        /// A file dropped on the window: an image goes into the selected box (or a new one), a
        /// document of this program is opened.
        /// </summary>
        public void OpenExternalProductFile(IExternalFile file)
        {
            DBC.Require(file != null && file.IsValid);
            if (file.IsImageFile)
            {
                if (!ImageCache.ContainsImage(file.ImageKey))
                    ImageCache.RegisterImage(file.ImageKey, new EmbeddableImage(file.Path));
                INode node = CurrentAbstraction ?? Create(NodeFlavor.Custom, true);
                SetImageKey(node, file.ImageKey, true);
            }
            else if (file.CanBeLoaded && instanceServices != null)
                instanceServices.InteractiveOpen(file.Path, false);
        }

        public void PasteBelow(INode parent)
        {
            DBC.Require(CanPasteBelow(parent));
            clipboard.PasteBelow(parent);
        }

        public bool CanPasteBelow(INode parent)
        {
            return parent != null && !parent.Flavor.Is(NodeFlavor.Note) && clipboard.HasScript;
        }

        public bool CanPaste
        {
            get { return clipboard.HasScript || clipboard.HasText; }
        }

        public void Export(IView view, bool openFileAfterExport)
        {
            if (EssayView != null)
                EssayView.Export(view, openFileAfterExport);
        }
    }
}
