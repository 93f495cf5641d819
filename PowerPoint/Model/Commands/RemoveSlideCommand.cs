namespace Ixrorio.PowerPoint.Model.Commands
{
    using System;
    using Ixrorio.Commands;

    /// <summary>
    /// Command for removing a slide.
    /// </summary>
    public class RemoveSlideCommand : Ixrorio.Commands.Command
    {
        private Presentation _presentation;
        private int _index;
        private Slide _slide;
        private int _oldIndex;

        /// <summary>
        /// Constructor creates a RemoveSlideCommand
        /// </summary>
        /// <param name="presentation">Instance of the Presentation.</param>
        /// <param name="index">The index of the slide.</param>
        public RemoveSlideCommand(Presentation presentation, int index)
        {
            _presentation = presentation;
            _index = index;
        }
        
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            _oldIndex = _presentation.SelectedIndex;
            _slide = _presentation[_index];
            _presentation.RemoveSlide(_slide);

            _presentation.SelectedIndex = Math.Min(_index, _presentation.Length - 1);
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            ISlideComponent component = _presentation.Component.AddEmptySlide(_index);
            _slide.Component = component;
            _slide.Image = _slide.Image;
            _slide.TextOutline = _slide.TextOutline;
            _presentation.AddSlide(_index, _slide);
            _presentation.SelectedIndex = _oldIndex;
        }

    }
}
