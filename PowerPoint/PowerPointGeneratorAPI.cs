/*
 * A thin facade over a Presentation, used to drive the deck from code. Methods in the first region
 * take typed values and slide indices and forward them unchanged. Methods in the second region
 * take the string forms that Slide.ToPersistance writes, meaning enum names and a Base64 image,
 * parse them, and forward to the typed overloads. Presentation must be set before any member is
 * used.
 */
using System;
using System.Drawing;
using System.IO;
using Ixrorio.PowerPoint.Model;
using Ixrorio.PowerPoint.View;

namespace Ixrorio.PowerPoint
{
  /// <summary>
  /// API used to dynamically generate PowerPoint slide decks.
  /// </summary>
  public class PowerPointGeneratorAPI
  {
    public Presentation Presentation { get; set; }
    
    #region Slow Down API behavior.

    public int Length { get { return Presentation.Length; } }

    public int SelectedIndex { get { return Presentation.SelectedIndex; } }
    /// <summary>
    /// Adds a new slide to the presentation and selects it.
    /// </summary>
    /// <param name="title">Title of the slide.</param>
    /// <param name="type">Type of content.</param>
    /// <param name="text">Text to be added to the slide.</param>
    /// <param name="imageStream">Image stream to be added to the slide.</param>
    public void AddSlide(string title, Content type, string text, MemoryStream imageStream)
    {
      Presentation.AddSlide(title, type, text, imageStream);
    }

    public void DeleteSlide(int index)
    {
      Presentation.RemoveSlide(index);
    }

    public void Clear()
    {
      Presentation.Clear();
    }
    
    public void MoveSelectionUp()
    {
      // Moves the selected slide up one place; a selection of 0, or -1 for no selection, does
      // nothing. With slide 2 selected, it moves to 1.
      int selectedIndex = Presentation.SelectedIndex;
      if (selectedIndex > 0)
        Presentation.SetSlideIndex(Presentation[selectedIndex], selectedIndex - 1);
    }

    public void MoveSelectionDown()
    {
      int selectedIndex = Presentation.SelectedIndex;
      // Needs a selection that is not the last slide: with 5 slides, selections 4 and -1 are
      // ignored, and selection 2 moves to 3.
      if ((0 <= selectedIndex) && (selectedIndex < Presentation.Length - 1))
        Presentation.SetSlideIndex(Presentation[selectedIndex], selectedIndex + 1);
    }

    public void SetSlideLayout(int index, SlideLayout slideLayout)
    {
      Presentation.SetSlideLayout(Presentation[index], slideLayout);
    }

    public bool Save(string path)
    {
      return Presentation.Save(path);
    }

    public void SaveAsPdf(string path)
    {
      Presentation.SaveAsPdf(path);
    }

    public void ShowSlideShow(Rectangle screensize, int startingIndex)
    {
      // Every call builds a new SlideShow and shows it on the given screen area, starting at
      // startingIndex.
      SlideShow slideshow = new SlideShow();
      slideshow.Show(Presentation, screensize, startingIndex);
    }

    public void SetSlideContent(int index, Content content)
    {
      Presentation.SetSlideContent(Presentation[index], content);
    }

    public string ToPersistance()
    {
      return Presentation.ToPersistance();
    }

    #endregion


    #region Speed Up API behavior

    public int AddSlide(string title, string contentType, string textOutline, string image)
    {
      // Enum.Parse throws on an unknown content name, and Convert.FromBase64String throws on
      // malformed image text, before anything is added.
      AddSlide(title, (Content) Enum.Parse(typeof (Content), contentType), textOutline, new MemoryStream(Convert.FromBase64String(image)));
      // Selection is reset to the first slide after every replayed add, and the method returns
      // Length - 1, the last position after the add.
      Presentation.SelectedIndex = 0;

      return Presentation.Length - 1;
    }

    public void SetSlideLayout(int index, string layout)
    {
      SetSlideLayout(index, (SlideLayout) Enum.Parse(typeof (SlideLayout), layout));
    }
   
    public void SetSlideTitle(int index, string title)
    {
      Presentation.SetSlideTitle(Presentation[index], title);
    }

    public void SetTextOutlineStyle(int index, string style)
    {
      // Goes to the slide directly instead of through Presentation; the slide rebuilds only when
      // it is a text-outline slide.
      Presentation[index].TextOutlineStyle = (TextOutlineStyle) Enum.Parse(typeof(TextOutlineStyle), style);
    }

    #endregion
  }
}
