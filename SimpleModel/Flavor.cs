/*
 * The kind of a box and what goes with it: its rating, tint and drawing styles, which flavors it
 * may take as children or parent, and the script lines that rebuild its content. Subclasses
 * (Custom, MapNode, Note) give the kind and narrow the rules.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.SimpleModel
{
    public abstract class Flavor : IFlavor
    {
        protected readonly INode node;
        private Rating rating = Rating.Unrated;
        private int layoutType;
        private int tint;
        private string basisType = string.Empty;
        private IBoxStyle boxStyle = new BoxStyle(Color.Black, OutlineStyle.Rectangle, 1, true);
        private IFillStyle fillStyle = new FillStyle(Color.White, true);
        private IEdgeStyle edgeStyle = new EdgeStyle(EdgeLayout.Straight, EdgePointer.None, EdgePointer.None);

        protected Flavor(INode node)
        {
            DBC.Require(node != null);
            this.node = node;
        }

        public abstract NodeFlavor AsEnum { get; }

        public abstract string Name { get; }

        public virtual string TypeNameShort
        {
            get { return GetType().Name.Substring(0, 1); }
        }

        public virtual string TooltipKey
        {
            get { return GetType().Name; }
        }

        /// <summary>Null: the box shows its own text.</summary>
        public virtual string Text
        {
            get { return null; }
        }

        public virtual string EdgeText
        {
            get { return string.Empty; }
        }

        public virtual bool HasRelativeMapType
        {
            get { return false; }
        }

        public virtual int MapType()
        {
            return layoutType;
        }

        public int LayoutType
        {
            get { return layoutType; }
            set { layoutType = value; }
        }

        public virtual NodeFlavor DefaultChildFlavor
        {
            get { return NodeFlavor.Custom; }
        }

        public virtual bool Valid(Rating rating)
        {
            return true;
        }

        public bool CanRate
        {
            get { return Valid(Rating.Accept); }
        }

        public Rating Rating
        {
            get { return rating; }
            set
            {
                DBC.Require(Valid(value));
                rating = value;
            }
        }

        public virtual bool CanMorphTo(NodeFlavor flavor)
        {
            return flavor != AsEnum && flavor != NodeFlavor.MapNode && flavor != NodeFlavor.RolePlayMap
                && (flavor != NodeFlavor.Note || (node.IsLeaf && !node.IsRoot));
        }

        public bool CanAttachAsChild(INode child)
        {
            return child != null && CanAttachAsChild(child.Flavor.AsEnum) && child.Flavor.CanAttachAsParent(AsEnum);
        }

        public virtual bool CanAttachAsChild(NodeFlavor childFlavor)
        {
            return true;
        }

        public bool CanAttachAsParent(INode newParent)
        {
            return newParent != null && CanAttachAsParent(newParent.Flavor.AsEnum) && newParent.Flavor.CanAttachAsChild(AsEnum);
        }

        public virtual bool CanAttachAsParent(NodeFlavor parentFlavor)
        {
            return true;
        }

        /// <summary>How many older siblings have this box's kind.</summary>
        public int Repetition
        {
            get
            {
                int result = 0;
                if (!node.IsRoot && !node.IsAnnotation)
                    for (int i = 0; i < node.MyIndex; i++)
                        if (node.Parent[i].Flavor.AsEnum == AsEnum)
                            result++;
                return result;
            }
        }

        public IFlavor Parent
        {
            get { return node.Parent == null ? null : node.Parent.Flavor; }
        }

        public virtual bool IncludeInTraversal
        {
            get { return true; }
        }

        public virtual INode GetAttachTarget(INode child)
        {
            return node;
        }

        public virtual INode GetPasteBelowTarget()
        {
            return node;
        }

        public virtual string OnMorphNewText()
        {
            return node.Text;
        }

        public virtual bool CanSetImage
        {
            get { return true; }
        }

        public virtual bool CanTint
        {
            get { return true; }
        }

        /// <summary>Index of the tint colour, 0 for none.</summary>
        public int Tint
        {
            get { return tint; }
            set { tint = value; }
        }

        public bool IsTinted
        {
            get { return tint != 0; }
        }

        public string Signature
        {
            get { return GetType().Name + (int)AsEnum + "_" + (int)rating + "_" + tint; }
        }

        /// <summary>+1 for a box that supports its parent.</summary>
        public virtual int MySign
        {
            get { return 1; }
        }

        /// <summary>The product of the signs from the root down to this box.</summary>
        public int Sign
        {
            get { return Parent == null ? MySign : MySign * Parent.Sign; }
        }

        public List<IContentLine> ToScript(bool optimize)
        {
            List<IContentLine> result = new List<IContentLine>();
            if (node.Text != string.Empty)
                result.Add(ContentLine.Call("svc_node_text").Q(node.Text));
            if (rating != Rating.Unrated)
                result.Add(ContentLine.Call("svc_node_rating").Q(rating.ToString()));
            if (tint != 0)
                result.Add(ContentLine.Call("svc_node_tint").P(tint.ToString(CultureInfo.InvariantCulture)));
            if (node.ImageKey != string.Empty)
                result.Add(ContentLine.Call("svc_node_image").Q(node.ImageKey).P(node.IsPureImageTag ? "True" : "False"));
            if (!string.IsNullOrEmpty(node.Notes))
                result.Add(ContentLine.Call("svc_node_notes").Q(node.Notes));
            if (node.Hyperlink.Url != string.Empty)
                result.Add(node.Hyperlink.ToScript());
            if (node.CustomType != string.Empty)
                result.Add(ContentLine.Call("svc_node_custom_type").Q(node.CustomGroup).Q(node.CustomType));
            if (node.FontSizeDelta != 0)
                result.Add(ContentLine.Call("svc_node_font_size").P(node.FontSizeDelta.ToString(CultureInfo.InvariantCulture)));
            if (node.Locked)
                result.Add(ContentLine.Call("svc_node_locked").P("True"));
            if (!node.IsVisible)
                result.Add(ContentLine.Call("svc_node_visible").P("False"));
            if (boxStyle != null)
                boxStyle.AppendScript(result, optimize);
            if (fillStyle != null)
                fillStyle.AppendScript(result, optimize);
            if (edgeStyle != null)
                edgeStyle.AppendScript(result, optimize);
            return result;
        }

        /// <summary>
        /// True for the kind this flavor reports, and for MapNode on the flavor that holds a map.
        /// </summary>
        public bool Is(NodeFlavor f)
        {
            return f == AsEnum || (f == NodeFlavor.MapNode && this is MapNode);
        }

        public string BasisType
        {
            get { return basisType; }
            set { basisType = value; }
        }

        public IEdgeStyle EdgeStyle
        {
            get { return edgeStyle; }
            set { edgeStyle = value == null ? null : value.Clone(); }
        }

        public IBoxStyle BoxStyle
        {
            get { return boxStyle; }
            set { boxStyle = value == null ? null : value.Clone(); }
        }

        public IFillStyle FillStyle
        {
            get { return fillStyle; }
            set { fillStyle = value == null ? null : value.Clone(); }
        }

        public bool HasEdgeStyle
        {
            get { return edgeStyle != null && !edgeStyle.Equals(edgeStyle.Default); }
        }

        public bool HasBoxStyle
        {
            get { return boxStyle != null && !boxStyle.Equals(boxStyle.Default); }
        }

        public bool HasFillStyle
        {
            get { return fillStyle != null && !fillStyle.Equals(fillStyle.Default); }
        }
    }
}
