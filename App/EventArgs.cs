using System;
using System.ComponentModel;

namespace Ixrorio.App
{
    /// <summary>An event about the document at Path.</summary>
    public class PathEventArgs : EventArgs
    {
        public readonly string Path;

        public PathEventArgs(string path)
        {
            Path = path;
        }
    }

    /// <summary>A request to save the document to Path; the handler sets Success.</summary>
    public class SaveEventArgs : PathEventArgs
    {
        public bool Success { get; set; }

        public SaveEventArgs(string path) : base(path)
        {
        }
    }

    /// <summary>Raised before a save; a handler may cancel it.</summary>
    public class SavingEventArgs : CancelEventArgs
    {
    }
}
