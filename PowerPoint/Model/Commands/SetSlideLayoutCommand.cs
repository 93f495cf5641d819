namespace Ixrorio.PowerPoint.Model.Commands
{
    using Ixrorio.Commands;

    /// <summary>
    /// Command for setting slide layout.
    /// </summary>
    public class SetSlideLayoutCommand : Ixrorio.Commands.Command
    {
        private Slide _slide;
        private SlideLayout _layout;
        private SlideLayout _oldLayout;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SetSlideLayoutCommand"/> class.
        /// </summary>
        /// <param name="slide">The slide.</param>
        /// <param name="layout">The layout.</param>
        public SetSlideLayoutCommand(Slide slide, SlideLayout layout)
        {
            _slide = slide;
            _layout = layout;
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            _oldLayout = _slide.LayoutStyle;
            _slide.LayoutStyle = _layout;
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            _slide.LayoutStyle = _oldLayout;
        }
    }
}
