using System.Drawing;

namespace Ixrorio.GUI.Properties
{
    /// <summary>
    /// The texts and images of the main window's wizards. The art is missing: the images are
    /// blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static string FORM_Wizards_FONT { get { return "Tahoma"; } }
        internal static string LICENSE_key { get { return string.Empty; } }
        internal static string VERB_Cancel { get { return "Cancel"; } }
        internal static string SYSTEM_ShuttingDown_SAVINGRCOMPLETE { get { return "Close"; } }
        internal static string SYSTEM_DOTmap { get { return ".bmap"; } }
        internal static string SYSTEM_DEFAULT_assets { get { return @"bmap\template"; } }
        internal static string EXITCHECK_uploadingMap { get { return "Uploading the map..."; } }
        internal static string EXCEPTIONCHECK_unableToUploadMapToHive { get { return "Unable to upload the map: {0}"; } }
        internal static string EXPORTCHECK_PPTPRES { get { return ";"; } }
        internal static string EXPORTCHECK_FOLD_DELETE { get { return ","; } }
        internal static string EXPORTCHECK_DELETE_FEEDBACK { get { return " "; } }
        internal static string ERRORCHECK_invalidEmailAddress { get { return @"^[^@\s]+@[^@\s]+\.[^@\s]+$"; } }
        internal static string EMAILCHECK_unabletosend { get { return "The mail could not be sent: {0}\nWrite it with your own mail program?"; } }
        internal static string EMAILCHECK_notwritten { get { return "The mail could not be written: {0}"; } }
        internal static string EMAILLINKSUMMARY_uploadassist { get { return "Your uploaded map"; } }
        internal static string EMAILLINKSUMMARY_uploadassist_INFO { get { return "{0} uploaded a map: {1}\nMessage for its readers: {2}\nFolder: {3}"; } }
        internal static string EMAILLINKSUMMARY_unabletosend_NONE { get { return "(none)"; } }
        internal static string EMAILCHECK_linkto { get { return "A link to a map"; } }
        internal static string EMAILCHECK_linkto_INFO { get { return "{0} shares a map with you: {1}\n{2}\n{3}"; } }
        internal static string EMAILCHECK_uploaededby { get { return "Message: "; } }
        internal static string EMAILCHECK_comments { get { return "Comments:"; } }
        internal static string CENTRALSERVER_Hive_LINKWANT { get { return "Hide the advanced options"; } }
        internal static string CENTRALSERVER_Hive_LINK { get { return "Show the advanced options"; } }

        internal static Image wizard_wand { get { return new Bitmap(48, 48); } }

        internal static Icon bCisive16_Program_Logo_Transparent
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }
    }
}
