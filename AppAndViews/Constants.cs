#region namespace imports

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Globalization;
using System.Threading;

using DesignByContract;
using Ixrorio.AppAndViews.Interfaces;

#endregion namespace imports

// ReSharper disable LocalizableElement
// ReSharper disable InconsistentNaming
namespace Ixrorio.AppAndViews
{
	#region class description

	/// <summary>
	/// This class provides constants used throughout the Rationale
	/// and Showcase applications.
	/// </summary>
	#endregion class description
	public class Constants
	{
		#region Version Strings

		public const bool IsInternal = false;

		#endregion Version Strings

		#region Constants

		public const int WORKSPACE_MINIMUM_WIDTH = 200;

		public const bool USE_ACTION_IMAGE = true;
		public const bool USE_ACTION_TEXT = true;

		public const string RATIONALE_FILE_EXT = ".rtnl";
		public const string BCISIVE_FILE_EXT = ".bmap";
		public const string SHOWCASE_FILE_EXT = ".scase";
		public const string RATIONALE_TEMPLATE_FILE_EXT = ".rtnlt";
		public const string BCISIVE_TEMPLATE_FILE_EXT = ".bmapt";
		public const string DIR_LOG = @"C:\Temp\Logging\";

		public const float ZOOM_DEFAULT_STEP = 1.5f;

		public const int BYTES_PER_PIXEL = 1;
		public const int EXPORT_IMAGE_SIZE_MINIMUM = 16;
		public const int EXPORT_IMAGE_FILE_SIZE_MAXIMUM = 10485760;
		public const string SCRIPT_NO_SELECT = "SelectAfterAdd_No";

		public const DashStyle GHOST_DASH_STYLE = DashStyle.Dot;
		public const int GHOST_PEN_WIDTH = 1;

		// Suffix for heading element in report html tables. 
		// The heading cells must have id's ending with the suffix.
		public const string GUIDANCE_HEADING_ID = "GuidanceHeading";
		public const string GUIDANCE_TEXT_ID = "GuidanceText";

		public const string GUIDANCE_SEP = "_&&&_";
		public const string HTML_EXT = ".htm";
		#endregion Constants

		#region Graphical constants

		public const int R = 10;

		#endregion Graphical constants

		#region Help URI

		public const string HELP_TOPIC_QUICKSTART = @"QuickStart/quickstart.htm";

		public const string HELP_TOPIC_INDEX = @"index.htm";

		public const string HELP_TOPIC_ESSAY = @"Essay Planner/essay_planning.htm";

		public const string HELP_TOPIC_FAQs = @"FAQ/faq.htm";

		public const string HELP_TOPIC_GROUPING = @"QuickStart/Grouping/grouping.htm";

		public const string HELP_TOPIC_REASONING = @"QuickStart/Reasoning/reasoning.htm";

		public const string HELP_TOPIC_ANALYSIS = @"QuickStart/Analysing/analysing.htm";

		#endregion Help URI

		#region Action names
		public const string ACTION_NAME_EDITEXIT = "EditExit";
		public const string ACTION_NAME_PRINT = "Print";
		#endregion

		#region View names

		public const string NAME_VIEW_FERN = "FernView";
		public const string NAME_VIEW_TEXT = "TextView";
		public const string NAME_VIEW_TREE = "TreeView";
		public const int SPACING_NEW_ROOT = 20;

		#endregion

		#region Public Fields

		/// <summary>
		/// No error message.
		/// </summary>
		public const string NO_ERROR_MSG = null;
		public static readonly DateTime ABSOLUTE_TIMEOUT_DATE = new DateTime(2009, 1, 1);
		public static int NOT_DEFINED = -1;
		/// <summary>
		/// Copied once from PRODUCT_NAME when the type is initialized, so later reads of this field
		/// do not follow the property; being non-readonly, it can also be reassigned by other code.
		/// </summary>
		public static string TITLE_NO_FILE = PRODUCT_NAME;
		public static string TITLE_MODIFIED = Ixrorio.AppAndViews.Interfaces.LocalizedString.TITLE_MODIFIED;
		/// <summary>
		/// Built once at type initialization as PRODUCT_NAME, an underscore and ProductVersion,
		/// which currently adds no modifiers to Application.ProductVersion.
		/// </summary>
		public static readonly string TITLE_VERSION = PRODUCT_NAME + "_" + ProductVersion;
		public static string DROP_BUCKET_MESSAGE = Ixrorio.AppAndViews.Interfaces.LocalizedString.Drop_to_insert_map;
		public static string[] WATERMARK = new string[0];
		/// <summary>
		/// Chosen once from the edition at type initialization, so every clipboard read and write
		/// in a running process uses the same format name.
		/// </summary>
		public static readonly string CLIPBOARD_FORMAT = EditionManager.Edition == Edition.M ? "JustClicking" : "Rationale";
		/// <summary>
		/// Ends with a backslash, so callers such as GetProfilePath and the template directory
		/// lookup append file or folder names directly.
		/// </summary>
		public static readonly string CommonApplicationDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + PRODUCT_NAME + "\\";
		public static readonly string UserApplicationDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + PRODUCT_NAME + "\\";
		public static readonly string DIR_STARTUP = dir_StartUp;
		/// <summary>
		/// Must stay below DIR_STARTUP, which it reads. Because RESOURCEFOLDER ends with a
		/// backslash, the localized lookups can append a culture name straight onto DIR_RESOURCES.
		/// </summary>
		public static readonly string DIR_RESOURCES = DIR_STARTUP + @"\" + RESOURCEFOLDER;
		public static readonly string DIR_DEVEL = dir_Devel;
		/// <summary>
		/// Resolved once, using the UI culture current at type initialization; changing the thread
		/// culture later does not move this or the other cached localized paths.
		/// </summary>
		public static readonly string DIR_STARTUP_HELP_SCREEN = GetLocalizedResourcePath("BasePath.txt");
		public static readonly string PATH_TEXT_OUTLINE_MAP_SELECTED = GetLocalizedResourceFilePath("TextOutline_MapSelected.htm");
		public static readonly string PATH_TEXT_OUTLINE_NO_SELECTION = GetLocalizedResourceFilePath("TextOutline_NoSelection.htm");
		public static string NAME_MAP = "Bcisive";
		public static string FIRST_MAP = NAME_MAP + "1";
		/// <summary>
		/// Depends on the two fields above being assigned first, giving NAME_MAP followed by "1"
		/// and then a slash.
		/// </summary>
		public static string FIRST_NODE = FIRST_MAP + "/";
		// General color definitions
		public static readonly Color COLOR_CANVAS = Color.FromArgb(255, 255, 254, 248);
		// Item
		public static readonly Color COLOR_ITEM = COLOR_CANVAS;
		public static readonly Color COLOR_ITEM_PRINTING = Color.White;
		// Note
		public static readonly Color COLOR_NOTE = Color.FromArgb(255, 255, 255, 150);
		// Reason
		public static readonly Color COLOR_REASON_WEAK = Color.FromArgb(245, 255, 245);
		public static readonly Color COLOR_REASON_STRONG = Color.FromArgb(220, 245, 230);
		public static readonly Color COLOR_REASON_MAKESNODIFF = COLOR_CANVAS;
		public static readonly Color COLOR_REASON_OUTLINE = Color.ForestGreen;
		public static readonly Color COLOR_REASON_OUTLINE_STRONG = Color.DarkGreen;
		public static readonly Color COLOR_REASON_OUTLINE_WEAK = Color.ForestGreen;
		public static readonly Color COLOR_REASON_OUTLINE_MAKESNODIFF = Color.LightGray;
		// Objection
		public static readonly Color COLOR_OBJECTION_WEAK = Color.FromArgb(255, 235, 235);
		public static readonly Color COLOR_OBJECTION_STRONG = Color.FromArgb(255, 215, 225);
		public static readonly Color COLOR_OBJECTION_MAKESNODIFF = COLOR_CANVAS;
		public static readonly Color COLOR_OBJECTION_OUTLINE = Color.Red;
		/// <summary>
		/// With Color.Red as (255, 0, 0), the arguments become FromArgb(195, 30, 10), a darker red
		/// for strong objections.
		/// </summary>
		public static readonly Color COLOR_OBJECTION_OUTLINE_STRONG = Color.FromArgb(
			Color.Red.R - 60, Color.Red.B + 30, Color.Red.G + 10);
		public static readonly Color COLOR_OBJECTION_OUTLINE_WEAK = Color.Red;
		public static readonly Color COLOR_OBJECTION_OUTLINE_MAKESNODIFF = Color.LightGray;
		// Decision
		public static readonly Color COLOR_BASIS_OUTLINE = Color.Black;
		// Basis
		public static readonly Color COLOR_BASIS = Color.Transparent;
		/// <summary>
		/// Read at type initialization, so it must stay below UserApplicationDataDirectory, which
		/// the property getter reads.
		/// </summary>
		public static string PATH_FILE_USER_PREFERENCE = path_FileUserPreference;
		public static readonly string PATH_STYLE_SHEET = GetLocalizedResourceFilePath("Rationale.css");
		public static readonly string SEARCH_USER_TEMPLATES = "Rationale.rtnlt";
		/// <summary>
		/// With an empty relative part, GetLocalizedPath returns the culture subfolder of the
		/// common Templates directory that exists, or its Default subfolder.
		/// </summary>
		public static readonly string DIR_USER_TEMPLATE_INSTALLED = GetLocalizedPath(CommonApplicationDataDirectory + @"Templates\", String.Empty);
		public static readonly string DIR_USER_TEMPLATE_DEVEL = GetLocalizedResourcePath(@"Templates\");
		private static readonly string essay_planner_root = @"Extensions\EssayPlanner\";
		public static readonly string DIR_ESSAY_TEMPLATES = GetLocalizedResourcePath(essay_planner_root + @"Templates\");
		public static readonly string PATH_ESSAY_STYLE_SHEET = GetLocalizedResourceFilePath(essay_planner_root + @"Essay.css");
		private static readonly string dir_template_selection_guidance = GetLocalizedResourcePath(essay_planner_root + @"TemplateSelectionGuidance\");
		public static readonly string PATH_ESSAY_NO_SELECTION_NO_ESSAY_PRESENT = dir_template_selection_guidance + "NoSelection_NoEssayPresent.htm";
		public static readonly string PATH_ESSAY_NO_SELECTION_ONE_ESSAY_PRESENT = dir_template_selection_guidance + "NoSelection_OneEssayPresent.htm";
		public static readonly string PATH_ESSAY_NO_SELECTION_MULTIPLE_ESSAY_PRESENT = dir_template_selection_guidance + "NoSelection_MultipleEssayPresent.htm";
		public static readonly string PATH_ESSAY_NON_ESSAY_SELECTION_NO_ESSAY_PRESENT = dir_template_selection_guidance + "NonEssaySelection_NoEssayPresent.htm";
		public static readonly string PATH_ESSAY_NON_ESSAY_SELECTION_ONE_ESSAY_PRESENT = dir_template_selection_guidance + "NonEssaySelection_OneEssayPresent.htm";
		public static readonly string PATH_ESSAY_NON_ESSAY_SELECTION_MULTIPLE_ESSAY_PRESENT = dir_template_selection_guidance + "NonEssaySelection_MultipleEssayPresent.htm";
		public static readonly string PATH_ESSAY_PLANNER_INTRO = dir_template_selection_guidance + "EssayPlannerIntro.htm";
		private static readonly string dir_guidance = GetLocalizedResourcePath(essay_planner_root + @"Guidance\");
		/// <summary>
		/// Must be declared before ESSAY_CHECKLIST, whose initializer reads this field; placed
		/// below it, the path would still be null when the file is checked.
		/// </summary>
		private static readonly string essay_checkpoints_when_no_essay_file = dir_guidance + @"Checkpoints_Blank.htm";
		/// <summary>
		/// Holds the file's whole text, or null when the file is absent at type initialization.
		/// </summary>
		public static readonly string ESSAY_CHECKLIST = get_List_for_Essays();
		public static readonly string SEARCH_TEMPLATES_ESSAY = "Standard.*" + EssayExtension.ESSAY_EXT;
		public static readonly string SEARCH_TEMPLATES_EXAMPLES = "Rationale.rtnlt";
		public static readonly Font FONT_FERNVIEW_STANDARD = new Font("Arial", 12);
		public static readonly Font FONT_FERNVIEW_NOTE = new Font("Arial", 12);
		public static readonly Font FONT_FERNVIEW_INFERENCE = new Font("arial", 10);
		/// <summary>
		/// Kept in static fields by load_Font, so the collection and the family built from it stay
		/// reachable after the Font is returned.
		/// </summary>
		private static PrivateFontCollection _PrivateFontCollection;
		private static FontFamily _FontFamily;
		public static readonly string PATH_SUMMARIZER = GetLocalizedResourceFilePath("Summarizer.htm");
		public static readonly Uri WEBBROWSER_INBUILT_PAGE = new Uri("about:blank");
		public static readonly string BROWSER_ERROR_PAGE = DIR_RESOURCES + "FlashPlayer.htm";
		public static readonly string PATH_PROFILE_PAGE = GetLocalizedResourceFilePath("InitialProfile.htm");
		public static string TOOLTIP_HEADER = "Bcisive on the Web";
		public static string TOOLTIP_BODY = "Click here to access product website.";
		public static string TOOLTIP_FOOTER = "Click here to access product website.";
		public static readonly string DECISION = "Decision";
		public static readonly string OPTION = "Option";
		public static readonly string SUB_OPTION = "Sub-Option";
		#endregion Public Fields
		#region Public Properties

		/// <summary>
		/// Appends ProductModifiers to the version reported by the application.
		/// </summary>
		public static string ProductVersion
		{
			get
			{
				return Application.ProductVersion + ProductModifiers;
			}
		}
		public static string ProductModifiers
		{
			get
			{
				// Both calls below pass false, so append_Modifier returns the string unchanged and
				// the result is empty.
				string modifiers = string.Empty;
				modifiers = append_Modifier(false, modifiers, ("Cvs"));
				modifiers = append_Modifier(false, modifiers, ("Dev"));
				return modifiers;
			}
		}
		/// <summary>
		/// Adds an underscore and d to c only when b is true, so a true flag would turn an empty
		/// string into "_" followed by d.
		/// </summary>
		private static string append_Modifier(bool b, string c, string d)
		{
			string modifiers = c;
			if (b)
			{
				modifiers += "_" + d;
			}
			return modifiers;
		}

		public static string MarkIfInternal(string text, string suffix)
		{
			string s = text;
			return s;
		}

		public static string MarkIfInternal(string text)
		{
			return MarkIfInternal(text, ProductVersion);
		}

		public static string CopyrightInfo
		{
			get
			{
				if (EditionManager.Edition == Edition.M)
				{
					return Ixrorio.AppAndViews.Interfaces.LocalizedString.RATIONALE_COPYRIGHT;
				}
				return Ixrorio.AppAndViews.Interfaces.LocalizedString.RATIONALE_COPYRIGHT;
			}
		}

		/// <summary>
		/// The name of the current edition enum value, evaluated on every read, unlike the fields
		/// initialized from it.
		/// </summary>
		public static string PRODUCT_NAME
		{
			get
			{
				return EditionManager.Edition.ToString();
			}
		}

		public static string TITLE_LONG
		{
			get
			{
				string s = PRODUCT_NAME + "™";
				return s;
			}
		}

		public static string DOWNLOAD_LINK
		{
			get
			{
				return "http://www.downloads.example";
			}
		}

		public static string TITLE_POST_FILE
		{
			get
			{
				// Put together as " - ", the product name and any modifiers, with " - Viewer"
				// added when EditionManager reports a reader edition.
				string s = " - " + PRODUCT_NAME + ProductModifiers;

				if (EditionManager.IsReader)
				{
					s += " - Viewer";
				}

				return s;
			}
		}

		/// <summary>
		/// Both branches return the same extension, so every edition gets BCISIVE_FILE_EXT.
		/// </summary>
		public static string FILE_EXT
		{
			get
			{
				if (EditionManager.Edition == Edition.M)
				{
					return BCISIVE_FILE_EXT;
				}

				return BCISIVE_FILE_EXT;
			}
		}

		public static string TEMPLATE_FILE_EXT
		{
			get
			{
				if (EditionManager.Edition == Edition.M)
				{
					return BCISIVE_TEMPLATE_FILE_EXT;
				}

				return BCISIVE_TEMPLATE_FILE_EXT;
			}
		}

		public static string BICKR_COUPON_FILE_EXT
		{
			get
			{
				if (EditionManager.Edition == Edition.M)
				{
					return Ixrorio.MASSIVE.ReasoningMap.Constants.BICKR_COUPON_FILE_EXT;
				}

				return Ixrorio.MASSIVE.ReasoningMap.Constants.BICKR_COUPON_FILE_EXT;
			}
		}

		#endregion Public Properties

		#region methods

		#region static methods

		/// <summary>
		/// Finds a file under DIR_RESOURCES for the current UI culture. For a UI culture of fr-CA
		/// it tries Resources\fr-CA\relativePath, then Resources\fr\relativePath, and when the next
		/// parent is the invariant culture it returns Resources\Default\relativePath without
		/// checking that this file exists.
		/// </summary>
		public static string GetLocalizedResourceFilePath(string relativePath)
		{
			// First, find the most appropriate path based on the current ui culture
			string path;
			CultureInfo co = Thread.CurrentThread.CurrentUICulture;
			string basePath = DIR_RESOURCES;

			path = basePath + co.Name + @"\" + relativePath;
			// Only File.Exists is checked here, so this method suits file names; GetLocalizedPath
			// is the directory counterpart.
			while (!File.Exists(path))
			{
				co = co.Parent;
				// If we're down to the invariant culture, then we're done
				if (co == CultureInfo.InvariantCulture)
				{
					// The loop ends here once the parents are used up, so the Default path is the
					// last resort.
					path = basePath + @"Default" + @"\" + relativePath;
					break;
				}

				path = basePath + co.Name + @"\" + relativePath;
			}

			return path;
		}

		public static string GetLocalizedResourcePath(string relativePath)
		{
			return GetLocalizedPath(DIR_RESOURCES, relativePath);
		}

		/// <summary>
		/// Works like GetLocalizedResourceFilePath, but on any base path and with Directory.Exists,
		/// so it resolves folders; the Default folder is again returned without an existence check.
		/// </summary>
		public static string GetLocalizedPath(string basePath, string relativePath)
		{
			// First, find the most appropriate path based on the current ui culture
			string path;
			CultureInfo co = Thread.CurrentThread.CurrentUICulture;
			path = basePath + co.Name + @"\" + relativePath;
			while (!Directory.Exists(path))
			{
				co = co.Parent;
				// If we're down to the invariant culture, then we're done
				if (co == CultureInfo.InvariantCulture)
				{
					path = basePath + @"Default" + @"\" + relativePath;
					break;
				}

				path = basePath + co.Name + @"\" + relativePath;
			}

			return path;
		}

		public static string RESOURCEFOLDER
		{
			get
			{
				return @"Resources\";
			}
		}

		private static string dir_StartUp
		{
			get
			{
				string startPath = Application.StartupPath;

				// When the startup path contains one of these markers, the first of the listed
				// RationaleCVS directories that exists takes its place; if none exists, the
				// startup path is kept.
				if (startPath.Contains("VHOST") || startPath.Contains("INETPUB") || startPath.Contains("BETA"))
				{
					if (Directory.Exists(@"C:\RationaleCVS"))
						startPath = @"C:\RationaleCVS";
					else if (Directory.Exists(@"U:\RationaleCVS"))
						startPath = @"U:\RationaleCVS";
					else if (Directory.Exists(@"\\buildserver.example\app\RationaleCVS"))
						startPath = @"\\buildserver.example\app\RationaleCVS";
				}

				// Checks through DBC.Ensure that the chosen directory exists, before DIR_RESOURCES
				// and every localized path are built from it.
				DBC.Ensure(Directory.Exists(startPath));

				return startPath;
			}
		}

		private static string dir_Devel
		{
			get
			{
				return @"C:\Ixrorio\RCVS\Cvx\RationaleCVS_DevReasoning\Src\Ixrorio.MASSIVE\";
			}
		}

		public static Color COLOR_INSERTION_MARKER
		{
			get
			{
				return Color.Crimson;
			}
		}

		/// <summary>
		/// Remove all whitespaces from a string.
		/// </summary>
		/// <param name="s">String to be modified.</param>
		/// <returns>A string with all whitespaces removed.</returns>
		public static string RemoveWhitespaces(string s)
		{
			// Sized to the input length, which the result never exceeds. A null s throws here,
			// before the loop.
			StringBuilder builder = new StringBuilder(s.Length);
			foreach (char ch in s)
			{
				if (!char.IsWhiteSpace(ch))
				{
					builder.Append(ch);
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Remove all whitespaces from a string, and convert to lower case.
		/// </summary>
		/// <param name="s">String to be modified.</param>
		/// <returns>A string with all whitespaces removed and
		/// converted to lower case.</returns>
		public static string RemoveWhitespacesAndLower(string s)
		{
			// The lowering uses the current culture, after whitespace has been removed.
			return RemoveWhitespaces(s).ToLower();
		}

		private static string path_FileUserPreference
		{
			get
			{
				// Either branch below gives the same result, the user application-data directory
				// plus the preferences file name, whatever the startup path is.
				string startPath = Application.StartupPath;

				if (startPath.Contains("VHOST") || startPath.Contains("INETPUB") || startPath.Contains("BETA"))
				{
					startPath = UserApplicationDataDirectory + @"Rationale.xml";
				}
				else
				{
					startPath = UserApplicationDataDirectory + @"Rationale.xml";
				}

				return startPath + "";
			}
		}

		#endregion static methods

		/// <summary>
		/// Chooses the common or the per-user application-data directory and appends Profile.xml;
		/// both branches of the marker check append the same name.
		/// </summary>
		public static string GetProfilePath(bool currentUser)
		{

			string startPath = CommonApplicationDataDirectory;
			if (currentUser)
			{
				startPath = UserApplicationDataDirectory;
			}

			if (startPath.Contains("VHOST") || startPath.Contains("INETPUB") || startPath.Contains("BETA"))
			{
				startPath += @"Profile.xml";
			}
			else
			{
				startPath += @"Profile.xml";
			}


			return startPath;
		}

		/// <summary>
		/// Returns null rather than throwing when the checkpoints file is missing, so readers of
		/// ESSAY_CHECKLIST must handle null.
		/// </summary>
		private static string get_List_for_Essays()
		{
			// Read text file to string
			string essay_checkpoints = null;
			if (File.Exists(essay_checkpoints_when_no_essay_file))
			{
				essay_checkpoints = File.ReadAllText(essay_checkpoints_when_no_essay_file);
			}

			return essay_checkpoints;
		}

		/// <summary>
		/// Requires through DBC.Require that the file exists, passing the path along with the
		/// check.
		/// </summary>
		private static Font load_Font(string filepath)
		{
			DBC.Require(File.Exists(filepath), filepath);
			// Load the specified font file
			_PrivateFontCollection = new PrivateFontCollection();
			_PrivateFontCollection.AddFontFile(filepath);

			// Fetch the required Font Family in its Regular Face:
			string _bFontFamilyName = _PrivateFontCollection.Families[_PrivateFontCollection.Families.Length-1].Name;
			// The family is bound to the private collection, which is why the collection is kept
			// in a static field and not in a local.
			_FontFamily = new FontFamily(_bFontFamilyName, _PrivateFontCollection);
			return new Font(_FontFamily, 12f);
		}

		/// <summary>
		/// Wraps s in double quotes and escapes backslash, double quote, carriage return, line feed
		/// and tab. For the input a"b with a newline at the end, the output is "a\"b\n" with the
		/// quotes included. A null s throws in the loop.
		/// </summary>
		public static string QuoteText(string s)
		{
			string r = "\"";
			foreach (char c in s)
			{
				if (c == '\\')
				{
					// Backslashes are escaped as well, so an input that already holds a sequence
					// such as \n keeps it as literal text and does not turn it into a newline.
					r += "\\\\";
				}
				else if (c == '\"')
				{
					r += "\\\"";
				}
				else if (c == '\r')
				{
					r += "\\r";
				}
				else if (c == '\n')
				{
					r += "\\n";
				}
				else if (c == '\t')
				{
					r += "\\t";
				}
				else
				{
					r += c;
				}
			}
			r += '\"';
			return r;
		}

		public static bool TimedOut
		{
			get
			{
				bool timedOut = false;
				
				return timedOut;
			}
		}

		#endregion methods		

	}
}
// ReSharper restore LocalizableElement
// ReSharper restore InconsistentNaming
