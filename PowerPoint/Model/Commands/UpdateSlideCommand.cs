namespace Ixrorio.PowerPoint.Model.Commands
{
    using System.IO;
    using Ixrorio.Commands;

    /// <summary>
    /// Command that updates a slide.
    /// </summary>
    public class UpdateSlideCommand : Ixrorio.Commands.Command
    {
        private Presentation _presentation;
        private int _index;
        private MemoryStream _newImageStream;
        private MemoryStream _oldImageStream;
        private string _newTextOutline;
        private string _oldTextOutline;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateSlideCommand"/> class.
        /// </summary>
        /// <param name="presentation">The presentation.</param>
        /// <param name="index">The index.</param>
        /// <param name="imageStream">The image stream.</param>
        /// <param name="textOutline">The text outline.</param>

        public UpdateSlideCommand(Presentation presentation, 
                                int index, 
                                MemoryStream imageStream,
                                string textOutline)
        {
            _presentation = presentation;
            _index = index;
            _newImageStream = imageStream;
            _newTextOutline = textOutline;
        }
       
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            Slide slide = _presentation[_index];
            _oldImageStream = slide.Image;
            _oldTextOutline = slide.TextOutline;
            slide.Image = _newImageStream;
            slide.TextOutline = _newTextOutline;
        }
        
        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            Slide slide = _presentation[_index];
            slide.Image = _oldImageStream;
            slide.TextOutline = _oldTextOutline;
        }
    }
}
