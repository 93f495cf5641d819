using System.Collections.Generic;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// A list of paths, the latest first, that the user preferences keep between sessions;
    /// a path added again moves to the front, and the oldest fall off past the given number.
    /// </summary>
    public class PersistableList : List<string>
    {
        private readonly int capacity;

        public PersistableList(int capacity)
        {
            this.capacity = capacity;
        }

        public void AddToFront(string path)
        {
            RemoveAll(delegate(string p) { return string.Equals(p, path, System.StringComparison.OrdinalIgnoreCase); });
            Insert(0, path);
            if (Count > capacity)
                RemoveRange(capacity, Count - capacity);
        }
    }

    /// <summary>The files opened or saved last.</summary>
    public class RecentlyUsedFileList : PersistableList
    {
        public RecentlyUsedFileList() : base(8)
        {
        }
    }

    /// <summary>The web links followed last.</summary>
    public class RecentlyVisitedLinks : PersistableList
    {
        public RecentlyVisitedLinks() : base(8)
        {
        }
    }
}
