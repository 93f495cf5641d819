using System.Collections.Generic;

namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IControllerManager<P, A>
    {
        int Count
        {
            get;
        }

        void Add(IController<P, A> controller);
        bool Contains(IController<P, A> controller);
        bool Contains(A abstraction);
        bool Contains(P presentation);
        bool ContainsAbstraction(object abstraction);
        bool ContainsPresentation(object presentation);
        IList<IController<P, A>> Controllers { get; }
        void Remove(IController<P, A> controller);

        /// <summary>
        /// Get the controller for the given presentation and of a type supported by this view.
        /// </summary>
        /// <param name="presentation">The presentation corresponding to this type</param>
        /// <returns>IController or null</returns>
        IController<P, A> GetController(P presentation);

        /// <summary>
        /// Get the controller for the given abstraction and of a type supported by this view.
        /// </summary>
        /// <param name="abstraction">The abstraction corresponding to this type</param>
        /// <returns>IController or null</returns>
        IController<P, A> GetController(A abstraction);

        A GetAbstraction(IController<P, A> controller);
        P GetPresentation(IController<P, A> controller);

        /// <summary>
        /// Associates a presentation and an abstraction with the same controller
        /// </summary>
        /// <param name="presentation"></param>
        /// <param name="abstraction"></param>
        /// <param name="controller"></param>
        void ConnectPAC(P presentation, A abstraction, IController<P, A> controller);

        /// <summary>
        /// Create a controller to manage the provided item.
        /// </summary>
        /// <param name="item">The item to be controlled.</param>
        /// <returns></returns>
        IController<P, A> CreateController(A item);

        bool IsConnected(IController<P, A> controller);
    }
}
