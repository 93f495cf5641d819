namespace Ixrorio.PowerPoint.Model.Commands
{
    using Ixrorio.Commands;

    /// <summary>
    /// Command for setting the footer.
    /// </summary>
    public class SetFooterCommand : Ixrorio.Commands.Command
    {
        private Presentation _presentation;
        private string _footer;
        private bool _slideNumbers;
        private string _oldFooter;
        private bool _oldSlideNumbers;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetFooterCommand"/> class.
        /// </summary>
        /// <param name="presentation">The presentation.</param>
        /// <param name="footer">The footer.</param>
        /// <param name="slideNumbers">if set to <c>true</c> slide numbers will be displayed.</param>
        public SetFooterCommand(Presentation presentation, string footer, bool slideNumbers)
        {
            _presentation = presentation;
            _footer = footer;
            _slideNumbers = slideNumbers;
        }
        
        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            _oldFooter = _presentation.Footer;
            _oldSlideNumbers = _presentation.SlideNumbers;
            SetFooter(_footer, _slideNumbers);
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        public override void Undo()
        {
            SetFooter(_oldFooter, _oldSlideNumbers);
        }

        private void SetFooter(string footer, bool slideNumbers)
        {
            _presentation.Footer = footer;
            _presentation.SlideNumbers = slideNumbers;

            foreach (ISlideComponent iSlideComponent in _presentation.Component.Slides)
            {
                iSlideComponent.AddFooter(footer, slideNumbers);
            }
        }
    }
}
