/*
 * Fill settings: a color, a show flag, a Default instance, cloning, and appending script lines to
 * a caller's list.
 */
using System.Drawing;

namespace Ixrorio.SimpleModel.Interfaces
{
    public interface IFillStyle
    {
        IFillStyle Default { get;set; }
        System.Drawing.Color Color { get; set; }
        bool Show { get; set; }

        void AppendScript(System.Collections.Generic.List < IContentLine > content, bool optimize);

        IFillStyle Clone();

    }
}
