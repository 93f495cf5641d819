namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// A kind of document the program opens: its title, file extension (with the dot), open
    /// filter, resource folder, its templates and how its main window is made.
    /// </summary>
    public class DocumentType
    {
        private readonly string title;
        private readonly string fileExtension;
        private readonly string openFileFilter;
        private readonly string resourceFolderName;
        private readonly TopLevelFormCreator newForm;

        public DocumentType(string title, string fileExtension, string openFileFilter,
            string resourceFolderName, TopLevelFormCreator newForm)
        {
            this.title = title;
            this.fileExtension = fileExtension;
            this.openFileFilter = openFileFilter;
            this.resourceFolderName = resourceFolderName;
            this.newForm = newForm;
        }

        public string Title { get { return title; } }
        public string FileExtension { get { return fileExtension; } }
        public string OpenFileFilter { get { return openFileFilter; } }
        public string ResourceFolderName { get { return resourceFolderName; } }
        public TopLevelFormCreator NewForm { get { return newForm; } }
        public ITemplateManager TemplateManager { get; set; }
    }
}
