namespace Ixrorio.PowerPoint.Model.Commands
{
    using System.Collections.Generic;
    using Ixrorio.Commands;

    /// <summary>
    /// Removes all slides command.
    /// </summary>
    public class RemoveAllSlidesCommand : Ixrorio.Commands.Command
    {
        private Presentation _presentation;
        private IPresentationComponent _component;
        private List<Slide> _slides;
        private int _selectedIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveAllSlidesCommand"/> class.
        /// </summary>
        /// <param name="presentation">The presentation.</param>
        public RemoveAllSlidesCommand(Presentation presentation)
        {
            _presentation = presentation;
        }
        
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            _slides = new List<Slide>();
            _selectedIndex = _presentation.SelectedIndex;
            _component = _presentation.Component;
            
            for (int i = 0; i < _presentation.Length; i++)
            {
                _slides.Add(_presentation[i]);
            }

            _presentation.ClearEx();
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            _presentation.Component = _component;
            for (int i = 0; i < _slides.Count; i++)
            {
                _presentation.AddSlide(i, _slides[i]);
            }

            _presentation.SelectedIndex = _selectedIndex;
        }
    }
}
