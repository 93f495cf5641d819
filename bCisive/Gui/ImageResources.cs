/*
 * The images of the program's startup screen, upload wizard and template panel. The art is missing:
 * each is a placeholder of its size, blank, or plainly filled where a form draws it as its
 * background.
 */
using System.Drawing;

namespace Ixrorio.bCisive.Gui
{
	public static class ImageResources
	{
		public static Image intro_video() { return Blank(120, 90); }
		public static Image intro_video_selected() { return Blank(120, 90); }
		public static Image intro_video_down() { return Blank(120, 90); }
		public static Image close_file() { return Blank(24, 24); }
		public static Image close_file_selected() { return Blank(24, 24); }
		public static Image close_file_down() { return Blank(24, 24); }
		public static Image ThreeWayGroup_normal() { return Blank(16, 16); }
		public static Image ThreeWayGroup_up() { return Blank(16, 16); }
		public static Image ThreeWayGroup_down() { return Blank(16, 16); }
		public static Image starting_background() { return Filled(450, 580, Color.WhiteSmoke); }
		public static Image HiveWizardBackground() { return Filled(500, 360, Color.White); }
		public static Image HiveWizardImage() { return Blank(32, 32); }
		public static Image ExpandedIcon() { return Blank(16, 16); }
		public static Image CollapseIcon() { return Blank(16, 16); }
		public static Image HelpIcon() { return Blank(16, 16); }

		private static Image Blank(int width, int height)
		{
			return new Bitmap(width, height);
		}

		private static Image Filled(int width, int height, Color color)
		{
			Bitmap image = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(image))
				g.Clear(color);
			return image;
		}
	}
}
