using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Ixrorio.App
{
    /// <summary>
    /// The sizes of the program's icons.
    /// </summary>
    public enum ImageSize
    {
        Small = 16,
        Medium = 24,
        Large = 32
    }

    /// <summary>
    /// The icons of boxes, ratings, tints and maps that ImageResourceManager looks up by key
    /// ("...-&lt;ImageSize&gt;"). The art is not available: every key ending in an image size
    /// names a blank placeholder of that size.
    /// </summary>
    public static class Images
    {
        private static readonly ResourceManager resourceManager = new PlaceholderResourceManager();

        public static ResourceManager ResourceManager
        {
            get { return resourceManager; }
        }

        private class PlaceholderResourceManager : ResourceManager
        {
            private readonly Dictionary<ImageSize, Image> blanks = new Dictionary<ImageSize, Image>();

            public override object GetObject(string name, CultureInfo culture)
            {
                ImageSize size;
                string suffix = name.Substring(name.LastIndexOf('-') + 1);
                if (!Enum.IsDefined(typeof(ImageSize), suffix) || !Enum.TryParse(suffix, out size))
                    return null;
                Image blank;
                if (!blanks.TryGetValue(size, out blank))
                {
                    blank = new Bitmap((int)size, (int)size);
                    blanks[size] = blank;
                }
                return blank;
            }

            public override object GetObject(string name)
            {
                return GetObject(name, null);
            }
        }
    }
}
