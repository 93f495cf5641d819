/*
 * How a box's outline is drawn: colour, shape, pen width and whether it shows. Default is the
 * style the box falls back to; AppendScript writes the style only when it differs from it (or
 * always, when not optimizing).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class BoxStyle : IBoxStyle
    {
        private Color outlineColor;
        private OutlineStyle outline;
        private float penWidth;
        private bool showOutline;
        private IBoxStyle defaultStyle;

        public BoxStyle(Color outlineColor, OutlineStyle outline)
            : this(outlineColor, outline, 1, false)
        {
        }

        public BoxStyle(Color outlineColor, OutlineStyle outline, float penWidth, bool showOutline)
        {
            this.outlineColor = outlineColor;
            this.outline = outline;
            this.penWidth = penWidth;
            this.showOutline = showOutline;
        }

        public IBoxStyle Clone()
        {
            BoxStyle result = new BoxStyle(outlineColor, outline, penWidth, showOutline);
            result.defaultStyle = defaultStyle;
            return result;
        }

        public IBoxStyle Default
        {
            get { return defaultStyle; }
            set { defaultStyle = value; }
        }

        public Color OutlineColor
        {
            get { return outlineColor; }
            set { outlineColor = value; }
        }

        public OutlineStyle Outline
        {
            get { return outline; }
            set { outline = value; }
        }

        public float PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; }
        }

        public bool ShowOutline
        {
            get { return showOutline; }
            set { showOutline = value; }
        }

        public void AppendScript(List<IContentLine> content, bool optimize)
        {
            if (optimize && Equals(defaultStyle))
                return;
            content.Add(ContentLine.Call("svc_box_outline")
                .Q(outline.ToString())
                .P(penWidth.ToString(CultureInfo.InvariantCulture))
                .P(outlineColor.ToArgb().ToString(CultureInfo.InvariantCulture))
                .P(showOutline ? "True" : "False"));
        }

        public override bool Equals(object obj)
        {
            IBoxStyle other = obj as IBoxStyle;
            return other != null && other.OutlineColor.ToArgb() == outlineColor.ToArgb()
                && other.Outline == outline && other.PenWidth == penWidth && other.ShowOutline == showOutline;
        }

        public override int GetHashCode()
        {
            return outlineColor.ToArgb() ^ (int)outline ^ penWidth.GetHashCode() ^ showOutline.GetHashCode();
        }
    }
}
