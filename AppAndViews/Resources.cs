using System.Drawing;

namespace Ixrorio.AppAndViews
{
    /// <summary>
    /// The images of the common actions. The art is missing: each is a blank 16 by 16
    /// placeholder.
    /// </summary>
    public static class Resources
    {
        public static Image cut { get { return Blank(); } }
        public static Image copy { get { return Blank(); } }
        public static Image paste { get { return Blank(); } }
        public static Image moveup { get { return Blank(); } }
        public static Image print { get { return Blank(); } }
        public static Image zoomin { get { return Blank(); } }
        public static Image zoomout { get { return Blank(); } }

        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
