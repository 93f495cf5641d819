/*
 * How a box is filled: colour and whether the fill shows. Default is the style the box falls
 * back to; AppendScript writes the style only when it differs from it (or always, when not
 * optimizing).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class FillStyle : IFillStyle
    {
        private Color color;
        private bool show;
        private IFillStyle defaultStyle;

        public FillStyle(Color color)
            : this(color, false)
        {
        }

        public FillStyle(Color color, bool show)
        {
            this.color = color;
            this.show = show;
        }

        public IFillStyle Default
        {
            get { return defaultStyle; }
            set { defaultStyle = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public bool Show
        {
            get { return show; }
            set { show = value; }
        }

        public IFillStyle Clone()
        {
            FillStyle result = new FillStyle(color, show);
            result.defaultStyle = defaultStyle;
            return result;
        }

        public void AppendScript(List<IContentLine> content, bool optimize)
        {
            if (optimize && Equals(defaultStyle))
                return;
            content.Add(ContentLine.Call("svc_box_fill")
                .P(color.ToArgb().ToString(CultureInfo.InvariantCulture))
                .P(show ? "True" : "False"));
        }

        public override bool Equals(object obj)
        {
            IFillStyle other = obj as IFillStyle;
            return other != null && other.Color.ToArgb() == color.ToArgb() && other.Show == show;
        }

        public override int GetHashCode()
        {
            return color.ToArgb() ^ show.GetHashCode();
        }
    }
}
