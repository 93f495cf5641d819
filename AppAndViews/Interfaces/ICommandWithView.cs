namespace Ixrorio.AppAndViews.Interfaces
{
    public interface ICommandWithView : Ixrorio.Commands.ICommand
    {
        /// <summary>
        /// A command doesn't really have a relationship with
        /// the actual view, it just provides a parameter
        /// which can be used by post execute. The reason for this
        /// is the command cannot control on which underlying view it
        /// will be executed, but it does want to know which view was
        /// created as a result of the execution. This view
        /// is saved into LastViewCreated after Execute().
        /// </summary>
        IView LastViewCreated { get; }
    }
}
