/*
 * Declares a wrapper over printer page settings. Margins and orientation are settable, the bounds
 * are read-only, and the underlying PageSettings can be read or replaced.
 */
using System.Drawing.Printing;
using System.Drawing;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IPageSettingsWrapper
    {
        ///<summary>
        ///</summary>
        Margins Margins { get; set; }

        ///<summary>
        ///</summary>
        Rectangle Bounds { get; }

        ///<summary>
        ///</summary>
        Rectangle MarginBounds { get; }

        ///<summary>
        ///</summary>
        bool Landscape { get; set; }

        PageSettings RawPageSettings { get; set; }
    }
}
