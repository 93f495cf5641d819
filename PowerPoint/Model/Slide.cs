/*
 * Holds one slide's title, layout and content, which is either an image stream or a text outline
 * with a style, and pushes every change into its ISlideComponent by clearing it and adding the
 * pieces again. The title and content rectangles come from the component's size, padding, title
 * height and footer, and they are recomputed when the layout or the footer changes. Each rebuild
 * ends by raising SlideChanged with the component's index, which listeners use to refresh the
 * matching thumbnail. ToPersistance writes the slide back out as AddSlide, SetLayout and
 * SetTextOutlineStyle call text with escaped string literals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Ixrorio.PowerPoint.Properties;

namespace Ixrorio.PowerPoint.Model
{
  /// <summary>
  /// This class represents a slide in the PowerPoint presentation.
  /// </summary>
  public class Slide
  {
    //The corresponding Aspose.Slides.Slide
    private ISlideComponent _component;

    /// <summary>
    /// Both rectangles are in component coordinates and are written only by UpdateLayoutAreas, so
    /// anything that changes size, padding, title height or footer must run it before
    /// UpdateComponent.
    /// </summary>
    private Rectangle _contentArea;
    private Rectangle _titleArea;

    private SlideLayout _layoutStyle;
    private string _title;

    //The slide type and contents
    private Content _contentType;
    /// <summary>
    /// The raw image bytes; UpdateComponent rewinds the stream before decoding it, and
    /// ToPersistance reads the whole buffer with ToArray.
    /// </summary>
    private MemoryStream _image;
    private string _textOutline;
    private TextOutlineStyle _textOutlineStyle;

    /// <summary>
    /// Raised when the slide has changed.
    /// </summary>
    public SlideEventHandler SlideChanged;

    /// <summary>
    /// Creates a new slide instance with the given component and type.
    /// </summary>
    public Slide(ISlideComponent slideComponent, Content type)
    {
      // The constructor sets fields directly and only computes the layout areas, so the component
      // is not filled until a setter, a layout change or a footer change calls UpdateComponent.
      _component = slideComponent;
      // Footer visibility changes the content height, so the slide listens for footer changes for
      // as long as it holds this component.
      _component.FooterChanged += _component_FooterChanged;
      _contentType = type;
      _title = "";
      _layoutStyle = SlideLayout.TitleAndContent;
      UpdateLayoutAreas();
    }

    public ISlideComponent Component
    {
      get { return _component; }

      set
      {
        // Swapping the component rebuilds it with the areas already computed; UpdateLayoutAreas is
        // not run here. The slide listens for the footer changes of the component it holds.
        _component.FooterChanged -= _component_FooterChanged;
        _component = value;
        _component.FooterChanged += _component_FooterChanged;
        UpdateComponent();
      }
    }

    /// <summary>
    /// Slide image in presentation thumbnail
    /// </summary>
    public Image Thumbnail
    {
      get
      {
        return Component.GetThumbnail(Presentation.SlidePreviewSize);
      }
    }

    /// <summary>
    /// Content area.
    /// </summary>
    public Rectangle ContentArea
    {
      get { return _contentArea; }
    }

    /// <summary>
    /// Title area.
    /// </summary>
    public Rectangle TitleArea
    {
      get { return _titleArea; }
    }

    /// <summary>
    /// Layout of the slide.
    /// </summary>
    public SlideLayout LayoutStyle
    {
      get { return _layoutStyle; }

      internal set
      {
        // Assigning the current value returns early, so repeated assignments neither clear nor
        // redraw the component.
        if (_layoutStyle != value)
        {
          _layoutStyle = value;
          UpdateLayoutAreas();
          UpdateComponent();
        }
      }
    }

    void _component_FooterChanged(object sender, EventArgs e)
    {
      // The areas must be recomputed before the rebuild, because the image placement and the text
      // outline read ContentArea.
      UpdateLayoutAreas();
      UpdateComponent();
    }

    /// <summary>
    /// Title of the slide.
    /// </summary>
    public string Title
    {
      get { return _title; }

      set
      {
        if (_title != value)
        {
          _title = value;
          UpdateComponent();
        }
      }
    }

    /// <summary>
    /// Type of slide content.
    /// </summary>
    public Content ContentType
    {
      get { return _contentType; }

      set
      {
        if (value != _contentType)
        {
          _contentType = value;
          UpdateComponent();
        }
      }
    }

    /// <summary>
    /// Image of the slide.
    /// </summary>
    public MemoryStream Image
    {
      get { return _image; }

      set
      {
        // A new image triggers a rebuild only while the slide shows an image; otherwise it is just
        // stored for a later switch of ContentType.
        if (value != _image)
        {
          _image = value;
          if (ContentType == Content.Image)
            UpdateComponent();
        }
      }
    }

    /// <summary>
    /// Text outline.
    /// </summary>
    public string TextOutline
    {
      get { return _textOutline; }

      set
      {
        if (value != _textOutline)
        {
          _textOutline = value;
          if (ContentType == Content.TextOutline)
            UpdateComponent();
        }
      }
    }

    public TextOutlineStyle TextOutlineStyle
    {
      get { return _textOutlineStyle; }

      set
      {
        if (value != _textOutlineStyle)
        {
          _textOutlineStyle = value;
          if (ContentType == Content.TextOutline)
            UpdateComponent();
        }
      }
    }

    protected virtual void OnSlideChanged()
    {
      // The event args carry Component.Index, the slide's current position, so listeners can find
      // the matching list item.
      if (SlideChanged != null)
        SlideChanged(this, new SlideEventArgs(Component.Index, this));
    }

    /// <summary>
    /// Updates the Aspose.Slides.Slide to reflect the current properties.
    /// </summary>
    private void UpdateComponent()
    {
      // Clearing first means every rebuild starts from an empty slide; content is added first,
      // then the title, and the event comes last.
      Component.Clear();

      if (ContentType == Content.Image && Image != null)
      {
        // The stream may already have been read by an earlier rebuild or by the caller, so it is
        // rewound before decoding.
        Image.Position = 0;
        Image nativeImage = System.Drawing.Image.FromStream(Image);
        // The image is fitted inside ContentArea and centred. For a 600x400 area (ratio 1.5), an
        // 800x400 image (ratio 2.0) gets width 600, height 300 and y offset 50. A 400x400 image
        // (ratio 1.0) gets height 400, width 400 and x offset 100.
        double aspectRatio = (double) nativeImage.Width/nativeImage.Height;
        nativeImage.Dispose();

        var imageX = ContentArea.X;
        var imageY = ContentArea.Y;

        int imageWidth;
        int imageHeight;

        if (aspectRatio > (double) ContentArea.Size.Width/ContentArea.Size.Height)
        {
          // Image is too wide, x and width remain the same and height is calculated
          imageWidth = ContentArea.Size.Width;
          imageHeight = (int) (imageWidth/aspectRatio);
          imageY += (ContentArea.Size.Height - imageHeight)/2;
        }
        else
        {
          // Image is too high, y and height remain the same and width is calculated
          imageHeight = ContentArea.Size.Height;
          imageWidth = (int) (imageHeight*aspectRatio);
          imageX += (ContentArea.Size.Width - imageWidth)/2;
        }

        // The original stream is passed on; the decoded Image is used only to measure the aspect
        // ratio.
        Component.AddImage(Image, imageX, imageY, imageWidth, imageHeight);
      }
      else if (ContentType == Content.TextOutline)
        Component.AddTextOutline(TextOutline, this.TextOutlineStyle, ContentArea);

      // NoTitle layouts get no title shape; their TitleArea is Rectangle.Empty.
      if (LayoutStyle != SlideLayout.NoTitle)
        Component.AddTitle(Title, TitleArea);

      OnSlideChanged();
    }

    private void UpdateLayoutAreas()
    {
      // The container is the component inset by the padding on every side: a 720x540 component
      // with padding 10 gives (10, 10, 700, 520).
      int padding = Component.Padding;
      Rectangle container = new Rectangle(padding, padding,
       Component.Size.Width - 2 * padding,
       Component.Size.Height - 2 * padding);

      int titleHeight = Component.TitleHeight;

      if (LayoutStyle == SlideLayout.TitleAndContent)
      {
        // With a title height of 50 and that container, the title is (10, 10, 700, 50) and the
        // content is (10, 60, 700, 470).
        _titleArea = new Rectangle(container.X, container.Y,
          container.Width, titleHeight);

        _contentArea = new Rectangle(container.X, container.Y + titleHeight,
          container.Width,
          container.Height - titleHeight);
      }
      else if (LayoutStyle == SlideLayout.ContentLeft)
      {
        _titleArea = new Rectangle(container.X, container.Y,
          container.Width, titleHeight);

        // ContentLeft keeps the full-width title but halves the content width, here to 350,
        // anchored at container.X.
        _contentArea = new Rectangle(container.X, container.Y + titleHeight,
          container.Width / 2,
          container.Height - titleHeight);
      }
      else if (LayoutStyle == SlideLayout.ContentRight)
      {
        _titleArea = new Rectangle(container.X, container.Y,
          container.Width, titleHeight);

        // ContentRight puts x at the middle of the container and uses the same half width for the content.
        _contentArea = new Rectangle(container.X + container.Width / 2, container.Y + titleHeight,
          container.Width / 2,
          container.Height - titleHeight);
      }
      else
      { // NoTitle
        _titleArea = Rectangle.Empty;
        _contentArea = container;
      }

      // The footer only shortens the content, after the layout is chosen; with a 30-pixel footer
      // the 470 content height above becomes 440.
      if (Component.FooterVisible)
        _contentArea.Height -= Component.FooterHeight;
    }


    /// <summary>
    /// Produces a C# API call sufficient to recreate this slide.
    /// </summary>
    /// <returns>A string representing the C# API call.</returns>
    public string ToPersistance()
    {
      string persistedSlide;

      // The image goes out as Base64 in plain quotes and skips Q, because Base64 text holds no
      // quote, backslash or control characters.
      persistedSlide =
        "AddSlide(" + Q(Title) + ", " + Q(ContentType.ToString()) + ", " + Q(TextOutline ?? "") + ", \"" + (Image == null ? "" : Convert.ToBase64String(Image.ToArray())) + "\")" + Environment.NewLine;

      // A layout line always follows the AddSlide line, even for the default TitleAndContent.
      persistedSlide += "SetLayout(" + Q(LayoutStyle.ToString()) + ")" + Environment.NewLine;

      // The outline style is written only for text-outline slides, the only ones whose rendering
      // uses it.
      if (ContentType == Content.TextOutline)
      {
         persistedSlide += "SetTextOutlineStyle(" + Q(TextOutlineStyle.ToString()) + ")" + Environment.NewLine;
      }

      return persistedSlide;
    }

    /// <summary>
    /// Escapes backslash, double quote, CR, LF and tab, then wraps the result in quotes. For
    /// example, a"b followed by a newline becomes "a\"b\n". An empty string gives "".
    /// </summary>
    private string Q(string parameter)
    {
      string escaped = "";
      foreach (char c in parameter)
      {
        if (c == '\\')
        {
          escaped += "\\\\";
          continue;
        }
        else if (c == '"')
        {
          escaped += "\\\"";
          continue;
        }
        else if (c == '\r')
        {
          escaped += "\\r";
          continue;
        }
        else if (c == '\n')
        {
          escaped += "\\n";
          continue;
        }
        else if (c == '\t')
        {
          escaped += "\\t";
          continue;
        }
        else
          escaped += c;
      }

      return "\"" + escaped + "\"";
    }
  }
}
