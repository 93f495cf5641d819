namespace Ixrorio.PowerPoint.Model.AsposeComponents
{
    using System;
    using System.IO;
    using System.Drawing;
    using Aspose.Slides;
    
    /// <summary>
    /// Aspose implementation of slide adapter.
    /// </summary>
    public class AsposeSlideAdapter : ISlideComponent
    {
        private NumberedBulletStyle[] NumberedBulletStyles = 
            new NumberedBulletStyle[] { NumberedBulletStyle.BulletAlphaLCParenRight, NumberedBulletStyle.BulletArabicPeriod, NumberedBulletStyle.BulletRomanLCParenRight };

        private char[] BulletCharacters = new char[] { '▪', '•', '◦' };
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AsposeSlideAdapter"/> class.
        /// </summary>
        /// <param name="p">The presentation.</param>
        /// <param name="s">The aspose slide.</param>
        public AsposeSlideAdapter(Presentation p, Slide s)
        {
            Presentation = p;
            Slide = s;
        }

        /// <summary>
        /// Gets or sets the slide.
        /// </summary>
        /// <value>The slide.</value>
        /// 
        public Slide Slide
        { 
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the presentation.
        /// </summary>
        /// <value>The presentation.</value>
        private Presentation Presentation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the thumbnail.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns></returns>
        public Image GetThumbnail(Size size)
        {
            return Slide.GetThumbnail(size);
        }

        /// <summary>
        /// Gets the size of the slide.
        /// </summary>
        /// <value>The size.</value>
        public Size Size
        {
            get
            {
                return Presentation.SlideSize;
            }
        }

        /// <summary>
        /// Gets the padding.
        /// </summary>
        /// <value>The padding.</value>
        public int Padding
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Gets the height title rectangle.
        /// </summary>
        /// <value>The height of the title.</value>
        public int TitleHeight
        {
            get
            {
                return 500;
            }
        }

        public int Index
        {
            get
            {
                // Aspose slides position is 1 based.
                return Slide.SlidePosition - 1;
            }
        }

        /// <summary>
        /// Adds the image.
        /// </summary>
        /// <param name="imageStream">The image stream.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public void AddImage(MemoryStream imageStream, int x, int y, int width, int height)
        {
            imageStream.Position = 0;
            Picture picture = new Picture(Presentation, imageStream);
            int pictureId = Presentation.Pictures.Add(picture);
            Slide.Shapes.AddPictureFrame(pictureId, x, y, width, height);
        }

        /// <summary>
        /// Adds the text outline.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="style">The style.</param>
        /// <param name="textArea">The text area.</param>
        public void AddTextOutline(string text, TextOutlineStyle style, System.Drawing.Rectangle textArea)
        {
            string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            Aspose.Slides.Rectangle rectangle = Slide.Shapes.AddRectangle(textArea.X, textArea.Y, textArea.Width, textArea.Height);
            rectangle.LineFormat.ShowLines = false;

            // NOTE this throws an exception if a title is set. Some sort of bug in Aspose. Why not " "?
            TextFrame textFrame = rectangle.AddTextFrame(" ");

            Paragraph p = textFrame.Paragraphs[0];
            Paragraph lastSet = p;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line != "")
                {
                    // Get the indent by calculating the difference between the line width and the same line with any 
                    // spaces removed. This is done as Aspose handles text indenting different from powerpoint.
                    // The aspose text box has to be offset by 25 as it doesn't include space for the bullet point
                    // text. In addition each depth needs to be indented by 24 more units - not sure why. A bit of
                    // trial and error for me.
                    string withoutSpaces = line.TrimStart(' ');
                    int depth = (line.Length - withoutSpaces.Length) / 2;

                    if (i > 0) // Already has one paragraph
                    {
                        p = new Paragraph(p);
                        SetBulletStyle(p, style, depth);
                        textFrame.Paragraphs.Add(p);

                        // There may be a bug in Aspose as we need to set the bullet style for the last paragraph otherwise 
                        // our current paragraph gets some weird bullet damage. A quick look around the internet and
                        // it seems Aspose keeps the bullet information in the last paragraph.
                        // Its an approximation and doesn't work in all cases.
                        if (depth == 0)
                        {
                            SetBulletStyle(lastSet, style, 0);
                        }
                    }

                    p.Depth = (short)depth;
                    p.BulletOffset = (short)(depth * 24 * 12);
                    p.TextOffset = (short)(depth * 24 * 12 + 18 * 12);

                    // Must have something.
                    string setText = withoutSpaces == "" ? " " : withoutSpaces;
                    p.Text = setText.Replace('\n', (char)11); // Vertical tab
                }
            }

            textFrame.WrapText = true;

            // Scale to textarea if not auto fit to shape.
            textFrame.FitTextToShape();
        }

        private void SetBulletStyle(Paragraph p, TextOutlineStyle style, int depth)
        {
            p.HasBullet = true;

            // Numbered list
            if (style == TextOutlineStyle.NumberedList)
            {
                p.BulletType = BulletType.Numbered;
                p.NumberedBulletStyle = NumberedBulletStyles[depth % 3];
            }
            else
            {
                p.BulletType = BulletType.Symbol;
                p.BulletCharacter = BulletCharacters[depth % 3];
            }
        }

        /// <summary>
        /// Adds a title.
        /// </summary>
        /// <param name="title">The title string.</param>
        /// <param name="titleArea">The title area rectangle.</param>
        public void AddTitle(string title, System.Drawing.Rectangle titleArea)
        {
            Aspose.Slides.Rectangle rectangle = Slide.Shapes.AddRectangle(titleArea.X, titleArea.Y, titleArea.Width, titleArea.Height);
            rectangle.LineFormat.ShowLines = false;
            TextFrame textFrame = rectangle.AddTextFrame(title);
            
            textFrame.Paragraphs[0].Alignment = TextAlignment.Center;
            textFrame.Paragraphs[0].Portions[0].FontBold = true;
            textFrame.Paragraphs[0].Portions[0].FontHeight = 30;

            textFrame.WrapText = true;
            textFrame.FitTextToShape();
        }

        /// <summary>
        /// Adds the footer.
        /// </summary>
        /// <param name="text">Footer text.</param>
        /// <param name="slideNumbers">If set to <c>true</c> include slide numbers.</param>
        public void AddFooter(string text, bool slideNumbers)
        {
            // Filed out header and footer for this slide.
            // The slide or master theme will inherit these values.
            Slide.HeaderFooter.IsFooterVisible = text != "" || slideNumbers;
            Slide.HeaderFooter.FooterText = text;
            Slide.HeaderFooter.IsPageNumberVisible = slideNumbers;
            OnFooterChanged();
        }

        /// <summary>
        /// Occurs when [footer changed].
        /// </summary>
        public event EventHandler FooterChanged;


        /// <summary>
        /// Called when [footer changed].
        /// </summary>
        protected virtual void OnFooterChanged()
        {
            if (FooterChanged != null)
            {
                FooterChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            for (int i = Slide.Shapes.Count - 1; i >= 0; i--)
            {
                Slide.Shapes.RemoveAt(i);
            }
        }

        /// <summary>
        /// Gets a value indicating whether footer is visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if footer visible; otherwise, <c>false</c>.
        /// </value>
        public bool FooterVisible
        {
            get
            {
                return Slide.HeaderFooter.IsFooterVisible;
            }
        }

        /// <summary>
        /// Gets the height of the footer, if any.
        /// </summary>
        /// <value>The height of the footer.</value>
        public int FooterHeight
        {
            get
            {
                return 300;
            }
        }        


    }
}
