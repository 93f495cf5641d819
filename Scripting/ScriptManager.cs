using System;
using System.Drawing;
using System.Text;
using IronPython.Hosting;
using IronPython.Runtime.Types;
using Microsoft.Scripting.Hosting;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.Scripting
{
    /// <summary>
    /// Runs the program's scripts (documents, copies, templates) in a Python engine. The
    /// script functions (same_page, svc_node_flavor, svc_node_text …) build the workspace
    /// through the app, so every change they make is an undoable command; the content functions
    /// act on the node made last ("current").
    /// </summary>
    public class ScriptManager
    {
        private readonly IMasterApp app;
        private readonly ScriptEngine engine = Python.CreateEngine();
        private readonly ScriptScope scope;
        private INode current;
        private INode made;
        private int slide;

        public ScriptManager(IMasterApp app)
        {
            DBC.Require(app != null);
            this.app = app;
            scope = engine.CreateScope();
            SetVariable("App", app);
            SetVariable("ContentType", DynamicHelpers.GetPythonTypeFromType(typeof(ContentType)));
            SetVariable("OutlineStyle", DynamicHelpers.GetPythonTypeFromType(typeof(OutlineStyle)));
            SetVariable("same_page", new Func<string, INode>(SamePage));
            SetVariable("svc_node_flavor", new Func<INode, string, INode>(NodeFlavorOf));
            SetVariable("svc_node_annotation", new Func<INode, string, INode>(NodeAnnotation));
            SetVariable("svc_node_property", new Action<string, object>((key, value) => app.SetTag(Current, key, value)));
            SetVariable("svc_map_essay_type", new Action<INode, string>((map, type) => map.EssayType = type));
            SetVariable("svc_node_text", new Action<string>(text => app.SetText(Current, text)));
            SetVariable("svc_node_rating", new Action<string>(rating => app.SetEvaluation(Current, Parse<Rating>(rating))));
            SetVariable("svc_node_tint", new Action<int>(tint => app.SetTint(Current, tint)));
            SetVariable("svc_node_image", new Action<string, bool>(delegate(string key, bool pure)
            {
                app.SetImageKey(Current, key, false);
                Current.IsPureImage = pure;
            }));
            SetVariable("svc_node_notes", new Action<string>(notes => app.SetNodeNotes(Current, notes)));
            SetVariable("svc_node_hyperlink", new Action<string, string, string, bool>(
                (relative, url, description, external) => app.SetHyperlink(Current, relative, url, description, external)));
            SetVariable("svc_node_custom_type", new Action<string, string>((group, type) => app.ChangeToCustomType(Current, group, type)));
            SetVariable("svc_node_font_size", new Action<int>(delta => app.SetFontSizeDelta(Current, delta)));
            SetVariable("svc_node_locked", new Action<bool>(locked => ((MasterApp)app).SetLocked(Current, locked)));
            SetVariable("svc_node_visible", new Action<bool>(visible => app.SetIsVisible(Current, visible)));
            SetVariable("svc_box_outline", new Action<string, double, int, bool>(
                (style, width, rgb, show) => app.SetBoxOutline(Current, style, (float)width, rgb, show)));
            SetVariable("svc_box_fill", new Action<int, bool>((rgb, show) => app.SetBoxFill(Current, rgb, show)));
            SetVariable("svc_edge_style", new Action<string, string, string, bool>(
                (layout, head, tail, spread) => app.SetEdgeStyle(Current, layout, head, tail, spread)));
            // The slides, as the presentation writes them: a layout or outline style is for the slide added last.
            SetVariable("AddSlide", new Func<string, string, string, string, int>(
                (title, type, text, image) => slide = app.PowerPoint.AddSlide(title, type, text, image)));
            SetVariable("SetLayout", new Action<string>(layout => app.PowerPoint.SetSlideLayout(slide, layout)));
            SetVariable("SetTextOutlineStyle", new Action<string>(style => app.PowerPoint.SetTextOutlineStyle(slide, style)));
            SetVariable("SetFooter", new Action<string, bool>((footer, numbers) => app.PowerPoint.Presentation.SetFooter(footer, numbers)));
            SetVariable("SetTheme", new Action<string>(path => app.PowerPoint.Presentation.SetTheme(path)));
            SetVariable("svc_map_location", new Action<INode, int, int>(delegate(INode map, int x, int y)
            {
                if (app.CurrentView != null)
                    app.CurrentView.MoveNodeToLocation(map, new Point(x, y));
            }));
        }

        private INode Current
        {
            get
            {
                DBC.Require(current != null, "The script changes a box before making one.");
                return current;
            }
        }

        /// <summary>A new root of the workspace: a map, or a note standing alone.</summary>
        private INode SamePage(string flavor)
        {
            NodeFlavor kind = Parse<NodeFlavor>(flavor);
            current = app.CreateRootNode(kind == NodeFlavor.Note ? NodeFlavor.Note : NodeFlavor.MapNode, true);
            return current;
        }

        private INode NodeFlavorOf(INode parent, string flavor)
        {
            current = app.CreateChild(parent, Parse<NodeFlavor>(flavor));
            if (made == null)
                made = current;
            return current;
        }

        private INode NodeAnnotation(INode parent, string flavor)
        {
            current = app.CreateAnnotation(parent, Parse<NodeFlavor>(flavor));
            return current;
        }

        private static T Parse<T>(string name)
        {
            return (T)Enum.Parse(typeof(T), name, true);
        }

        public void SetVariable(string name, object value)
        {
            scope.SetVariable(name, value);
        }

        /// <summary>
        /// Runs a script; its last node is the current one no longer after it. The first box it made (the top
        /// box of a template, a copy or a map) is selected in the current view, for its callers to go on with.
        /// </summary>
        public void RunScript(string script)
        {
            DBC.Require(script != null);
            current = made = null;
            try
            {
                engine.Execute(ScriptingEngine.UnManglePython(script), scope);
                if (made != null && app.CurrentView != null && app.Contains(made))
                    app.CurrentView.Add(made, SelectAfterAdd.Yes, true);
            }
            finally
            {
                current = made = null;
            }
        }

        /// <summary>Brings the script of a file up to the current format.</summary>
        public ScriptFile Convert(ScriptFile file)
        {
            DBC.Require(file != null);
            return file.ConvertToCurrentFormat();
        }
    }

    /// <summary>
    /// Tidies script text for the Python engine: Windows and old Mac line ends become
    /// newlines, tabs become four spaces and lines lose trailing blanks.
    /// </summary>
    public static class ScriptingEngine
    {
        public static string UnManglePython(string script)
        {
            DBC.Require(script != null);
            string[] lines = script.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                    sb.Append('\n');
                sb.Append(lines[i].Replace("\t", "    ").TrimEnd());
            }
            return sb.ToString();
        }
    }
}
