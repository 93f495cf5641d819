/*
 * Holds pictures embedded in documents as both a GDI+ image and base64 text, shrinks them to at
 * most DEFAULT_RESOLUTION pixels, shows help topics and caches named images. Each EmbeddableImage
 * constructor fills imageString from the source bytes where it has them, decodes the image, then
 * usually calls ApplyResize, which may replace both the image and its text. AsString later prefers
 * the stored text and re-encodes only when there is none. Metafiles keep their original bytes as
 * text even after being redrawn into a bitmap. ImageCache is one static name-to-image map shared
 * by the whole process, holding either plain images or embeddables.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing.Imaging;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using DesignByContract;

namespace Ixrorio.AppAndViews
{
    /// <summary>
    /// An image that can be embedded within a document.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification="Uses C# destructor, which implements Dispose, which disposes of cb.")]
    public class EmbeddableImage
    {
        /// <summary>
        /// The actual image.
        /// </summary>
        Image underlyingImage;
        /// <summary>
        /// The string representation of the image.
        /// </summary>
        string imageString;
        /// <summary>
        /// flags that this image is a metafile
        /// </summary>
        bool isMetafile;       
        /// <summary>
        /// The original format of the image.
        /// </summary>
        ImageFormat imageFormat;

        /// <summary>
        /// Constructor for embeddable with <paramref name="format"/> type and <paramref name="rawImageString"/>.
        /// Does not attempt to maintain aspect ratio for WMF/EMF images.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1066:ImplementIEquatableWhenOverridingObjectEquals", Justification="Not required for this class.")]
        public EmbeddableImage(ImageFormat format, string rawImageString)
        {
            // push values in
            imageString = rawImageString;
            // The base64 text is kept unchanged in imageString, so AsString returns it as given;
            // the decoded bytes only build the in-memory image.
            Byte[] buff = Convert.FromBase64String(rawImageString);

            // hack until I can prove that the image is not destroyed (non-standard aspect ratio) by PPT.
            if (format.Equals(ImageFormat.Wmf) || format.Equals(ImageFormat.Emf))
            {
                // Metafiles go through a temporary file so they share the LoadFromFile path, which
                // flags them as metafiles and runs ApplyResize.
                string filename = Path.GetTempFileName();
                FileStream fs = new FileStream(filename, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(buff);
                bw.Close();
                fs.Close();
                LoadFromFile(filename);
                File.Delete(filename);
            }
            else
            {
                // presume this is a bitmap
                MemoryStream ms = new MemoryStream(buff);
                // GDI+ needs the stream to stay open for the image's lifetime, which is why ms is
                // not closed here. This branch never calls ApplyResize, so a large bitmap keeps
                // its full size.
                Image = Image.FromStream(ms);
                imageFormat = Image.RawFormat;
            }
        }
        
        /// <summary>
        /// Constructor for embeddable with file <paramref name="path"/>.
        /// </summary>
        public EmbeddableImage(string path)
        {
            // The whole file is read and kept as base64 before decoding, so the saved text is the
            // original file bytes rather than a re-encoding.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            imageString = Convert.ToBase64String(br.ReadBytes((int)fs.Length));
            br.Close();
            fs.Close();
            LoadFromFile(path);
        }
        /// <summary>
        /// Constructor for embeddable with existing <paramref name="image"/>.
        /// </summary>
        public EmbeddableImage(Image image)
        {
            // imageString stays null here, so AsString re-encodes the current image unless
            // ApplyResize has already stored text for it.
            DBC.Require(image != null);
            Image = image;
            ApplyResize();
            // Read after ApplyResize, so a picture that was shrunk reports the format of the new
            // Bitmap rather than the format of the image passed in.
            imageFormat = Image.RawFormat;
        }

        /// <summary>
        /// Constructor for embeddable with a stream
        /// </summary>
        public EmbeddableImage(Stream s)
        {
            BinaryReader br = new BinaryReader(s);
            // Stream.Length is read and cast to int, so the stream must report a length and fit in
            // an int.
            byte[] bytes = br.ReadBytes((int)s.Length);
            imageString = Convert.ToBase64String(bytes);
            Image = Image.FromStream(new MemoryStream(bytes));
            br.Close();

            imageFormat = Image.RawFormat;
            // Set before ApplyResize so that its metafile branch runs and AsString keeps returning
            // the original bytes.
            if (IsMetaImage())
            {
                isMetafile = true;
            }
            
            ApplyResize();
        }

        /// <summary>
        /// The quality used when encoding images that are neither PNG nor GIF.
        /// </summary>
        static int jpegQuality = 50;

        /// <summary>
        /// The default resolution of pictures placed within the document.
        /// Currently is set to (800 * 600).
        /// </summary>
        public static int DEFAULT_RESOLUTION = 800 * 600;


        /// <summary>
        ///  Handles setting up an embeddable for a valid filepath.
        /// </summary>
        void LoadFromFile(string path)
        {
            DBC.Require(File.Exists(path));
            // Image.FromFile keeps the file locked until the image is disposed. Non-metafiles are
            // copied into a new Bitmap so that source can be disposed and the file released;
            // metafiles keep source itself.
            Image source = Image.FromFile(path);
            imageFormat = source.RawFormat;
            // WMF and EMF files are handled specially: the thumbnail provided by
            // C# system is not the EMF itself.
            if (source.RawFormat.Equals(ImageFormat.Wmf) || source.RawFormat.Equals(ImageFormat.Emf))
            {
                Image = source;
                isMetafile = true;
            }
            else
            {
                // The copy is drawn at the source's own pixel size with bicubic interpolation, so
                // the dimensions do not change; only the pixels are moved into an in-memory
                // bitmap.
                Image = new Bitmap(source.Width, source.Height);
                Graphics g = Graphics.FromImage(Image);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                GraphicsUnit gu = GraphicsUnit.Pixel;
                g.DrawImage(source, new RectangleF(0, 0, source.Width, source.Height), source.GetBounds(ref gu), GraphicsUnit.Pixel);
                g.Dispose();
                source.Dispose();
            }
            // Runs last in both branches, once Image and isMetafile are set, because ApplyResize
            // reads both.
            ApplyResize();
        }


        /// <summary>
        /// Returns the underlying image of this embeddable.
        /// </summary>
        public Image Image
        {
            get { return underlyingImage; }
            set { underlyingImage = value; }
        }

        /// <summary>
        /// Returns <i>true</i>  iff the image is a meta image, ie isMetafile = true or 
        /// image.RawFormat is EMF or WMF
        /// </summary>
        bool IsMetaImage()
        {
            // Also true when isMetafile was set even though Image has since been redrawn into a
            // Bitmap. This is how metafile text survives ApplyResize.
            return isMetafile || Image.RawFormat.Equals(ImageFormat.Wmf) || Image.RawFormat.Equals(ImageFormat.Emf);
        }

        /// <summary>
        /// Returns the underlying images as a string happens to be a base64 representation of the 
        /// underlying image.
        /// </summary>
        public string AsString()
        {
            DBC.Require(Image != null);
            string str;

            // Stored text wins whenever it is present, so the original bytes from a file, stream
            // or base64 constructor are returned unless ApplyResize replaced them. Only images
            // built from an Image object that needed no resize reach GetBase64Representation.
            if (IsMetaImage() || imageString != null)
            {
                // metafiles and the like get special treatment
                str = this.imageString;
            }
            else
            {
                str = GetBase64Representation();
            }
            return str;
        }

        /// <summary>
        /// Apply any resizing done to this embeddable.
        /// </summary>
        void ApplyResize()
        {
            // Compares total pixel area, not either side, so a long thin image can still pass
            // untouched.
            if (Image.Width * Image.Height > DEFAULT_RESOLUTION)
            {
                // the image is too large, need to resize
                Image temp = GetScaledImage(Image, DEFAULT_RESOLUTION);
                // GetScaledImage takes its size from Services.RescaleToArea; this assertion checks
                // that the result fits within the limit.
                DBC.Assert(temp.Width * temp.Height <= DEFAULT_RESOLUTION);
                // The old image is disposed, so a caller still holding the Image passed to the
                // Image constructor is left with a disposed object.
                Image.Dispose();
                Image = temp;
                // Metafiles keep their original bytes as text. Other images get text re-encoded
                // from the shrunk bitmap so that what is saved matches what is shown.
                if (!IsMetaImage())
                {
                    this.imageString = GetBase64Representation();
                }
            }
            else if (IsMetaImage())
            {
                // A metafile within the limit is still redrawn into a Bitmap of the same pixel
                // area, so drawing uses a raster copy while imageString, when set, keeps the
                // original bytes.
                Image temp = GetScaledImage(Image, Image.Width * Image.Height);
                Image.Dispose();
                Image = temp;
            }
        }

        /// <summary>
        /// Rescale the image to a new area while maintaining the original aspect ratio.
        /// </summary>
        Image GetScaledImage(Image image, int area)
        {
            Bitmap Image;
            int width = image.Width, height = image.Height;

            // rescaling
            Size NewSize = Services.RescaleToArea(width, height, area);

            width = NewSize.Width;
            height = NewSize.Height;
            // The whole source is drawn stretched onto a Bitmap sized by Services.RescaleToArea,
            // using bicubic interpolation. The caller owns the returned image and must dispose it.
            Image = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(Image);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(image, 0, 0, width, height);
            g.Dispose();
            return Image;
        }

        /// <summary>
        /// Draws the image onto the supplied graphics object of the rectangle supplied.
        /// </summary>
        public void DrawImage(Graphics g, Rectangle rectangle, ImageAttributes imageAttributes)
        {
            // Draws the full image stretched into rectangle; imageAttributes can apply colour or
            // transparency changes while drawing.
            g.DrawImage(Image, rectangle, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imageAttributes);
        }

        /// <summary>
        /// Returns the physical dimensions of the image (72 dpi).
        /// </summary>
        public SizeF PhysicalDimension
        {
            // Reads from the current Image, so after a resize it reflects the shrunk bitmap.
            get { return Image.PhysicalDimension; }
        }

        /// <summary>
        /// Returns the pixel format of the image.
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                return Image.PixelFormat;
            }
        }

        /// <summary>
        /// Returns the image format of the image.
        /// Provided for backwards compatability.
        /// </summary>
        public ImageFormat ImageFormat
        {
            get 
            { 
                return imageFormat;
            }
        }

        /// <summary>
        /// Returns a string representation of the image: technically the image is
        /// stored as an png, which is then converted to base64 representation.
        /// </summary>
        string GetBase64Representation()
        {
            string ret;

            System.IO.MemoryStream ms = new MemoryStream();
            // Only PNG and GIF are saved in their own format. A freshly drawn Bitmap reports
            // MemoryBmp as its raw format, so every resized image falls to the else branch.
            if (Image.RawFormat.Equals(ImageFormat.Png) || Image.RawFormat.Equals(ImageFormat.Gif))
            {
                // Png or Gif
                Image.Save(ms, Image.RawFormat);
            }
            else
            {
                // Everything else.
                EncoderParameter parameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, jpegQuality);
                // Only JPEG stays JPEG. Every other format, MemoryBmp included, is written with
                // the PNG encoder, which is still handed the quality parameter.
                string fn = GetFormatNameFromImageFormat(Image.RawFormat);
                ImageCodecInfo jpgEncoder = GetEncoderInfo(fn);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = parameter;
                Image.Save(ms, jpgEncoder, parameters);
            }

            // ms.ToArray copies the whole buffer regardless of the stream position, so closing the
            // stream afterwards loses nothing.
            ret = Convert.ToBase64String(ms.ToArray());
            ms.Close();
            return ret;
        }

        /// <summary>
        /// Gets the mime type of the encoder to use to encode the supplied image.
        /// </summary>
        string GetFormatNameFromImageFormat(ImageFormat format)
        {
            string fn = String.Empty;
            // ImageFormat.Equals compares the format GUIDs, so any JPEG-decoded image matches
            // here.
            if (format.Equals(ImageFormat.Jpeg))
            {
                fn = "image/jpeg";
            }
            else
            {
                fn = "image/png";
            }
            // This contract checks that the chosen encoder is installed, so
            // GetBase64Representation's own GetEncoderInfo call gets a non-null codec.
            DBC.Ensure(GetEncoderInfo(fn) != null);
            return fn;
        }

        /// <summary>
        /// Gets information about the encoder for the given mime type.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Not used currently.")]
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo ret = null;

            // Scans the installed encoders in order with an exact, case-sensitive MimeType match.
            // It returns the first hit, or null when nothing matches.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                {
                    ret = encoders[j];
                    break;
                }
            }

            return ret;
        }
    }

    /// <summary>
    /// Used for representing file filters for importing and exporting images.
    /// </summary>
    public struct FilterImage
    {
        /// <summary>
        /// The expected image format for this filter.
        /// </summary>
        public readonly ImageFormat Format;

        /// <summary>
        /// The actual filter.
        /// </summary>
        public readonly string Filter;

        /// <summary>
        /// Constructor for immutable structure. Sets Filter and Format.
        /// </summary>
        public FilterImage(string filter, ImageFormat format)
        {
            // Both fields are readonly, so a FilterImage's values can only be set through this
            // constructor.
            Filter = filter;
            Format = format;
        }
    }


    /// <summary>
    /// Manages showing topics of the application's help file.
    /// Makes use of DBC contracts to ensure that the help file exists.
    /// </summary>
    public static class HelpManager
    {
        /// <summary>
        /// Resolved once, when HelpManager is first touched; later changes to the localized
        /// resource path have no effect.
        /// </summary>
        static readonly string helpFilePath = Constants.GetLocalizedResourceFilePath(f.aj(1930821716));

        /// <summary>
        /// Whether to suppress showing the help (used while debugging).
        /// </summary>
        public static bool Debugging = false;

        /// <summary>
        /// Tracking help shown.
        /// </summary>
        static int helpShownCount = 0;

        /// <summary>
        /// Shows help for the current context.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Legacy code.")]
        public static void Show()
        {
            // Delegates to the overload below with a fixed default topic, so the same contracts
            // apply.
            Show(f.aj(1930821668));
        }

        /// <summary>
        /// Show the specified <paramref name="topic"/> in the online help.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Legacy code.")]
        public static void Show(string topic)
        {
            DBC.Require(topic != null);
            // Checked even when Debugging is true, so a missing help file fails the contract
            // either way.
            DBC.Require(File.Exists(helpFilePath));
            
            // Setting debugging keeps dry boots during debugging.
            if (!Debugging)
            {
                // A null parent leaves the help window unowned by any form. helpShownCount still
                // rises when Debugging suppresses display, so callers can count requests without a
                // window opening.
                Help.ShowHelp(null, helpFilePath, HelpNavigator.Topic, topic);
            }
            
            // Increment help count.
            ++helpShownCount;
        }

        /// <summary>
        /// Count of the number of times help was shown.
        /// </summary>
        public static int CountHelpShown
        {
            get { return helpShownCount; }
        }
    }

    /// <summary>
    /// Cache for recently used images.
    /// </summary>
    public static class ImageCache
    {
        /// <summary>
        /// Dictionary of images and embeddable images (both stored as objects).
        /// </summary>
        static Dictionary<string, object> images = new Dictionary<string, object>();

        /// <summary>
        /// Returns whether the cache contains an image with the given name.
        /// </summary>
        public static bool ContainsImage(string name)
        {
            // The null check comes first because Dictionary.ContainsKey throws on a null key; a
            // null name simply reports false.
            return name != null && images.ContainsKey(name);
        }

        /// <summary>
        /// Returns a realised image: if the key was an embeddable then the underlying image
        /// is returned. <br/>
        /// </summary>
        /// <remarks>
        /// For speed, only one method is required to return each of the underlying image or the
        /// embeddable form.
        /// </remarks>
        public static Image GetImage(string name)
        {
            DBC.Require(ContainsImage(name));
            // Special case: accept embeddable as well.
            Image ret = null;
            // Each entry is either an Image or an EmbeddableImage, and an embeddable is unwrapped,
            // so callers get a drawable image either way.
            object o = images[name];
            if (o is EmbeddableImage)
            {
                ret = (o as EmbeddableImage).Image;
            }
            else
            {
                ret = o as Image;
            }
            return ret;
        }

        /// <summary>
        /// Returns an embeddable image from the cache if it exists, or null if
        /// it doesn't.
        /// </summary>
        public static EmbeddableImage GetEmbeddableImage(string name)
        {
            DBC.Require(ContainsImage(name));
            EmbeddableImage ret = null;
            object o = images[name];
            // An entry registered as a plain Image yields null here rather than an exception.
            if (o is EmbeddableImage)
            {
                ret = o as EmbeddableImage;
            }
            return ret;
        }


        /// <summary>
        /// Adds an image with the given name to the cache.
        /// </summary>
        public static void RegisterImage(string name, Image image)
        {
            DBC.RequireNonEmpty(name, f.aj(1930821696));
            DBC.Require(image != null, f.aj(1930821732) + name);
            // A duplicate name fails the contract instead of replacing the entry; call
            // DeregisterImage first to swap an image.
            DBC.Require(!ContainsImage(name), name);
            images.Add(name, image);
        }

        /// <summary>
        /// Adds an image with the given name to the cache.
        /// </summary>
        public static void RegisterImage(string name, EmbeddableImage image)
        {
            DBC.RequireNonEmpty(name, f.aj(1930821696));
            DBC.Require(image != null, f.aj(1930821776) + name);
            DBC.Require(!ContainsImage(name), f.aj(1930821811) + name);
            // Same rules as the Image overload; both overloads add to the one shared map, so names
            // must be unique across plain and embeddable images.
            images.Add(name, image);
        }

        /// <summary>
        /// Remove the given image for the given name.
        /// </summary>
        public static void DeregisterImage(string name)
        {
            DBC.RequireNonEmpty(name);
            // Unknown names are ignored, so deregistering twice does no harm, but a null or empty
            // name still fails the contract.
            if (ContainsImage(name))
            {
                images.Remove(name);
            }
        }

        /// <summary>
        /// Converts the image that matches <paramref name="name"/> to a string so that
        /// it can be persisted to disk.
        /// </summary>
        /// <remarks>The underlying image must match the contract for EmbeddableImage.</remarks>
        public static string ToPersistance(string name)
        {
            // The indexer throws KeyNotFoundException for an unknown name, and an entry holding a
            // plain Image makes i null, so only embeddable entries can be persisted.
            EmbeddableImage i = images[name] as EmbeddableImage;
            string str = f.aj(1930821848);
            str += f.aj(1930821866);
            // The format string is built from two parts. Placeholder 0 receives the original
            // format's GUID, 1 the base64 text from AsString and 2 the cache name.
            return string.Format(str, i.ImageFormat.Guid.ToString(), i.AsString(), name);
        }

        /// <summary>
        /// Returns a cache key for the image file, built from its name and Services.GetLastModifiedTime.
        /// </summary>
        public static string GetValidImageKey(string path)
        {
            DBC.Require(File.Exists(path));
            // The key combines only the file name, without its folder, and the time from
            // Services.GetLastModifiedTime. Editing the file therefore produces a new key, and the
            // entry under the old key stays until it is deregistered.
            return Path.GetFileName(path) + f.aj(1930823223) + Services.GetLastModifiedTime(path);
        }
    }
    
}
