using System;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// A template or a group of templates.
    /// </summary>
    public interface IBaseTemplate
    {
    }

    public enum ContentType
    {
        None,
        Unknown,
        ColoredBox
    }

    public class GroupReloadedEventArgs : EventArgs
    {
    }
}
