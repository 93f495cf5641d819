namespace Ixrorio.PowerPoint.Model.AsposeComponents
{
    using System;
    using System.Collections.Generic;
    using Aspose.Slides;

    /// <summary>
    /// Aspose implementation of a presentation component adapter.
    /// </summary>
    public class AsposePresentationAdapter : IPresentationComponent
    {
        #region Fields (2) 

        private List<ISlideComponent> _slides;
        // In case we apply a new theme to an existing presentation we need to remember the master slide.
        // the master slide is associated with the theme. We will reapply the previous theme for new slides
        // for the duration of the presentatation.
        private Slide _masterSlide;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="AsposePresentationAdapter"/> class.
        /// </summary>
        public AsposePresentationAdapter()
        {
            License license = new License();
            license.SetLicense("Aspose.Slides.lic");
            Presentation = new Aspose.Slides.Presentation();

             _slides = new List<ISlideComponent>();
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// Gets or sets the presentation.
        /// </summary>
        /// <value>The presentation.</value>
        public Presentation Presentation { get; set; }

        /// <summary>
        /// Gets the slides.
        /// </summary>
        /// <value>The slides.</value>
        public List<ISlideComponent> Slides
        {
            get { return _slides; }
        }

        #endregion Properties 

        #region Methods (11) 

        // Public Methods (8) 

        /// <summary>
        /// Adds the empty slide.
        /// </summary>
        /// <returns></returns>
        public ISlideComponent AddEmptySlide()
        {
            return AddEmptySlide(Slides.Count);
        }

        /// <summary>
        /// Adds an empty slide.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public ISlideComponent AddEmptySlide(int index)
        {
            Slide slide;
            if (Slides.Count == 0)
            {
                slide = Presentation.Slides[0];
            }
            else
            {
                slide = Presentation.AddEmptySlide();
            }
            slide.SlidePosition = index + 1;
            return AddSlide(index, slide);
        }

        /// <summary>
        /// Removes the slide.
        /// </summary>
        /// <param name="ISlideComponent">The I slide component.</param>
        public void RemoveSlide(ISlideComponent ISlideComponent)
        {
            // Can't remove the only slide.
            if (Slides.Count == 1)
            {
                Slides[0].Clear();
            }
            else
            {
                Presentation.Slides.Remove((ISlideComponent as AsposeSlideAdapter).Slide);
            }

            Slides.Remove(ISlideComponent);
        }

        public void SetSlideIndex(ISlideComponent iSlideComponent, int index)
        {
            Slides.Remove(iSlideComponent);
            Slides.Insert(index, iSlideComponent);
            // Aspose slides position is 1 based.
            (iSlideComponent as AsposeSlideAdapter).Slide.SlidePosition = index + 1;
        }

        /// <summary>
        /// Saves the presentation.
        /// </summary>
        /// <param name="path">The path.</param>
        public void Save(string path)
        {
            Presentation.Write(path);
        }

        /// <summary>
        /// Converts the presentation to pdf
        /// </summary>
        /// <param name="path"></param>
        public void SaveAsPdf(string path)
        {
            Presentation.SaveToPdf(path);
        }

        // Private Methods (3) 

        /// <summary>
        /// Adds an existing aspose slide.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="slide">The slide.</param>
        /// <returns></returns>
        private AsposeSlideAdapter AddSlide(int index, Slide slide)
        {
            AsposeSlideAdapter wrapper = new AsposeSlideAdapter(Presentation, slide);
            _slides.Insert(index, wrapper);
            
            // Re apply previous theme.
            // Might be a better way of doing this - setting the master slide at the begining (and end?) of the presentation.

            if (_masterSlide != null)
            {
                slide.ChangeMaster(_masterSlide, true);
            }

            return wrapper;
        }

        public void SetTheme(string path)
        {
            SetMasterSlide(path);

        }

        /// <summary>
        /// Change the master theme of the presentation.
        /// </summary>
        /// <param name="templatePath">Template path to set.</param>
        private void SetMasterSlide(string templatePath)
        {
            // Remove master slides. Start from end and move back to 1 (must keep at least one).
            for (int i = Presentation.Masters.Count - 1; i > 0; i--)
            {
                Presentation.Masters.RemoveAt(i);
            }

            // Clone from basic theme.
            Aspose.Slides.Presentation theme = new Aspose.Slides.Presentation(templatePath);
            
            Slide masterSlide = theme.CloneSlide(theme.Slides[0], 1, Presentation, new System.Collections.SortedList());
            uint id = masterSlide.MasterId;
            Presentation.Slides.Remove(masterSlide);
            
            _masterSlide = Presentation.GetSlideById(id);

            foreach (Slide slide in Presentation.Slides)
            {
                slide.ChangeMaster(_masterSlide, true);
            }

        }

        #endregion Methods 
    }
}
