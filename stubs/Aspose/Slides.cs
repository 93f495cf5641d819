/*
 * Stand-in for Aspose.Slides (a commercial library that builds presentations): the slides, their
 * shapes (pictures, rectangles with text frames of bulleted or numbered paragraphs), footers and
 * masters, in Aspose's units (576 to the inch). Thumbnails are drawn with System.Drawing from
 * the same content; Write hands the presentation to DocumentFormat.OpenXml as a .pptx file
 * (PptxWriter); SaveToPdf writes a PDF of the slides' pictures. A presentation opened from a
 * file stands for that file's theme: a slide cloned from it carries it as its master.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Aspose.Slides
{
	public enum BulletType { None, Symbol, Numbered }
	public enum NumberedBulletStyle { BulletAlphaLCParenRight, BulletArabicPeriod, BulletRomanLCParenRight }
	public enum TextAlignment { Left, Center, Right }

	public class Presentation
	{
		private readonly SlideCollection slides;
		private readonly List<Slide> masters = new List<Slide>();
		private readonly PictureCollection pictures = new PictureCollection();
		private uint nextId = 256;

		public Presentation()
		{
			slides = new SlideCollection(this);
			masters.Add(new Slide(this, NextId()));
			slides.Add(new Slide(this, NextId()));
		}

		/// <summary>A presentation opened from a file: it stands for the file's theme.</summary>
		public Presentation(string path)
			: this()
		{
			DesignByContract.DBC.Require(File.Exists(path), path);
			ThemeFile = path;
			masters[0].ThemeFile = path;
		}

		internal string ThemeFile { get; private set; }
		internal uint NextId() { return nextId++; }

		public SlideCollection Slides { get { return slides; } }
		public List<Slide> Masters { get { return masters; } }
		public PictureCollection Pictures { get { return pictures; } }
		public Size SlideSize { get { return new Size(5760, 4320); } }

		public Slide AddEmptySlide()
		{
			Slide slide = new Slide(this, NextId());
			slides.Add(slide);
			return slide;
		}

		/// <summary>Copies a slide into target at position (1 based); the copy's master is this presentation's.</summary>
		public Slide CloneSlide(Slide slide, int position, Presentation target, SortedList ids)
		{
			Slide master = new Slide(target, target.NextId()) { ThemeFile = ThemeFile };
			target.masters.Add(master);
			Slide copy = new Slide(target, target.NextId()) { MasterSlide = master };
			foreach (Shape shape in slide.Shapes)
				copy.Shapes.Add(shape);
			target.slides.Insert(Math.Max(0, Math.Min(target.slides.Count, position - 1)), copy);
			return copy;
		}

		public Slide GetSlideById(uint id)
		{
			foreach (Slide s in masters)
				if (s.Id == id)
					return s;
			foreach (Slide s in slides)
				if (s.Id == id)
					return s;
			return null;
		}

		public void Write(string path)
		{
			PptxWriter.Write(this, path);
		}

		/// <summary>A PDF with a page per slide, showing its picture.</summary>
		public void SaveToPdf(string path)
		{
			List<byte[]> pages = new List<byte[]>();
			foreach (Slide slide in slides)
				using (Image image = slide.GetThumbnail(new Size(1440, 1080)))
				using (MemoryStream jpeg = new MemoryStream())
				{
					image.Save(jpeg, ImageFormat.Jpeg);
					pages.Add(jpeg.ToArray());
				}
			PdfWriter.Write(path, pages, 720, 540, 1440, 1080);
		}
	}

	public class PictureCollection
	{
		private readonly List<Picture> pictures = new List<Picture>();

		public Picture this[int id] { get { return pictures[id]; } }

		/// <summary>Adds a picture; returns its id.</summary>
		public int Add(Picture picture)
		{
			pictures.Add(picture);
			return pictures.Count - 1;
		}
	}

	public class SlideCollection : IEnumerable
	{
		private readonly List<Slide> slides = new List<Slide>();
		private readonly Presentation presentation;

		internal SlideCollection(Presentation presentation)
		{
			this.presentation = presentation;
		}

		public Slide this[int index] { get { return slides[index]; } }
		public int Count { get { return slides.Count; } }
		public IEnumerator GetEnumerator() { return slides.ToArray().GetEnumerator(); }
		internal void Add(Slide slide) { slides.Add(slide); }
		internal void Insert(int index, Slide slide) { slides.Insert(index, slide); }
		internal int IndexOf(Slide slide) { return slides.IndexOf(slide); }
		public void Remove(Slide slide) { slides.Remove(slide); }
	}

	public class Slide
	{
		private readonly Presentation presentation;
		private readonly ShapeCollection shapes = new ShapeCollection();
		private readonly HeaderFooter headerFooter = new HeaderFooter();

		internal Slide(Presentation presentation, uint id)
		{
			this.presentation = presentation;
			Id = id;
		}

		internal uint Id { get; private set; }
		internal string ThemeFile { get; set; }
		internal Slide MasterSlide { get; set; }
		internal Presentation Presentation { get { return presentation; } }

		public ShapeCollection Shapes { get { return shapes; } }
		public HeaderFooter HeaderFooter { get { return headerFooter; } }
		public uint MasterId { get { return MasterSlide == null ? presentation.Masters[0].Id : MasterSlide.Id; } }

		/// <summary>The place of the slide, from 1; setting it moves the slide there.</summary>
		public int SlidePosition
		{
			get { return presentation.Slides.IndexOf(this) + 1; }
			set
			{
				presentation.Slides.Remove(this);
				presentation.Slides.Insert(Math.Max(0, Math.Min(presentation.Slides.Count, value - 1)), this);
			}
		}

		public void ChangeMaster(Slide master, bool applyLayout)
		{
			MasterSlide = master;
		}

		/// <summary>A picture of the slide at the given size.</summary>
		public Image GetThumbnail(Size size)
		{
			Bitmap image = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			float scale = size.Width / (float)presentation.SlideSize.Width;
			using (Graphics g = Graphics.FromImage(image))
			{
				g.Clear(Color.White);
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				g.ScaleTransform(scale, scale);
				foreach (Shape shape in shapes)
					shape.Draw(g, presentation);
				string footer = (headerFooter.IsFooterVisible ? headerFooter.FooterText : string.Empty)
					+ (headerFooter.IsPageNumberVisible ? "   " + SlidePosition : string.Empty);
				if (footer.Trim().Length > 0)
					using (Font font = new Font(FontFamily.GenericSansSerif, 120f, GraphicsUnit.Pixel))
						g.DrawString(footer.Trim(), font, Brushes.Gray, new RectangleF(0, presentation.SlideSize.Height - 300, presentation.SlideSize.Width - 100, 250),
							new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
			}
			return image;
		}
	}

	public class HeaderFooter
	{
		public bool IsFooterVisible { get; set; }
		public string FooterText { get; set; }
		public bool IsPageNumberVisible { get; set; }
	}

	public class ShapeCollection : IEnumerable
	{
		private readonly List<Shape> shapes = new List<Shape>();

		public int Count { get { return shapes.Count; } }
		public Shape this[int index] { get { return shapes[index]; } }
		public IEnumerator GetEnumerator() { return shapes.GetEnumerator(); }
		internal void Add(Shape shape) { shapes.Add(shape); }
		public void RemoveAt(int index) { shapes.RemoveAt(index); }

		public PictureFrame AddPictureFrame(int pictureId, int x, int y, int width, int height)
		{
			PictureFrame frame = new PictureFrame(pictureId, new System.Drawing.Rectangle(x, y, width, height));
			shapes.Add(frame);
			return frame;
		}

		public Rectangle AddRectangle(int x, int y, int width, int height)
		{
			Rectangle rectangle = new Rectangle(new System.Drawing.Rectangle(x, y, width, height));
			shapes.Add(rectangle);
			return rectangle;
		}
	}

	public abstract class Shape
	{
		protected Shape(System.Drawing.Rectangle bounds)
		{
			Bounds = bounds;
		}

		internal System.Drawing.Rectangle Bounds { get; private set; }
		internal abstract void Draw(Graphics g, Presentation presentation);
	}

	public class PictureFrame : Shape
	{
		internal PictureFrame(int pictureId, System.Drawing.Rectangle bounds)
			: base(bounds)
		{
			PictureId = pictureId;
		}

		internal int PictureId { get; private set; }

		internal override void Draw(Graphics g, Presentation presentation)
		{
			using (MemoryStream data = new MemoryStream(presentation.Pictures[PictureId].Data))
			using (Image image = Image.FromStream(data))
				g.DrawImage(image, Bounds);
		}
	}

	public class LineFormat
	{
		public bool ShowLines { get; set; }
	}

	public class Rectangle : Shape
	{
		private readonly LineFormat lineFormat = new LineFormat { ShowLines = true };

		internal Rectangle(System.Drawing.Rectangle bounds)
			: base(bounds)
		{
		}

		public LineFormat LineFormat { get { return lineFormat; } }
		internal TextFrame TextFrame { get; private set; }

		public TextFrame AddTextFrame(string text)
		{
			TextFrame = new TextFrame(this, text);
			return TextFrame;
		}

		internal override void Draw(Graphics g, Presentation presentation)
		{
			if (lineFormat.ShowLines)
				g.DrawRectangle(Pens.Black, Bounds);
			if (TextFrame != null)
				TextFrame.Draw(g, Bounds);
		}
	}

	public class Picture
	{
		public Picture(Presentation presentation, Stream stream)
		{
			using (MemoryStream copy = new MemoryStream())
			{
				stream.CopyTo(copy);
				Data = copy.ToArray();
			}
		}

		internal byte[] Data { get; private set; }
	}

	public class TextFrame
	{
		private readonly List<Paragraph> paragraphs = new List<Paragraph>();
		private readonly Rectangle shape;

		internal TextFrame(Rectangle shape, string text)
		{
			this.shape = shape;
			paragraphs.Add(new Paragraph { Text = text });
			Scale = 1f;
		}

		public List<Paragraph> Paragraphs { get { return paragraphs; } }
		public bool WrapText { get; set; }

		/// <summary>How much the text is made smaller to fit its shape.</summary>
		internal float Scale { get; private set; }

		/// <summary>Makes the text small enough for its shape.</summary>
		public void FitTextToShape()
		{
			Scale = 1f;
			using (Bitmap b = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(b))
				while (Scale > 0.2f && Layout(g, shape.Bounds, false) > shape.Bounds.Bottom)
					Scale *= 0.9f;
		}

		internal void Draw(Graphics g, System.Drawing.Rectangle bounds)
		{
			Layout(g, bounds, true);
		}

		/// <summary>Lays the paragraphs out from the top of bounds (drawing them when asked); returns where they end.</summary>
		private float Layout(Graphics g, System.Drawing.Rectangle bounds, bool draw)
		{
			float y = bounds.Top;
			int[] numbers = new int[10];
			foreach (Paragraph p in paragraphs)
			{
				Portion portion = p.Portions[0];
				using (Font font = new Font(FontFamily.GenericSansSerif, portion.FontHeight * 8f * Scale, portion.FontBold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
				{
					int depth = Math.Max(0, Math.Min(9, (int)p.Depth));
					numbers[depth]++;
					for (int d = depth + 1; d < numbers.Length; d++)
						numbers[d] = 0;
					float indent = p.HasBullet ? p.TextOffset * Scale : 0;
					RectangleF area = new RectangleF(bounds.Left + indent, y, Math.Max(1, bounds.Width - indent), 100000);
					StringFormat format = new StringFormat { Alignment = p.Alignment == TextAlignment.Center ? StringAlignment.Center : p.Alignment == TextAlignment.Right ? StringAlignment.Far : StringAlignment.Near };
					string text = p.Text.Replace((char)11, '\n');
					SizeF size = g.MeasureString(text, font, (int)area.Width, format);
					if (draw)
					{
						if (p.HasBullet)
							g.DrawString(p.BulletType == BulletType.Numbered ? Number(p.NumberedBulletStyle, numbers[depth]) : p.BulletCharacter.ToString(),
								font, Brushes.Black, bounds.Left + p.BulletOffset * Scale, y);
						g.DrawString(text, font, Brushes.Black, area, format);
					}
					y += size.Height;
				}
			}
			return y;
		}

		private static string Number(NumberedBulletStyle style, int n)
		{
			switch (style)
			{
				case NumberedBulletStyle.BulletAlphaLCParenRight: return (char)('a' + (n - 1) % 26) + ")";
				case NumberedBulletStyle.BulletRomanLCParenRight: return Roman(n).ToLowerInvariant() + ")";
				default: return n + ".";
			}
		}

		private static string Roman(int n)
		{
			string[] symbols = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			StringBuilder s = new StringBuilder();
			for (int i = 0; i < values.Length; i++)
				for (; n >= values[i]; n -= values[i])
					s.Append(symbols[i]);
			return s.ToString();
		}
	}

	public class Paragraph
	{
		private readonly List<Portion> portions = new List<Portion> { new Portion() };

		public Paragraph()
		{
		}

		/// <summary>A paragraph formatted as another.</summary>
		public Paragraph(Paragraph other)
		{
			Depth = other.Depth;
			BulletOffset = other.BulletOffset;
			TextOffset = other.TextOffset;
			HasBullet = other.HasBullet;
			BulletType = other.BulletType;
			NumberedBulletStyle = other.NumberedBulletStyle;
			BulletCharacter = other.BulletCharacter;
			Alignment = other.Alignment;
			portions[0].FontBold = other.portions[0].FontBold;
			portions[0].FontHeight = other.portions[0].FontHeight;
		}

		public List<Portion> Portions { get { return portions; } }
		public short Depth { get; set; }
		public short BulletOffset { get; set; }
		public short TextOffset { get; set; }
		public bool HasBullet { get; set; }
		public BulletType BulletType { get; set; }
		public NumberedBulletStyle NumberedBulletStyle { get; set; }
		public char BulletCharacter { get; set; }
		public TextAlignment Alignment { get; set; }

		public string Text
		{
			get { return portions[0].Text; }
			set { portions[0].Text = value ?? string.Empty; }
		}
	}

	public class Portion
	{
		public Portion()
		{
			Text = string.Empty;
			FontHeight = 18;
		}

		public string Text { get; set; }
		public bool FontBold { get; set; }
		public short FontHeight { get; set; }
	}

	/// <summary>A PDF file of pages that each show one JPEG picture.</summary>
	internal static class PdfWriter
	{
		internal static void Write(string path, List<byte[]> jpegs, int pageWidth, int pageHeight, int imageWidth, int imageHeight)
		{
			using (FileStream file = File.Create(path))
			{
				List<long> offsets = new List<long>();
				Action<string> text = s => { byte[] b = Encoding.ASCII.GetBytes(s); file.Write(b, 0, b.Length); };
				Action<int, string, byte[]> obj = (n, dict, stream) =>
				{
					while (offsets.Count < n)
						offsets.Add(0);
					offsets[n - 1] = file.Position;
					text(n + " 0 obj\n" + dict + "\n");
					if (stream != null)
					{
						text("stream\n");
						file.Write(stream, 0, stream.Length);
						text("\nendstream\n");
					}
					text("endobj\n");
				};
				text("%PDF-1.4\n");
				StringBuilder kids = new StringBuilder();
				for (int i = 0; i < jpegs.Count; i++)
					kids.Append(3 + 3 * i).Append(" 0 R ");
				obj(1, "<< /Type /Catalog /Pages 2 0 R >>", null);
				obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + jpegs.Count + " >>", null);
				for (int i = 0; i < jpegs.Count; i++)
				{
					int page = 3 + 3 * i;
					byte[] content = Encoding.ASCII.GetBytes("q " + pageWidth + " 0 0 " + pageHeight + " 0 0 cm /Im Do Q");
					obj(page, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pageWidth + " " + pageHeight + "] /Contents " + (page + 1)
						+ " 0 R /Resources << /XObject << /Im " + (page + 2) + " 0 R >> >> >>", null);
					obj(page + 1, "<< /Length " + content.Length + " >>", content);
					obj(page + 2, "<< /Type /XObject /Subtype /Image /Width " + imageWidth + " /Height " + imageHeight
						+ " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpegs[i].Length + " >>", jpegs[i]);
				}
				long xref = file.Position;
				text("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
				foreach (long offset in offsets)
					text(offset.ToString("D10") + " 00000 n \n");
				text("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			}
		}
	}
}
