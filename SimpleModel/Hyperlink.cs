/*
 * The link held by a box: an absolute Url (web address or file path), the same file relative to
 * the document, a description and whether it opens in the system's program. Text is the short
 * form shown in the box: a file's name, or the address itself.
 */
using System;
using System.IO;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class Hyperlink : IHyperlink
    {
        private string url = string.Empty;
        private string relativeUrl = string.Empty;
        private string description = string.Empty;
        private bool openExternally = true;

        public Hyperlink()
        {
        }

        public string Url
        {
            get { return url; }
            set { url = value ?? string.Empty; }
        }

        public string RelativeUrl
        {
            get { return relativeUrl; }
            set { relativeUrl = value ?? string.Empty; }
        }

        public string Text
        {
            get
            {
                if (url == string.Empty)
                    return string.Empty;
                return IsLocalFile ? Path.GetFileName(LocalPath) : url;
            }
        }

        public bool OpenExternally
        {
            get { return openExternally; }
            set { openExternally = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value ?? string.Empty; }
        }

        public bool IsLocalFile
        {
            get
            {
                Uri uri;
                if (url == string.Empty)
                    return false;
                if (Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile)
                    return false;
                return true;
            }
        }

        public string LocalPath
        {
            get
            {
                Uri uri;
                if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile)
                    return uri.LocalPath;
                return url;
            }
        }

        /// <summary>
        /// Sets RelativeUrl to this link's file as seen from the folder of the document at path.
        /// </summary>
        public void MakeRelativeTo(string path)
        {
            if (!IsLocalFile || string.IsNullOrEmpty(path))
                return;
            string folder = Path.GetDirectoryName(Path.GetFullPath(path)) + Path.DirectorySeparatorChar;
            Uri from = new Uri(folder);
            Uri to = new Uri(Path.GetFullPath(LocalPath));
            RelativeUrl = Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString())
                .Replace('/', Path.DirectorySeparatorChar);
        }

        public IContentLine ToScript()
        {
            return ContentLine.Call("svc_node_hyperlink")
                .Q(relativeUrl).Q(url).Q(description).P(openExternally ? "True" : "False");
        }
    }
}
