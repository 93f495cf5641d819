namespace Ixrorio.AppAndViews.Interfaces
{
    public interface ILoadFileMessage
    {
        ///<summary>
        /// OnLoadMessage
        ///</summary>
        OnLoadMessage OnLoadMessage { get; set; }

        ///<summary>
        /// ErrorMessage
        ///</summary>
        string ErrorMessage { get; set; }
    }
}
