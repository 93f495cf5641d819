/*
 * Contract for one node of an argument map: a tree member with a parent, ordered children and
 * annotations, a flavor that sets its kind, and text, tags, hyperlink and notes. Structural
 * changes come in pairs, a Can query taking the same arguments as the Attach call it matches, so a
 * move can be tested first. It also offers several depth-first and breadth-first walks, signatures
 * and hashes, and script generation.
 */
using System.Collections.Generic;

namespace Ixrorio.SimpleModel.Interfaces
{
    /// <summary>
    /// Inherits Text, Name and a ModelManager typed as IModelManager&lt;INode&gt; from
    /// IText&lt;INode&gt;.
    /// </summary>
    public interface INode : IText<INode>
    {
        bool IsRoot { get; }
        bool IsEffectiveRoot { get; }
        bool IsLeaf { get; }
        bool IsIsolated { get; }
        bool IsEffectivelyIsolated { get; }
        bool IsHeadlessInductive { get; }
        bool IsPartOfClump { get; }
        bool ClumpLeft { get; }
        int ChildCount { get; }
        bool IsOldestSibling { get; }
        bool IsYoungestSibling { get; }
        INode OlderSibling { get; }
        INode YoungerSibling { get; }
        int Level { get; }
        bool Locked { get; set; }
        bool MapLocked { get; set; }
        List<NodeFlavor> MapLockedExcluded { get; }
        string EssayType { get; set; }

        /// <summary>
        /// Two indexers: one by child position, one by a string path.
        /// </summary>
        INode this[int index] { get; }
        INode this[string path] { get; }

        INode GetChild(int i);
        INode GetFirstChild();
        INode GetLastChild();
        List<INode> GetChildren();
        int IndexOfChild(INode child);
        int MyIndex { get; }
        string MapIndex { get; }
        string PlainText { get; }

        INode Parent { get; }
        INode MyRoot { get; }
        INode MyEffectiveRoot { get; }

        bool IsVisible { get; set; }
        List<INode> DragClump { get; }

        bool HasChild(INode child);
        bool HasDescendant(INode node);
        bool CanAttachAsChild(int index, INode child);
        bool CanAttachAsParent(INode parent);
        bool CanAttachLast(INode child);
        bool CanReorder(int index);

        void AttachChild(int index, INode child);
        void AttachChildLast(INode child);
        void AttachParent(INode parent);
        void DetachChild(INode child);
        void DetachAllChildren();
        void DetachFromParent();

        bool HasAncestor(INode idea);
        /// <summary>
        /// GetOrder and DepthFirstOrdered take flags, while DepthFirst, DepthFirstNoAnnotations and
        /// DepthFirstAnnotations are fixed variants.
        /// </summary>
        IEnumerable<INode> GetOrder(bool recursive);
        INode GetNextForBreadthFirst();
        INode GetPreviousForBreadthFirst();

        IEnumerable<INode> DepthFirst { get; }
        IEnumerable<INode> DepthFirstNoAnnotations { get; }
        IEnumerable<INode> DepthFirstOrdered(bool annotationsFirst);
        IEnumerable<INode> DepthFirstAnnotations { get; }

        /// <summary>
        /// Tags form an untyped key-value store; Minto.IsMintoDeductive reads one and accepts
        /// either a string or a bool value.
        /// </summary>
        void SetTag(string key, object value);
        object GetTag(string key);

        string BranchSignature { get; }
        int  Hash { get; }
        string MySignature { get; }
        string PathSignature { get; }
        void Morph(NodeFlavor type);
        IFlavor Flavor { get; }

        string ImageKey { get; set; }
        int ContentCount { get; }
        bool IsPureImage { get; set; }
        bool IsPureImageTag { get; }

        int MyMapType { get; }

        bool HasHeading { get; }
        string HeadingText{ get; }
        string BodyText { get; }

        bool IsAnnotation { get; }
        bool CanAnnotate(INode node);
        List<INode> Annotations { get; }
        void Annotate(INode parent);
        void DetachAllAnnotations();


        /// <summary>
        /// ToScript returns a list of lines and takes a recursive flag, while CreateScript builds a
        /// single line from a map name, parent ID and ID count.
        /// </summary>
        List<IContentLine> ToScript(string mapName, bool optimize, bool recursive);
        IContentLine CreateScript(string mapName, int parentID, int ID_count);

        Dictionary<INode, int> NodeToIndex(bool recursive);

        Dictionary<string, int> MapIndexToDepthFirstIndex { get; }

        string EditPrompt { get;  set; }
        string CustomGroup { get; set; }

        string CustomType { get; set; }
        IHyperlink Hyperlink { get; set; }
        int FontSizeDelta { get; set; }

        string Notes { get; set; }


        List<IContentLine> TagsToScript();

        string TextJustification { get; }
    }
}
