/*
 * How the edge from a box to its parent is drawn: the line layout, the pointers at its head and
 * tail, and whether sibling edges are spread apart. Default is the style the edge falls back to;
 * AppendScript writes the style only when it differs from it (or always, when not optimizing).
 */
using System.Collections.Generic;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class EdgeStyle : IEdgeStyle
    {
        private EdgeLayout layout;
        private EdgePointer head;
        private EdgePointer tail;
        private bool isSpread;
        private IEdgeStyle defaultStyle;

        public EdgeStyle(EdgeLayout layout, EdgePointer head, EdgePointer tail)
            : this(layout, head, tail, false)
        {
        }

        public EdgeStyle(EdgeLayout layout, EdgePointer head, EdgePointer tail, bool isSpread)
        {
            this.layout = layout;
            this.head = head;
            this.tail = tail;
            this.isSpread = isSpread;
        }

        public IEdgeStyle Default
        {
            get { return defaultStyle; }
            set { defaultStyle = value; }
        }

        public EdgeLayout Layout
        {
            get { return layout; }
            set { layout = value; }
        }

        public EdgePointer Head
        {
            get { return head; }
            set { head = value; }
        }

        public EdgePointer Tail
        {
            get { return tail; }
            set { tail = value; }
        }

        public bool IsSpread
        {
            get { return isSpread; }
            set { isSpread = value; }
        }

        public IEdgeStyle Clone()
        {
            EdgeStyle result = new EdgeStyle(layout, head, tail, isSpread);
            result.defaultStyle = defaultStyle;
            return result;
        }

        public void AppendScript(List<IContentLine> result, bool optimize)
        {
            if (optimize && Equals(defaultStyle))
                return;
            result.Add(ContentLine.Call("svc_edge_style")
                .Q(layout.ToString()).Q(head.ToString()).Q(tail.ToString())
                .P(isSpread ? "True" : "False"));
        }

        public override bool Equals(object obj)
        {
            IEdgeStyle other = obj as IEdgeStyle;
            return other != null && other.Layout == layout && other.Head == head
                && other.Tail == tail && other.IsSpread == isSpread;
        }

        public override int GetHashCode()
        {
            return (int)layout ^ ((int)head << 4) ^ ((int)tail << 8) ^ isSpread.GetHashCode();
        }
    }
}
