using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using Ixrorio.App;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// Exports the maps of a view as a web bundle, a zip: index.html showing the picture of the
    /// maps (map.png) above their outline with each box's link, the document itself, the files
    /// of the assets folder (style sheets and the like) and, when asked, the local files the
    /// boxes link to (under files/, the page links to them there).
    /// </summary>
    public class bMapBundleExporter
    {
        private readonly FernView view;
        private string file;
        private readonly bool includeAttachments;

        public bMapBundleExporter(FernView view, string file, bool includeAttachments)
        {
            DBC.Require(view != null && !string.IsNullOrEmpty(file));
            this.view = view;
            this.file = file;
            this.includeAttachments = includeAttachments;
        }

        /// <summary>The folder whose files go into the bundle beside the page.</summary>
        public string AssetsDirectory { private get; set; }

        public void Export()
        {
            if (File.Exists(file))
                File.Delete(file);
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                Dictionary<string, string> attachments = new Dictionary<string, string>();
                StringBuilder outline = new StringBuilder();
                foreach (INode root in view.App.GetRoots())
                    FernView.Outline(outline, root, 0, true, node => Link(node, attachments));
                Add(zip, "index.html", "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(file))
                    + "</title><link rel=\"stylesheet\" href=\"style.css\"></head><body><img src=\"map.png\" alt=\"map\"><ul>" + outline + "</ul></body></html>");
                using (MemoryStream png = new MemoryStream())
                {
                    using (System.Drawing.Bitmap picture = view.Render(view.WorkspaceBounds, 1f))
                        picture.Save(png, ImageFormat.Png);
                    Add(zip, "map.png", png.ToArray());
                }
                MasterApp app = (MasterApp)view.App;
                Add(zip, "map" + Ixrorio.AppAndViews.Constants.FILE_EXT, app.ScriptFileFactory.FromLinesAndHeader(app.ToScriptLines(), app.CurrentHeader).ToFileText());
                if (!string.IsNullOrEmpty(AssetsDirectory) && Directory.Exists(AssetsDirectory))
                    foreach (string asset in Directory.GetFiles(AssetsDirectory))
                        zip.CreateEntryFromFile(asset, Path.GetFileName(asset));
                foreach (KeyValuePair<string, string> attachment in attachments)
                    zip.CreateEntryFromFile(attachment.Key, attachment.Value);
            }
        }

        /// <summary>The bundle as base64 text, for uploading (made under its name in a folder of its own in the temporary folder).</summary>
        public string ExportAsBase64()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            file = Path.Combine(folder, Path.GetFileName(file));
            Export();
            string data = Convert.ToBase64String(File.ReadAllBytes(file));
            Directory.Delete(folder, true);
            return data;
        }

        /// <summary>The box's link as HTML; a local file it links to goes into the bundle when asked.</summary>
        private string Link(INode node, Dictionary<string, string> attachments)
        {
            IHyperlink link = node.Hyperlink;
            if (link == null || link.Text == string.Empty)
                return string.Empty;
            string href = link.Url;
            if (link.IsLocalFile && includeAttachments && File.Exists(link.LocalPath))
            {
                href = "files/" + attachments.Count + "_" + Path.GetFileName(link.LocalPath);
                attachments[link.LocalPath] = href;
            }
            return " <a href=\"" + WebUtility.HtmlEncode(href) + "\">" + WebUtility.HtmlEncode(link.Text) + "</a>";
        }

        private static void Add(ZipArchive zip, string name, string text)
        {
            Add(zip, name, new UTF8Encoding(false).GetBytes(text));
        }

        private static void Add(ZipArchive zip, string name, byte[] data)
        {
            using (Stream s = zip.CreateEntry(name).Open())
                s.Write(data, 0, data.Length);
        }
    }
}
