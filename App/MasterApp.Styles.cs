using System;
using System.Collections.Generic;
using System.Drawing;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// The drawing styles of boxes and edges: each change is undoable and may reach the box's
    /// whole branch (recursive).
    /// </summary>
    public partial class MasterApp
    {
        /// <summary>
        /// Applies change to the styles of node (and its branch when recursive); undo puts back
        /// copies of the old styles.
        /// </summary>
        private void ChangeStyles(string name, INode node, bool recursive, Action<IFlavor> change)
        {
            DBC.Require(node != null);
            List<INode> nodes = recursive ? new List<INode>(node.DepthFirst) : new List<INode> { node };
            List<IBoxStyle> boxes = nodes.ConvertAll(n => n.Flavor.BoxStyle == null ? null : n.Flavor.BoxStyle.Clone());
            List<IFillStyle> fills = nodes.ConvertAll(n => n.Flavor.FillStyle == null ? null : n.Flavor.FillStyle.Clone());
            List<IEdgeStyle> edges = nodes.ConvertAll(n => n.Flavor.EdgeStyle == null ? null : n.Flavor.EdgeStyle.Clone());
            Do(name, delegate
            {
                foreach (INode n in nodes)
                    change(n.Flavor);
            }, delegate
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    nodes[i].Flavor.BoxStyle = boxes[i];
                    nodes[i].Flavor.FillStyle = fills[i];
                    nodes[i].Flavor.EdgeStyle = edges[i];
                }
            });
        }

        public void SetEdgeStyle(INode node, IEdgeStyle style) { SetEdgeStyle(node, style, false); }

        public void SetEdgeStyle(INode node, IEdgeStyle style, bool recursive)
        {
            ChangeStyles("Edge style", node, recursive, delegate(IFlavor f)
            {
                IEdgeStyle copy = style.Clone();
                copy.Default = f.EdgeStyle == null ? null : f.EdgeStyle.Default;
                f.EdgeStyle = copy;
            });
        }

        /// <summary>The edge style given by name, as scripts write it.</summary>
        public void SetEdgeStyle(INode node, string layout, string head, string tail, bool spreadChildEdges)
        {
            SetEdgeStyle(node, new EdgeStyle(Parse<EdgeLayout>(layout), Parse<EdgePointer>(head), Parse<EdgePointer>(tail), spreadChildEdges));
        }

        public void SetBoxStyle(INode node, IBoxStyle style) { SetBoxStyle(node, style, false); }

        public void SetBoxStyle(INode node, IBoxStyle style, bool recursive)
        {
            ChangeStyles("Box style", node, recursive, delegate(IFlavor f)
            {
                IBoxStyle copy = style.Clone();
                copy.Default = f.BoxStyle == null ? null : f.BoxStyle.Default;
                f.BoxStyle = copy;
            });
        }

        public void SetBoxStyle(INode node, string outline, float penWidth, int outlineRgbVal)
        {
            SetBoxOutline(node, outline, penWidth, outlineRgbVal, true);
        }

        public void SetBoxOutline(INode node, string style, float penWidth, int rgbVal, bool show)
        {
            SetBoxStyle(node, new BoxStyle(Color.FromArgb(rgbVal), Parse<OutlineStyle>(style), penWidth, show));
        }

        public void SetFillStyle(INode node, IFillStyle style) { SetFillStyle(node, style, false); }

        public void SetFillStyle(INode node, IFillStyle style, bool recursive)
        {
            ChangeStyles("Fill style", node, recursive, delegate(IFlavor f)
            {
                IFillStyle copy = style.Clone();
                copy.Default = f.FillStyle == null ? null : f.FillStyle.Default;
                f.FillStyle = copy;
            });
        }

        public void SetBoxFill(INode node, int rgbVal, bool show)
        {
            SetFillStyle(node, new FillStyle(Color.FromArgb(rgbVal), show));
        }

        public void SetBoxOutlineStyle(INode node, OutlineStyle style, bool recursive)
        {
            ChangeStyles("Outline", node, recursive, f => f.BoxStyle.Outline = style);
        }

        public void SetBoxOutlineColor(INode node, Color color, bool recursive)
        {
            ChangeStyles("Outline colour", node, recursive, f => f.BoxStyle.OutlineColor = color);
        }

        public void SetBoxOutlineWidth(INode node, float penWidth, bool recursive)
        {
            ChangeStyles("Outline width", node, recursive, f => f.BoxStyle.PenWidth = penWidth);
        }

        public void SetBoxOutlineShow(INode node, bool show, bool recursive)
        {
            ChangeStyles("Outline", node, recursive, f => f.BoxStyle.ShowOutline = show);
        }

        public void SetBoxFillColor(INode node, Color color, bool recursive)
        {
            ChangeStyles("Fill colour", node, recursive, f => f.FillStyle.Color = color);
        }

        public void SetBoxFillShow(INode node, bool show, bool recursive)
        {
            ChangeStyles("Fill", node, recursive, f => f.FillStyle.Show = show);
        }

        public void SetEdgeStyleLayout(INode node, EdgeLayout layout, bool recursive)
        {
            ChangeStyles("Edge layout", node, recursive, f => f.EdgeStyle.Layout = layout);
        }

        public void SetEdgeStyleHead(INode node, EdgePointer edgePointer, bool recursive)
        {
            ChangeStyles("Edge head", node, recursive, f => f.EdgeStyle.Head = edgePointer);
        }

        public void SetEdgeStyleTail(INode node, EdgePointer edgePointer, bool recursive)
        {
            ChangeStyles("Edge tail", node, recursive, f => f.EdgeStyle.Tail = edgePointer);
        }

        public void SetEdgeStyleSpread(INode node, bool isSpread, bool recursive)
        {
            ChangeStyles("Edge spread", node, recursive, f => f.EdgeStyle.IsSpread = isSpread);
        }

        private static T Parse<T>(string name)
        {
            return (T)Enum.Parse(typeof(T), name, true);
        }
    }
}
