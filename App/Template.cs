using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// A template of the template panel: the script that makes its boxes, its caption, images
    /// and tooltip, and, for a custom type of box, the group and type it registers and the
    /// defaults of its children and siblings. A template is saved as a script that rebuilds
    /// it in a template group (ToScript).
    /// </summary>
    public class Template : ITemplate
    {
        private readonly Dictionary<string, EmbeddableImage> images = new Dictionary<string, EmbeddableImage>();
        private string registeredGroup = string.Empty;
        private string registeredType = string.Empty;

        public Template()
        {
            Caption = Script = TooltipHeader = TooltipBody = TooltipFooter = string.Empty;
            Id = EditPrompt = Flavor = HelpPage = string.Empty;
            DefaultChildGroup = DefaultChildType = DefaultSiblingGroup = DefaultSiblingType = string.Empty;
            ShowOutline = true;
            OutlineStyle = OutlineStyle.Rectangle;
        }

        public string Caption { get; set; }
        public string Name { get { return Caption; } }
        public string Id { get; set; }
        public string Script { get; set; }
        public EmbeddableImage Image { get; set; }
        public EmbeddableImage TooltipFooterImage { get; set; }
        public EmbeddableImage ChangeBoxImage { get; set; }
        public string TooltipHeader { get; set; }
        public string TooltipBody { get; set; }
        public string TooltipFooter { get; set; }
        public bool IsEssay { get { return false; } }
        public bool IsGeneratedImage { get; set; }
        public string EditPrompt { get; set; }
        public bool RegisterOnLoad { get; set; }
        public bool ShowOutline { get; set; }
        public string Flavor { get; set; }
        public bool LockHeading { get; set; }
        public bool ClumpLeft { get; set; }
        public string DefaultChildGroup { get; set; }
        public string DefaultChildType { get; set; }
        public string DefaultSiblingGroup { get; set; }
        public string DefaultSiblingType { get; set; }
        public ContentType ContentType { get; set; }
        public string HelpPage { get; set; }
        public bool ApplyOutlineStyleOnChange { get; set; }
        public OutlineStyle OutlineStyle { get; set; }

        /// <summary>The heading of the caption "Heading: body" (the whole caption without a colon).</summary>
        public string Heading
        {
            get
            {
                int colon = Caption.IndexOf(':');
                return colon < 0 ? Caption : Caption.Substring(0, colon).Trim();
            }
        }

        public string Body
        {
            get
            {
                int colon = Caption.IndexOf(':');
                return colon < 0 ? string.Empty : Caption.Substring(colon + 1).Trim();
            }
        }

        /// <summary>The images as text, for the template's script.</summary>
        public string ImageData
        {
            get { return Image == null ? string.Empty : Image.AsString(); }
            set { Image = FromData(value); }
        }

        public string TooltipFooterImageData
        {
            get { return TooltipFooterImage == null ? string.Empty : TooltipFooterImage.AsString(); }
            set { TooltipFooterImage = FromData(value); }
        }

        public string ChangeBoxImageData
        {
            get { return ChangeBoxImage == null ? string.Empty : ChangeBoxImage.AsString(); }
            set { ChangeBoxImage = FromData(value); }
        }

        private static EmbeddableImage FromData(string data)
        {
            return string.IsNullOrEmpty(data) ? null : new EmbeddableImage(ImageFormat.Png, data);
        }

        /// <summary>An image the template's boxes show, registered in the image cache on use.</summary>
        public void RegisterImage(string name, EmbeddableImage image)
        {
            DBC.RequireNonEmpty(name);
            images[name] = image;
            if (!ImageCache.ContainsImage(name))
                ImageCache.RegisterImage(name, image);
        }

        /// <summary>Makes this template the custom type group/type of the program's boxes.</summary>
        public void Register(string group, string type)
        {
            registeredGroup = group;
            registeredType = type;
            CustomGroupManager.Register(group, type, this);
        }

        /// <summary>The script of a template file: it adds this template to the group "Group".</summary>
        public string ToScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("t = Group.Create(").Append(Constants.QuoteText(Caption)).Append(")\n");
            Line(sb, "Script", Script);
            Line(sb, "Id", Id);
            Line(sb, "TooltipHeader", TooltipHeader);
            Line(sb, "TooltipBody", TooltipBody);
            Line(sb, "TooltipFooter", TooltipFooter);
            Line(sb, "EditPrompt", EditPrompt);
            Line(sb, "Flavor", Flavor);
            Line(sb, "HelpPage", HelpPage);
            Line(sb, "DefaultChildGroup", DefaultChildGroup);
            Line(sb, "DefaultChildType", DefaultChildType);
            Line(sb, "DefaultSiblingGroup", DefaultSiblingGroup);
            Line(sb, "DefaultSiblingType", DefaultSiblingType);
            if (!IsGeneratedImage)
                Line(sb, "ImageData", ImageData);
            Line(sb, "TooltipFooterImageData", TooltipFooterImageData);
            Line(sb, "ChangeBoxImageData", ChangeBoxImageData);
            sb.Append("t.IsGeneratedImage = ").Append(IsGeneratedImage ? "True" : "False").Append('\n');
            sb.Append("t.ShowOutline = ").Append(ShowOutline ? "True" : "False").Append('\n');
            sb.Append("t.LockHeading = ").Append(LockHeading ? "True" : "False").Append('\n');
            sb.Append("t.ClumpLeft = ").Append(ClumpLeft ? "True" : "False").Append('\n');
            if (ContentType != ContentType.None)
                sb.Append("t.ContentType = ContentType.").Append(ContentType).Append('\n');
            if (ApplyOutlineStyleOnChange)
                sb.Append("t.ApplyOutlineStyleOnChange = True\nt.OutlineStyle = OutlineStyle.").Append(OutlineStyle).Append('\n');
            if (RegisterOnLoad || registeredType != string.Empty)
                sb.Append("t.Register(").Append(Constants.QuoteText(registeredGroup == string.Empty ? Heading : registeredGroup))
                    .Append(", ").Append(Constants.QuoteText(registeredType == string.Empty ? Caption : registeredType)).Append(")\n");
            return sb.ToString();
        }

        private static void Line(StringBuilder sb, string property, string value)
        {
            if (!string.IsNullOrEmpty(value))
                sb.Append("t.").Append(property).Append(" = ").Append(Constants.QuoteText(value)).Append('\n');
        }
    }
}
