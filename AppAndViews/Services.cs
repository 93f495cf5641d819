using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DesignByContract;

namespace Ixrorio.AppAndViews
{
    /// <summary>
    /// Small services of the operating system and of drawing that the program uses everywhere.
    /// </summary>
    public static class Services
    {
        /// <summary>The six neutral fill colours offered for boxes, 1 to 6.</summary>
        private static readonly Color[] neutralColors =
        {
            Color.FromArgb(242, 242, 242), Color.FromArgb(222, 235, 247), Color.FromArgb(226, 239, 218),
            Color.FromArgb(255, 242, 204), Color.FromArgb(251, 229, 214), Color.FromArgb(234, 224, 241)
        };

        public static void CreateCommonDataDirectory()
        {
            Directory.CreateDirectory(Constants.CommonApplicationDataDirectory);
        }

        public static void CreateUserDataDirectory()
        {
            Directory.CreateDirectory(Constants.UserApplicationDataDirectory);
        }

        /// <summary>
        /// True when a file can be written at path: an existing file that is not read-only, or a
        /// new file in an existing folder.
        /// </summary>
        public static bool IsWritable(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            if (File.Exists(path))
                return (File.GetAttributes(path) & FileAttributes.ReadOnly) == 0;
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            return Directory.Exists(folder);
        }

        public static Color GetNeutralNodeColor(int index)
        {
            DBC.Require(index >= 1 && index <= neutralColors.Length);
            return neutralColors[index - 1];
        }

        /// <summary>
        /// The largest size with the aspect ratio of width x height whose area is at most area.
        /// </summary>
        public static Size RescaleToArea(int width, int height, int area)
        {
            DBC.Require(width > 0 && height > 0 && area > 0);
            double scale = Math.Sqrt(area / ((double)width * height));
            int w = Math.Max(1, (int)Math.Floor(width * scale));
            int h = Math.Max(1, (int)Math.Floor(height * scale));
            while ((long)w * h > area)
            {
                if (w >= h) w--; else h--;
            }
            return new Size(w, h);
        }

        /// <summary>When the file was last written, as text that sorts in time order.</summary>
        public static string GetLastModifiedTime(string path)
        {
            return File.GetLastWriteTimeUtc(path).ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
        }

        public static bool ShiftKeyDown
        {
            get { return (Control.ModifierKeys & Keys.Shift) != 0; }
        }

        public static bool CtrlKeyDown
        {
            get { return (Control.ModifierKeys & Keys.Control) != 0; }
        }

        /// <summary>
        /// Uploads a map bundle to the upload service; the answer holds its links:
        /// "map link#folder link", and for a private map also "#message for its readers#revision".
        /// </summary>
        public static string UploadToHive(string fileName, string base64Data, string uploadedBy, bool isPrivate, string password)
        {
            Interfaces.Bickr.UploadToHive request = new Interfaces.Bickr.UploadToHive
            {
                fileName = fileName, base64Data = base64Data, uploadedBy = uploadedBy, isPrivate = isPrivate, password = password
            };
            return new Interfaces.Bickr.BickrAPI().UploadToHive(request).UploadToHiveResult;
        }

        /// <summary>Has the upload service mail the links of an uploaded map; empty when sent, else why not.</summary>
        public static string EmailHiveLink(string uploadedBy, string message, string linkMessage, string emailAddress,
            string senderName, string link, string hiveLink, string recipients)
        {
            Interfaces.Bickr.EmailFromHive request = new Interfaces.Bickr.EmailFromHive
            {
                uploadedBy = uploadedBy, message = message, linkMessage = linkMessage, emailAddress = emailAddress,
                senderName = senderName, link = link, hiveLink = hiveLink, recipients = recipients
            };
            return new Interfaces.Bickr.BickrAPI().EmailFromHive(request).EmailFromHiveResult ?? string.Empty;
        }
    }
}
