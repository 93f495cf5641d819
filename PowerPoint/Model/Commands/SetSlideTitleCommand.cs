namespace Ixrorio.PowerPoint.Model.Commands
{
    using Ixrorio.Commands;

    /// <summary>
    /// Sets a sets title.
    /// </summary>
    public class SetSlideTitleCommand : Ixrorio.Commands.Command
    {
        private Slide _slide;
        private string _title;
        private string _oldTitle;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SetSlideTitleCommand"/> class.
        /// </summary>
        /// <param name="slide">The slide.</param>
        /// <param name="title">The title.</param>
        public SetSlideTitleCommand(Slide slide, string title)
        {
            _slide = slide;
            _title = title;
        }
        
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            _oldTitle = _slide.Title;
            _slide.Title = _title;
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            _slide.Title = _oldTitle;
        }
    }
}
