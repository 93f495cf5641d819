/*
 * Declares a template that extends IBaseTemplate. It adds embeddable images, tooltip text, a
 * script with ToScript, registration by group and type, heading and body text, default child and
 * sibling types, and outline, content and help settings. Most members are settable; Name, Heading,
 * Body, IsEssay and ChangeBoxImage are read-only.
 */
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// A template is the basic representation of an abstraction -
    /// contains a name, description, image, and other parameters
    /// to do with the abstraction/flavor object.
    /// </summary>
    public interface ITemplate : IBaseTemplate
    {
        EmbeddableImage Image { get; set; }
        EmbeddableImage TooltipFooterImage { get; set; }
        /// <summary>
        /// Unlike Image and TooltipFooterImage, this image has no setter.
        /// </summary>
        EmbeddableImage ChangeBoxImage { get; }
        string Script { get; set; }
        string TooltipHeader { get; set; }
        string TooltipBody { get; set; }
        bool IsEssay { get; }
        bool IsGeneratedImage { get; set; }
        string TooltipFooter { get; set; }
        string ToScript();
        void RegisterImage(string name, EmbeddableImage image);
        string Name { get; }
        string Id { get; set; }
        string EditPrompt { get; set; }

        void Register(string group, string type);
        bool RegisterOnLoad { get; set; }
        bool ShowOutline { get; set; }
        string Flavor { get; set; }
        string Heading { get; }
        string Body { get; }
        bool LockHeading { get; set; }
        bool ClumpLeft { get; set; }
        /// <summary>
        /// The child and sibling defaults are each a pair of group and type strings, the same pair
        /// of values that Register takes.
        /// </summary>
        string DefaultChildGroup { get; set; }
        string DefaultChildType { get; set; }
        string DefaultSiblingGroup { get; set; }
        string DefaultSiblingType { get; set; }
        ContentType ContentType { get; set; }
        string HelpPage { get; set; }
        bool ApplyOutlineStyleOnChange { get; set; }
        OutlineStyle OutlineStyle { get; set; }
    }
}
