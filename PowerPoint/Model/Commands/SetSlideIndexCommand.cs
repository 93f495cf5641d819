namespace Ixrorio.PowerPoint.Model.Commands
{
    using Ixrorio.Commands;

    /// <summary>
    /// Command for setting slide index.
    /// </summary>
    public class SetSlideIndexCommand : Ixrorio.Commands.Command
    {
        private Presentation _presentation;
        private Slide _slide;
        private int _index;
        private int _oldIndex;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SetSlideIndexCommand"/> class.
        /// </summary>
        /// <param name="presentation">The presentation.</param>
        /// <param name="slide">The slide.</param>
        /// <param name="index">The index.</param>
        /// <param name="previousIndex">The previous index of the slide.</param>
        public SetSlideIndexCommand(Presentation presentation, Slide slide, int index, int previousIndex)
        {
            _presentation = presentation;
            _slide = slide;
            _index = index;
            _oldIndex = previousIndex;
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            _presentation.SetIndex(_slide, _index);
            _presentation.SelectedIndex = _index;
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            _presentation.SetIndex(_slide, _oldIndex);
            _presentation.SelectedIndex = _oldIndex;
        }
    }
}
