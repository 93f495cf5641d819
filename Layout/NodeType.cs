using System;

namespace Ixrorio.Layout
{
    /// <summary>
    /// Flags for the kinds of nodes a layout engine will support.
    /// </summary>
    public enum NodeType
    {
        External,
        Internal
    }
}
