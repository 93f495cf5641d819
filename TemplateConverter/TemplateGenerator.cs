/*
 * Static helpers that each build a headless app through FactoryNoGUI, run a template script into a
 * view, strip annotation nodes and export PNGs. CreateTemplateImage and CreateTooltipImage share
 * GenerateEmbeddableImage and differ only in size, 60x24 against 180x100. RebuildProTemplates
 * walks the template files in a folder. For each one it takes an image from a PNG beside the file
 * or renders one, then overwrites the file with the unmangled script. UnmangleTemplates rewrites a
 * folder's scripts in the same way. Its templates come from running each script against a shared
 * group.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Views.Fern;
using Ixrorio.Scripting;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using DevComponents.DotNetBar;

namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// This has become a grab-bag of functions for unpacking and building templates.
	/// </summary>
	public class TemplateGenerator
	{
		/// <summary>
		/// Each path is built from the one above; static initializers run in textual order, so
		/// reordering them would build a later path on an empty prefix.
		/// </summary>
		public static string APP_DIR = Constants.DIR_DEVEL + "\\Src\\Rationale\\App\\";
		public static string RESOURCE_DIR = APP_DIR + "Resources\\";
		public static string BASE_TEMPLATE_DIR = RESOURCE_DIR + @"default\";
		public static string PRO_TEMPLATE_DIR = APP_DIR + @"ResourcesPro\default\Templates\";

		/// <summary>
		/// A placeholder function to provide for the rare case when
		/// we want to change how templates are saved (e.g. converting
		/// between different XML formats, or saving as another format).
		/// </summary>
		public static void ConvertTemplates()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			TemplateGroup tg = app.TemplateMgr.LoadGroup("Basis Boxes");
		}

		/// <summary>
		/// Unmangle the scripts of the scripted templates
		/// </summary>
		private static void UnmangleTemplates()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView fv = FactoryNoGUI.CreateAndAddFernView(app);

			// Path.GetDirectoryName on a path ending in a separator drops only that separator, so
			// the group is rooted at the Decide folder itself.
			string basePath = PRO_TEMPLATE_DIR + @"\Decide\";
			TemplateGroup group = new TemplateGroup(app, Path.GetDirectoryName(basePath), new MockFileDialogMgmt());

			// The scripts reach the group and view through these names.
			app.ScriptManager.SetVariable("Group", group);
			app.ScriptManager.SetVariable("View", app.CurrentView);

			int j = 0;
			// GetFiles yields full paths; j pairs the nth file with group.Templates[n], which
			// holds only if each script adds exactly one template, in file order.
			foreach (string file in Directory.GetFiles(basePath, "*.rtnlt"))
			{
				string newFileName = basePath + @"\" + file;
				app.ScriptManager.RunScript(File.ReadAllText(file));

				Template t = group.Templates[j++] as Template;

				string excPath = basePath + @"\" + Path.GetFileNameWithoutExtension(file);

				for (int i = 0; i < 4; i++)
				{
					// Four passes of UnManglePython run on each script.
					t.Script = ScriptingEngine.UnManglePython(t.Script);
				}

				// Overwrites the source file in place.
				File.WriteAllText(file, t.ToScript());
			}


		}

		/// <summary>
		/// An existing TooltipBody on t wins, even an empty string; bodyText is used only when it
		/// is null.
		/// </summary>
		private static void SetTooltipBodyText(ITemplate t, Template tn, string bodyText)
		{
			if (t.TooltipBody != null)
			{
				tn.TooltipBody = t.TooltipBody;
			}
			else
			{
				tn.TooltipBody = bodyText;
			}
		}

		private static EmbeddableImage CreateImage(string path, string script, int width, int height, bool ignoreBasisInImage)
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			TemplateGroup g = app.TemplateMgr.LoadGroup("Basis Boxes");
			app.ScriptManager.SetVariable("View", view);
			// The "Basis Boxes" group is loaded before the script runs.
			app.RunScript(script);

			// Renders only the first root; a script that creates no roots makes this throw.
			INode root = app.GetRoots()[0];

			// Remove all annotation nodes (we don't care about these)
			List<INode> nodesToRemove = new List<INode>();
			foreach (INode node in root.DepthFirst)
			{
				if (node.IsAnnotation)
				{
					nodesToRemove.Add(node);
				}
			}
			foreach (INode node in nodesToRemove)
			{
				view.App.DetachFromParent(node);
			}

			view.ExportAsImage(path, ImageFormat.Png, width, height);
			return new EmbeddableImage(path);
		}

		private static void BuildUserTemplates()
		{
		}
		
		
 		private static void RebuildProTemplates()
		{
			// The edition is set before the app is created.
			EditionManager.Edition = Edition.Professional;
			string TEMPLATE_DIR = PRO_TEMPLATE_DIR + @"\Decide\";
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView fern = FactoryNoGUI.CreateAndAddFernView(app);
			TemplateEditor ted = new TemplateEditor(app, fern);

			foreach (string file in Directory.GetFiles(TEMPLATE_DIR, "*.rtnlt"))
			{
				ted.LoadTemplate(file);
				Template t = ted.Template;
				string excPath = TEMPLATE_DIR + @"\" + Path.GetFileNameWithoutExtension(file);
				// Image preference for Decide\Foo.rtnlt: Decide\FooBP.png, then Decide\Foo.png,
				// else a rendered image.
				if (File.Exists(excPath + "BP.png"))
				{
					t.IsGeneratedImage = false;
					using (Image picture = Image.FromFile(excPath + "BP.png"))
						t.Image = TemplateEditor.GenerateTemplateImage(picture);
				}
				else if (File.Exists(excPath + ".png"))
				{
					t.IsGeneratedImage = false;
					using (Image picture = Image.FromFile(excPath + ".png"))
						t.Image = TemplateEditor.GenerateTemplateImage(picture);
				}
				else
				{
					fern = app.CurrentView as MockFernView;
					fern.SetSelection(app.GetRoots()[0]);
					t.IsGeneratedImage = true;

					// Remove all annotation nodes (we don't care about these)
					List<INode> nodesToRemove = new List<INode>();
					foreach (INode node in app.GetRoots()[0].DepthFirst)
					{
						if (node.IsAnnotation)
						{
							nodesToRemove.Add(node);
						}
					}
					foreach (INode node in nodesToRemove)
					{
						app.DetachFromParent(node);
					}

					string imagesDir = TEMPLATE_DIR + "tempImages" + Path.DirectorySeparatorChar;
					if (!Directory.Exists(imagesDir)) { Directory.CreateDirectory(imagesDir); }
					// Rendered files are named by Caption, so templates sharing a caption
					// overwrite each other's images.
					fern.ExportAsImage(imagesDir + t.Caption + ".png", ImageFormat.Png, 60, 24);
					t.Image = new EmbeddableImage(imagesDir + t.Caption + ".png");
					// A tooltip image is rendered only when the model holds more than one item.
					if (app.Model.Count > 1)
					{
						fern.ExportAsImage(imagesDir + t.Caption + "t.png", ImageFormat.Png, 180, 100);
						t.TooltipFooterImage = new EmbeddableImage(imagesDir + t.Caption + "t.png");
					}
				}
				// Clearing the model keeps the next file's render from containing this file's
				// nodes.
				app.DeleteAll();

				string xml = t.ToScript();
				// The saved text gets the same four unmangling passes as in UnmangleTemplates.
				for (int i = 0; i < 4; i++)
				{
					xml = ScriptingEngine.UnManglePython(xml);
				}
				File.WriteAllText(file, xml);
			}
		}


		public static EmbeddableImage CreateTooltipImage(string script, string documentType)
		{
			return GenerateEmbeddableImage(script, 180, 100, documentType);
		}

		public static EmbeddableImage CreateTemplateImage(string script, string documentType)
		{
			return GenerateEmbeddableImage(script, 60, 24, documentType);
		}

		private static EmbeddableImage GenerateEmbeddableImage(string script, int width, int height, string documentType)
		{
			// A fresh app per call, built for documentType, keeps separate renders from sharing
			// nodes or variables.
			MasterApp app = FactoryNoGUI.CreateMasterApp(documentType);
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			app.ScriptManager.SetVariable("View", app.CurrentView);
			app.RunScript(script);

			INode root = app.GetRoots()[0];

			// Remove all annotation nodes (we don't care about these)
			List<INode> nodesToRemove = new List<INode>();
			foreach (INode node in root.DepthFirst)
			{
				if (node.IsAnnotation)
				{
					nodesToRemove.Add(node);
				}
			}
			foreach (INode node in nodesToRemove)
			{
				app.DetachFromParent(node);
			}

			// GetTempFileName creates an empty, uniquely named file; the PNG goes beside it with
			// .png appended, e.g. tmp1A.tmp.png.
			string temp = Path.GetTempFileName();
			view.ExportAsImage(temp + ".png", ImageFormat.Png, width, height);
			EmbeddableImage image = new EmbeddableImage(temp + ".png");
			File.Delete(temp + ".png");
			File.Delete(temp);
			return image;
		}

	}
}
