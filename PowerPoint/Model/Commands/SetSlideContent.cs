namespace Ixrorio.PowerPoint.Model.Commands
{
    using Ixrorio.Commands;

    /// <summary>
    /// Command for setting the content type of the slide.
    /// </summary>
    public class SetSlideContent : Ixrorio.Commands.Command
    {
        private Slide _slide;
        private Content _content;
        private Content _oldContent;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetSlideContent"/> class.
        /// </summary>
        /// <param name="slide">The slide.</param>
        /// <param name="content">The content to change.</param>
        public SetSlideContent(Slide slide, Content content)
        {
            _slide = slide;
            _content = content;
        }
        
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            _oldContent = _slide.ContentType;
            _slide.ContentType = _content;
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            _slide.ContentType = _oldContent;
        }
    }
}
