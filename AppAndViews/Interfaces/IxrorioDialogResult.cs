namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// What the user answered in one of the program's dialogs (OK and Yes are the same
    /// agreement).
    /// </summary>
    public enum IxrorioDialogResult
    {
        None,
        OK,
        Yes = OK,
        No,
        Save,
        Ignore,
        AcceptedParameters,
        UserCancelled,
        Cancel = UserCancelled
    }

    /// <summary>
    /// One of the program's message dialogs.
    /// </summary>
    public interface IIxrorioDialog
    {
    }
}
