namespace Ixrorio.AppAndViews.Interfaces
{
    public interface IDocumentTypeGetter
    {
        /// <summary>
        /// Get a document type for creating new instances of an application.
        /// Most of the time we will create a decent, generic new application,
        /// but if the app was opened at a special point (eg /composer) then
        /// it can open in this mode, each mode overriding this.
        /// </summary>
        DocumentType MyDocumentType { get; }
    }
}
