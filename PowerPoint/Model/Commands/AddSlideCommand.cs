namespace Ixrorio.PowerPoint.Model.Commands
{
    using System.IO;
    using Ixrorio.Commands;

    /// <summary>
    /// Command for adding a slide.
    /// </summary>
    public class AddSlideCommand : Ixrorio.Commands.Command
    {
        private Presentation _presentation;
        private int _index;
        private string _textOutline;
        private MemoryStream _imageStream;
        private Content _contentType;
        private Slide _slide;
        private int _oldSelectedIndex;
      
        /// <summary>
        /// Constructor creates adds a slide command.
        /// </summary>
        /// <param name="presentation">Presentation.</param>
        /// <param name="type">The content type of the slide e.g. graphic, text.</param>
        /// <param name="textOutline">Test outline of the slide.</param>
        /// <param name="imageStream">Image stream.</param>
        /// <param name="index">The index of the slide.</param>
        public AddSlideCommand(Presentation presentation, Content type, string textOutline, MemoryStream imageStream, int index)
        {
            _presentation = presentation;
            _contentType = type;
            _textOutline = textOutline;
            _imageStream = imageStream;
            _index = index;
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            ISlideComponent component = _presentation.Component.AddEmptySlide(_index);
            _slide = new Slide(component, _contentType);
            _slide.Image = _imageStream;
            _slide.TextOutline = _textOutline;

            _presentation.AddSlide(_index, _slide);
            _oldSelectedIndex = _presentation.SelectedIndex;
            _presentation.SelectedIndex = _index;
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            _presentation.RemoveSlide(_slide);
            _presentation.SelectedIndex = _oldSelectedIndex;
        }

        /// <summary>
        /// Redoes this instance.
        /// </summary>
        public override void Redo()
        {
            _slide.Component = _presentation.Component.AddEmptySlide(_index);
            _presentation.AddSlide(_index, _slide);
            _presentation.SelectedIndex = _index;
        }
    }
}
