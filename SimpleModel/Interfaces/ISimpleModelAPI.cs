using System.Collections.Specialized;
using System.Collections.Generic;
using System.Collections;
using Ixrorio.Commands;

namespace Ixrorio.SimpleModel.Interfaces
{
    public delegate void LogUpdateEvent(string logEntry);

    public interface IAPI : IEnumerable<INode>
    {
    /* Basic Operations */

    /// <summary>
    /// Create a new Idea.
    /// </summary>
    /// <returns>the new Idea</returns>
        INode CreateIdea();

        INode CreateChildIdea(INode parent);

    /// <summary>
    /// Connect a Child to a Parent.
    /// </summary>
    /// <param name="parent">the parent in the relationship</param>
    /// <param name="child">the child to be connected</param>
        void Connect(INode parent, INode child);

    /// <summary>
    /// Delete an Idea.
    /// </summary>
    /// <param name="idea">the Idea to be deleted</param>
    void DeleteIdea(INode idea);

    /// <summary>
    /// Delete the Idea and anything below it in the argument/map.
    /// </summary>
    /// <param name="idea">the Idea to be deleted</param>
    void DeleteIdeaAndDescendants(INode idea);

    /// <summary>
    /// Detach an Idea from it's parent.
    /// </summary>
    /// <param name="idea">the Idea to be detached</param>
    void DetachIdea(INode idea);

    /// <summary>
    /// Determines if an Idea is managed by this API.
    /// </summary>
    /// <param name="idea">the Idea in question</param>
    /// <returns>if this Idea is managed by this API</returns>
    bool HasIdea(INode idea);
    bool HasChild(INode parent, INode child);

    /// <summary>
    /// Return the rooted Ideas.
    /// </summary>
    /// <returns>the rooted Ideas</returns>
    INode[] GetRootIdeas();

    /// <summary>
    /// Return the number of Ideas.
    /// </summary>
    /// <returns>Return the number of Ideas.</returns>
    int IdeaCount { get;}

    void Undo();
    void Redo();
    string LastScript { get; }
    void SetCommandLog(string filename);
    void ClearCommandLog();
    StringCollection GetCommandManagerDump();

    LogUpdateEvent OnLogUpdate { get; set;}

    string Name { get; }

    StringCollection GetCommandManagerMacro();
    }
}
