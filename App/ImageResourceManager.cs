/*
 * Looks up entries in the Images resource table using string keys built from enum names, size
 * names and numbers. Each getter returns null when no entry exists or when the entry is not an
 * Image.
 */
using System.Resources;
using System.Drawing;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// Various convenience methods for manipulating Images
    /// </summary>
    public static class ImageResourceManager
    {
        public static Image GetEvaluationImages(NodeFlavor f, Rating r, ImageSize size)
        {
            return GetEvaluationImages(f, r, false, size);
        } // GetEvaluationImages


        public static Image GetEvaluationImages(NodeFlavor f, Rating r, bool isRebuttal, ImageSize size)
        {
            // The key joins flavor, rating, the bool as "True" or "False", and size with hyphens;
            // a non-rebuttal lookup therefore contains "-False-" before the size name.
            return Images.ResourceManager.GetObject(f.ToString() + "-" + r.ToString() + "-" + isRebuttal.ToString() + "-" + size.ToString()) as Image;
        } // GetEvaluationImages


        public static bool ContainsEvaluationImages(NodeFlavor f, Rating r, ImageSize size)
        {
            // Only the non-rebuttal key is tested, so an image that exists only in its rebuttal
            // form reports false.
            return (Images.ResourceManager.GetObject(f.ToString() + "-" + r.ToString() + "-" + false.ToString() + "-" + size.ToString()) != null);
        } // ContainsEvaluationImages


        public static Image GetTintImages(int tint, ImageSize size)
        {
            DBC.Require(tint >= 0);

            // The tint number is inserted without padding; e.g. tint 3 builds "Nodes-Tint3-"
            // followed by the size name.
            return Images.ResourceManager.GetObject("Nodes-Tint" + tint + "-" + size.ToString()) as Image;
        } // GetTintImages


        public static Image GetNodeImages(NodeFlavor flavor, ImageSize size)
        {
            // Concatenation turns flavor into its enum name, and this key has no "Nodes-" prefix,
            // unlike the tint and text keys.
            return Images.ResourceManager.GetObject(flavor + "-" + size.ToString()) as Image;
        } // GetNodeImages


        public static Image GetMapImage(int mapType, ImageSize size)
        {
            return Images.ResourceManager.GetObject("Map-" + mapType + "-" + size.ToString()) as Image;
        } // GetMapImage


        public static Image GetImageItemWithText(ImageSize size)
        {
            return Images.ResourceManager.GetObject("Nodes-Text-" + size.ToString()) as Image;
        } // GetImageItemWithText
    } // ImageResourceManager
} // Ixrorio.App
