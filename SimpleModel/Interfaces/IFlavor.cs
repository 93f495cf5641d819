/*
 * Defines the node kinds and ratings a map node can carry, and the per-kind behavior reached
 * through INode.Flavor: naming and tooltip keys, which kinds may be parents or children, rating,
 * morphing, signatures, styles and script output. Attachment questions can be asked either with a
 * node or with a kind. Each flavor holds its own edge, box and fill styles, with Has flags telling
 * whether each one is set.
 */
using System.Collections.Generic;

namespace Ixrorio.SimpleModel.Interfaces
{
     /// <summary>
     /// Only MapNode, Custom, Note and RolePlayMap (0 to 3) are distinct values; every other name
     /// is an alias, so Root equals MapNode and Footer equals Note, and a stored value cannot tell
     /// which name was used.
     /// </summary>
     public enum NodeFlavor
    {
        MapNode,
        Custom,
        Note,
        RolePlayMap,
        Root = MapNode,
        FSNote = Note,
        Annotation = Note,
        Footer = Note,
        FirstLevelSupportStmt = Custom,
        Default = Custom,
        Plain = Custom,
        CustomType = Custom
    }

    /// <summary>
    /// Ten distinct values run from Unrated (0) to Recommended (9); None and Undefined both equal
    /// Unrated (0).
    /// </summary>
    public enum Rating
    {
        Unrated,
        TakeNoStand,
        Accept,
        Reject,
        MakesNoDifference,
        Strong,
        Weak,
        Decision,
        Approved,
        Recommended,
        None = Unrated,
        Undefined = Unrated
    }

    public interface IFlavor
    {
         NodeFlavor AsEnum { get; }
         string Name { get; }
         string TypeNameShort { get; }

        /// <summary>
        /// Get the Key that identifies the tooltip string.
        /// </summary>
        string TooltipKey { get; }
        string Text { get; }
        string EdgeText { get; }
        bool HasRelativeMapType { get; }
        int MapType();

        int LayoutType { get; set; }
        NodeFlavor DefaultChildFlavor { get; }
        bool Valid(Rating rating);
        bool CanRate { get; }
        Rating Rating { get; set; }
        bool CanMorphTo(NodeFlavor flavor);
        bool CanAttachAsChild(INode child);
        bool CanAttachAsChild(NodeFlavor childFlavor);
        bool CanAttachAsParent(INode newParent);
        bool CanAttachAsParent(NodeFlavor parentFlavor);
        int Repetition { get; }
        IFlavor Parent { get; }
        bool IncludeInTraversal { get; }
        INode GetAttachTarget(INode child);
        INode GetPasteBelowTarget();
        string OnMorphNewText();
        bool CanSetImage { get; }
        bool CanTint { get; }
        bool IsTinted { get; }
        string Signature { get; }
        int Sign { get; }
        int MySign { get; }
        List<IContentLine> ToScript(bool optimize);
        bool Is(NodeFlavor f);

        string BasisType { get; set; }

        IEdgeStyle EdgeStyle { get; set; }

        IBoxStyle BoxStyle { get; set; }

        IFillStyle FillStyle { get; set; }

        /// <summary>
        /// Check if this node has a non-default/non-null edge style.
        /// </summary>
        bool HasEdgeStyle { get; }
        /// <summary>
        /// Check if this node has a non-default/non-null box style.
        /// </summary>
        bool HasBoxStyle { get; }
        /// <summary>
        /// Check if this node has a non-default/non-null fill style.
        /// </summary>
        bool HasFillStyle { get; }
    }
}
