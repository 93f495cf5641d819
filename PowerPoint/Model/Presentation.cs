namespace Ixrorio.PowerPoint.Model
{
    using System;
    using System.IO;
    using System.Drawing;
    using Ixrorio.Commands;
    using System.Collections.Generic;
    using Ixrorio.PowerPoint.Model.Commands;
 
    /// <summary>
    /// Represents a PPT presentation.
    /// </summary>
    public class Presentation
    {
        #region Fields (11)

        private CommandManager _commandManager;
        private int _selectedIndex;
        private string _themePath;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="Presentation"/> class.
        /// </summary>
        /// <param name="commandManager">The command manager used by the presentation.</param>
        public Presentation(CommandManager commandManager)
        {
            _commandManager = commandManager;
            ClearEx();
        }        

        #endregion Constructors

        #region Delegates and Events (5)

        // Delegates (3) 

        public delegate void NewPresentationHandler();

        public delegate void SlideEventHandler(object sender, SlideEventArgs args);
        /// <summary>
        /// Defines a delegate for when a slide index has changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The specifical slide index arguments.</param>
        public delegate void SlideIndexChangedEventHandler(object sender, SlideIndexChangedEventArgs args);

        // Events (1) 

        /// <summary>
        /// Defines an event that fires when the selected index is changed.
        /// </summary>
        public EventHandler SelectedIndexChanged;

        #endregion Delegates and Events

        #region Properties (5)

        /// <summary>
        /// Gets the size of a preview slide.
        /// </summary>
        /// <value>Size of a preview slide.</value>
        public static Size SlidePreviewSize
        {
            get { return new Size(205, 154); } 
        } 

        /// <summary>
        /// Gets or sets the factory used to create PPT component.
        /// </summary>
        /// <value>The factory.</value>
        public static ComponentFactory Factory
        { get; set;  }

        /// <summary>
        /// Gets the presentation component.
        /// </summary>
        /// <value>The component.</value>
        public IPresentationComponent Component
        {
            get;
            internal set;
        }
        private List<Slide> Slides
        { get; set; }

        /// <summary>
        /// Gets the <see cref="Slide"/> at the specified index.
        /// </summary>
        /// <value>The slide.</value>
        public Slide this[int index]
        {
            get
            {
                return Slides[index];
            }
        }

        #endregion Properties

        #region Methods (20)

        // Public Methods (15) 

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            _commandManager.Add(new RemoveAllSlidesCommand(this));
        }

        internal void ClearEx()
        {
            Slides = new List<Slide>();
            Component = Factory.CreatePresentation();
            SelectedIndex = -1;
            Footer = "";
            SlideNumbers = false;
            OnNewPresentation();
        }

        /// <summary>
        /// Gets the number of slides in this presentation.
        /// </summary>
        /// <value></value>
        public int Length
        {
            get
            {
                return Slides.Count;
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected slide.
        /// Indices are zero based and a value of -1 indicates
        /// no slide is currently selected (Note the
        /// application might have a default selection despite what
        /// this class says).
        /// </summary>
        /// <value>The index of the selected slide.</value>
        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                    OnSelectedIndexChanged();
                }
            }
        }

        protected virtual void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Adds a slide.
        /// </summary>
        /// <param name="title">The slide title.</param>
        /// <param name="type">The slide content type.</param>
        /// <param name="text">The slide text outline.</param>
        /// <param name="imageStream">The image stream.</param>
        /// <returns>A reference to the added slide.</returns>
        public Slide AddSlide(string title, Content type, string text, MemoryStream imageStream)
        {
            return AddSlide(title, type, text, imageStream, Slides.Count);
        }

        /// <summary>
        /// Adds a slide to the given position index.
        /// </summary>
        /// <param name="title">The slide title.</param>
        /// <param name="type">The slide content type.</param>
        /// <param name="text">The slide text outline.</param>
        /// <param name="imageStream">The image stream.</param>
        /// <param name="index">The index of the position.</param>
        /// <returns>A reference to the added slide.</returns>
        public Slide AddSlide(string title, Content type, string text, MemoryStream imageStream, int index)
        {
            Slide slide = null;
            _commandManager.StartBlock();
            text = RemoveFromStart(title, text);
            _commandManager.Add(new AddSlideCommand(this, type, text, imageStream, index));

             // The slide was added by the AddSlide and is accessible via the index.
            slide = Slides[index];
            SetSlideTitle(slide, title);

            _commandManager.EndBlock();
            return slide;
        }

        /// <summary>
        /// Adds a slide.
        /// </summary>
        /// <param name="index">Index is where the slide will be placed.</param>
        /// <param name="slide">Slide to add.</param>
        internal void AddSlide(int index, Slide slide)
        {
            Slides.Insert(index, slide);

            // BUG in Aspose?
            // Can't set footer until there is a slide hence set it here.
            if (Footer != "" || SlideNumbers)
            {
                slide.Component.AddFooter(Footer, SlideNumbers);
            }

            OnSlideAdded(index, slide);
        }

        /// <summary>
        /// Occurs when slide added.
        /// </summary>
        public event SlideEventHandler SlideAdded;


        /// <summary>
        /// Called when [slide added].
        /// </summary>
        /// <param name="index">The index.</param>
        protected virtual void OnSlideAdded(int index, Slide slide)
        {
            if (SlideAdded != null)
            {
                SlideAdded(this, new SlideEventArgs(index, slide));
            }
        }

        /// <summary>
        /// Removes a slide at the given index.
        /// </summary>
        /// <param name="index">The position index of the slide.</param>
        public void RemoveSlide(int index)
        {
            _commandManager.Add(new RemoveSlideCommand(this, index));
        }

        /// <summary>
        /// Removes the slide
        /// </summary>
        /// <param name="slide">Slide.</param>
        internal void RemoveSlide(Slide slide)
        {
            Component.RemoveSlide(slide.Component);
        
            int index = Slides.IndexOf(slide);
            Slides.Remove(slide);
            OnSlideRemoved(index, slide);
        }

        /// <summary>
        /// Occurs when slide removed.
        /// </summary>
        public event SlideEventHandler SlideRemoved;


        /// <summary>
        /// Called when [slide removed].
        /// </summary>
        /// <param name="index">The index.</param>
        protected virtual void OnSlideRemoved(int index, Slide slide)
        {
            if (SlideRemoved != null)
            {
                SlideRemoved(this, new SlideEventArgs(index, slide));
            }
        }

        /// <summary>
        /// Updates the slide.
        /// </summary>
        /// <param name="index">The index of the slide to be updated.</param>
        /// <param name="title">Title to change.</param>
        /// <param name="imageMemoryStream">The new Image Memory Stream.</param>
        /// <param name="textOutline">The outline of the text.</param>
        public void UpdateSlide(int index, 
                                string title,
                                MemoryStream imageMemoryStream,
                                string textOutline)
        {
            _commandManager.StartBlock();
            Slide slide = Slides[index];

            // If the title is blank add it in.
            if (slide.Title == "")
            {
                SetSlideTitle(slide, title);
            }

            textOutline = RemoveFromStart(slide.Title, textOutline);

            _commandManager.Add(new UpdateSlideCommand(this, index, imageMemoryStream, textOutline)); 

            _commandManager.EndBlock();
        }

        public event NewPresentationHandler NewPresentation;

        protected virtual void OnNewPresentation()
        {
            if (NewPresentation != null)
            {
                NewPresentation();
            }
        }

        /// <summary>
        /// Sets the slide title.
        /// </summary>
        /// <param name="slide">The slide to set.</param>
        /// <param name="title">Test slide to set.</param>
        public void SetSlideTitle(Slide slide, string title)
        {
            _commandManager.Add(new SetSlideTitleCommand(slide, title));
        }

        /// <summary>
        /// Sets the slide content.
        /// </summary>
        /// <param name="slide">The slide.</param>
        /// <param name="content">The content.</param>
        public void SetSlideContent(Slide slide, Content content)
        {
            if (slide.ContentType != content)
            {
                _commandManager.Add(new SetSlideContent(slide, content));
            }
        }

        /// <summary>
        /// Sets the slide layout.
        /// </summary>
        /// <param name="slide">The slide.</param>
        /// <param name="slideLayout">The slide layout.</param>
        public void SetSlideLayout(Slide slide, SlideLayout slideLayout)
        {
            _commandManager.Add(new SetSlideLayoutCommand(slide, slideLayout));
        }

        /// <summary>
        /// Sets the slide index.
        /// </summary>
        /// <param name="slide">The slide.</param>
        /// <param name="index">The index.</param>
        public void SetSlideIndex(Slide slide, int index)
        {
            _commandManager.Add(new SetSlideIndexCommand(this, slide, index, Slides.IndexOf(slide)));
        }

        /// <summary>
        /// Sets the index.
        /// </summary>
        /// <param name="slide">The slide</param>
        /// <param name="index">The index.</param>
        internal void SetIndex(Slide slide, int index)
        {
            int previousIndex = Slides.IndexOf(slide);
            Slides.Remove(slide);
            Slides.Insert(index, slide);
            Component.SetSlideIndex(slide.Component, index);
        
            OnSlideIndexChanged(index, previousIndex, slide);
        }

        /// <summary>
        /// Occurs when slide index changed.
        /// </summary>
        public event SlideIndexChangedEventHandler SlideIndexChanged;


        /// <summary>
        /// Called when [slide index changed].
        /// </summary>
        /// <param name="index">The index.</param>
        protected virtual void OnSlideIndexChanged(int index, int previousIndex, Slide slide)
        {
            if (SlideIndexChanged != null)
            {
                SlideIndexChanged(this, 
                    new SlideIndexChangedEventArgs(index, previousIndex, slide));
            }
        }

        /// <summary>
        /// Sets the theme of the presentation.
        /// </summary>
        /// <param name="path">Path to the theme. To remove use ""</param>
        public void SetTheme(string path)
        {
            Component.SetTheme(path);
            _themePath = path;
        }

        /// <summary>
        /// Gets the theme path.
        /// </summary>
        /// <value>The theme path or null if not set.</value>
        public string ThemePath
        {
            get
            {
                return _themePath;
            }
        }

        /// <summary>
        /// Gets the footer.
        /// </summary>
        /// <value>The footer.</value>
        public string Footer
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [slide numbers].
        /// </summary>
        /// <value><c>true</c> if [slide numbers]; otherwise, <c>false</c>.</value>
        public bool SlideNumbers
        {
            get;
            internal set;
        }
     
        /// <summary>
        /// Sets the footer.
        /// </summary>
        /// <param name="footer">The footer.</param>
        /// <param name="slideNumbers">if set to <c>true</c> slide numbers will be displayed.</param>
        public void SetFooter(string footer, bool slideNumbers)
        {
            _commandManager.Add(new SetFooterCommand(this, footer, slideNumbers));
        }

        /// <summary>
        /// Saves the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        public bool Save(string path)
        {
            bool success = true;
            try
            {
                Component.Save(path);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Saves the presentation in PDF format.
        /// </summary>
        /// <param name="path">Path to the PDF file.</param>
        public void SaveAsPdf(string path)
        {            
            Component.SaveAsPdf(path);
        }


        /// <summary>
        /// Converts a presentation to a string.
        /// </summary>
        /// <returns>A flattened representation of the presentation for persistance.</returns>
        public string ToPersistance()
        {
            string persistance = "";

            foreach (Slide slide in Slides)
            {
                persistance += slide.ToPersistance();
            }

            // Set at the end to save time.
            // Footer is set.
            if (Length > 0)
            {   
                if (Footer != "" || SlideNumbers)
                {
                    persistance += "SetFooter(" + Sanitise(Footer) + ", " + SlideNumbers + ")" + Environment.NewLine;
                }

                if (ThemePath != null)
                {
                    persistance += "SetTheme(" +  Sanitise(ThemePath) + ")" + Environment.NewLine;
                }
            }

            return persistance;
        }

        private string Sanitise(string parameter)
        {
            string result = "";
            foreach (char c in parameter)
            {
                if (c == '\\')
                {
                    result += @"\\";
                }
                else if (c == '\"')
                {
                    result += "\\\"";
                }
                else if (c == '\r')
                {
                    result += @"\r";
                }
                else if (c == '\n')
                {
                    result += @"\n";
                }
                else if (c == '\t')
                {
                    result += @"\t";
                }
                else
                {
                    result += c;
                }
            }
            return "\"" + result + "\"";
        }

        // Private Methods (3) 

        /// <summary>
        /// Removes the slide title from the outline.
        /// </summary>
        private string RemoveFromStart(string value, string text)
        {
            if (text.StartsWith(value))
            {
                text = text.Remove(0, value.Length);
                text = text.TrimStart('\n');
            }

            return text;
        }


        #endregion Methods
    }
}
