/*
 * Part of the stand-in for Aspose.Slides: writes a presentation as a .pptx file with
 * DocumentFormat.OpenXml. Each slide's pictures, text rectangles (bulleted or numbered
 * paragraphs) and footer become shapes of a slide; the slides use a plain master, layout and
 * theme made here, or, when the presentation took the theme of a file, that file's master.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
	internal static class PptxWriter
	{
		private const double Emu = 914400.0 / 576.0;

		internal static void Write(Presentation presentation, string path)
		{
			using (PresentationDocument document = PresentationDocument.Create(path, PresentationDocumentType.Presentation))
			{
				PresentationPart part = document.AddPresentationPart();
				part.Presentation = new P.Presentation(new P.SlideMasterIdList(), new P.SlideIdList(),
					new P.SlideSize { Cx = (int)E(presentation.SlideSize.Width), Cy = (int)E(presentation.SlideSize.Height) },
					new P.NotesSize { Cx = 6858000, Cy = 9144000 }, new P.DefaultTextStyle());
				string themeFile = presentation.Masters.Select(m => m.ThemeFile).LastOrDefault(f => f != null);
				SlideMasterPart master = themeFile == null ? PlainMaster(part) : ThemeMaster(part, themeFile);
				part.Presentation.SlideMasterIdList.Append(new P.SlideMasterId { Id = NextMasterId(master), RelationshipId = part.GetIdOfPart(master) });
				SlideLayoutPart layout = master.SlideLayoutParts.First();
				uint slideId = 256;
				foreach (Slide slide in presentation.Slides)
				{
					SlidePart slidePart = part.AddNewPart<SlidePart>();
					slidePart.Slide = new P.Slide(new P.CommonSlideData(Tree(presentation, slide, slidePart)), new P.ColorMapOverride(new A.MasterColorMapping()));
					slidePart.AddPart(layout);
					part.Presentation.SlideIdList.Append(new P.SlideId { Id = slideId++, RelationshipId = part.GetIdOfPart(slidePart) });
				}
				part.Presentation.Save();
			}
		}

		private static long E(int units) { return (long)(units * Emu); }

		/// <summary>An id for the master above the ids of its layouts.</summary>
		private static uint NextMasterId(SlideMasterPart master)
		{
			uint max = 2147483647;
			if (master.SlideMaster.SlideLayoutIdList != null)
				foreach (P.SlideLayoutId id in master.SlideMaster.SlideLayoutIdList.Elements<P.SlideLayoutId>())
					max = Math.Max(max, id.Id.Value);
			return max + 1;
		}

		private static P.ShapeTree Tree(Presentation presentation, Slide slide, SlidePart slidePart)
		{
			P.ShapeTree tree = new P.ShapeTree(new P.NonVisualGroupShapeProperties(new P.NonVisualDrawingProperties { Id = 1, Name = "" },
				new P.NonVisualGroupShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()), new P.GroupShapeProperties(new A.TransformGroup()));
			uint id = 2;
			foreach (Shape shape in slide.Shapes)
			{
				PictureFrame frame = shape as PictureFrame;
				if (frame != null)
				{
					byte[] data = presentation.Pictures[frame.PictureId].Data;
					ImagePart image = slidePart.AddImagePart(data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8 ? ImagePartType.Jpeg : ImagePartType.Png);
					using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
						image.FeedData(stream);
					tree.Append(new P.Picture(
						new P.NonVisualPictureProperties(new P.NonVisualDrawingProperties { Id = id, Name = "Picture " + id++ },
							new P.NonVisualPictureDrawingProperties(new A.PictureLocks { NoChangeAspect = true }), new P.ApplicationNonVisualDrawingProperties()),
						new P.BlipFill(new A.Blip { Embed = slidePart.GetIdOfPart(image) }, new A.Stretch(new A.FillRectangle())),
						new P.ShapeProperties(Transform(shape.Bounds), new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })));
					continue;
				}
				Rectangle rectangle = (Rectangle)shape;
				tree.Append(TextShape(id++, rectangle.Bounds, rectangle.LineFormat.ShowLines,
					rectangle.TextFrame == null ? new List<Paragraph>() : rectangle.TextFrame.Paragraphs,
					rectangle.TextFrame == null ? 1f : rectangle.TextFrame.Scale));
			}
			HeaderFooter footer = slide.HeaderFooter;
			string text = ((footer.IsFooterVisible ? footer.FooterText : null) + (footer.IsPageNumberVisible ? "   " + slide.SlidePosition : null)).Trim();
			if (text.Length > 0)
				tree.Append(TextShape(id, new System.Drawing.Rectangle(100, presentation.SlideSize.Height - 300, presentation.SlideSize.Width - 200, 250), false,
					new List<Paragraph> { new Paragraph { Text = text, Alignment = TextAlignment.Right } }, 1f));
			return tree;
		}

		private static A.Transform2D Transform(System.Drawing.Rectangle r)
		{
			return new A.Transform2D(new A.Offset { X = E(r.X), Y = E(r.Y) }, new A.Extents { Cx = E(r.Width), Cy = E(r.Height) });
		}

		private static P.Shape TextShape(uint id, System.Drawing.Rectangle bounds, bool lines, List<Paragraph> paragraphs, float scale)
		{
			P.ShapeProperties properties = new P.ShapeProperties(Transform(bounds), new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle });
			if (!lines)
				properties.Append(new A.Outline(new A.NoFill()));
			P.TextBody body = new P.TextBody(new A.BodyProperties(new A.NormalAutoFit()) { Wrap = A.TextWrappingValues.Square }, new A.ListStyle());
			foreach (Paragraph p in paragraphs)
			{
				A.ParagraphProperties pp = new A.ParagraphProperties
				{
					Level = p.Depth,
					Alignment = p.Alignment == TextAlignment.Center ? A.TextAlignmentTypeValues.Center : p.Alignment == TextAlignment.Right ? A.TextAlignmentTypeValues.Right : A.TextAlignmentTypeValues.Left
				};
				if (p.HasBullet)
				{
					pp.LeftMargin = (int)E(p.TextOffset);
					pp.Indent = (int)(E(p.BulletOffset) - E(p.TextOffset));
					if (p.BulletType == BulletType.Numbered)
						pp.Append(new A.AutoNumberedBullet { Type = p.NumberedBulletStyle == NumberedBulletStyle.BulletAlphaLCParenRight ? A.TextAutoNumberSchemeValues.AlphaLowerCharacterParenR
							: p.NumberedBulletStyle == NumberedBulletStyle.BulletRomanLCParenRight ? A.TextAutoNumberSchemeValues.RomanLowerCharacterParenR : A.TextAutoNumberSchemeValues.ArabicPeriod });
					else
						pp.Append(new A.CharacterBullet { Char = p.BulletCharacter.ToString() });
				}
				else
					pp.Append(new A.NoBullet());
				Portion portion = p.Portions[0];
				body.Append(new A.Paragraph(pp, new A.Run(new A.RunProperties { Language = "en-US", FontSize = (int)(portion.FontHeight * 100 * scale), Bold = portion.FontBold },
					new A.Text(p.Text.Replace((char)11, '\n')))));
			}
			if (paragraphs.Count == 0)
				body.Append(new A.Paragraph());
			return new P.Shape(new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = id, Name = "Text " + id },
				new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()), properties, body);
		}

		/// <summary>The master of the theme file (with its layouts and theme), copied into the presentation.</summary>
		private static SlideMasterPart ThemeMaster(PresentationPart part, string themeFile)
		{
			using (PresentationDocument theme = PresentationDocument.Open(themeFile, false))
				return part.AddPart(theme.PresentationPart.SlideMasterParts.First());
		}

		/// <summary>A plain master with one blank layout and an office-like theme.</summary>
		private static SlideMasterPart PlainMaster(PresentationPart part)
		{
			SlideMasterPart master = part.AddNewPart<SlideMasterPart>();
			SlideLayoutPart layout = master.AddNewPart<SlideLayoutPart>();
			layout.SlideLayout = new P.SlideLayout(new P.CommonSlideData(EmptyTree()) { Name = "Blank" }, new P.ColorMapOverride(new A.MasterColorMapping())) { Type = P.SlideLayoutValues.Blank };
			layout.AddPart(master);
			master.SlideMaster = new P.SlideMaster(new P.CommonSlideData(EmptyTree()),
				new P.ColorMap
				{
					Background1 = A.ColorSchemeIndexValues.Light1, Text1 = A.ColorSchemeIndexValues.Dark1, Background2 = A.ColorSchemeIndexValues.Light2,
					Text2 = A.ColorSchemeIndexValues.Dark2, Accent1 = A.ColorSchemeIndexValues.Accent1, Accent2 = A.ColorSchemeIndexValues.Accent2,
					Accent3 = A.ColorSchemeIndexValues.Accent3, Accent4 = A.ColorSchemeIndexValues.Accent4, Accent5 = A.ColorSchemeIndexValues.Accent5,
					Accent6 = A.ColorSchemeIndexValues.Accent6, Hyperlink = A.ColorSchemeIndexValues.Hyperlink, FollowedHyperlink = A.ColorSchemeIndexValues.FollowedHyperlink
				},
				new P.SlideLayoutIdList(new P.SlideLayoutId { Id = 2147483649U, RelationshipId = master.GetIdOfPart(layout) }));
			ThemePart theme = master.AddNewPart<ThemePart>();
			part.AddPart(theme);
			A.FontScheme fonts = new A.FontScheme(
				new A.MajorFont(new A.LatinFont { Typeface = "Arial" }, new A.EastAsianFont { Typeface = "" }, new A.ComplexScriptFont { Typeface = "" }),
				new A.MinorFont(new A.LatinFont { Typeface = "Arial" }, new A.EastAsianFont { Typeface = "" }, new A.ComplexScriptFont { Typeface = "" })) { Name = "Plain" };
			theme.Theme = new A.Theme(new A.ThemeElements(Colors(), fonts, Formats())) { Name = "Plain" };
			return master;
		}

		private static P.ShapeTree EmptyTree()
		{
			return new P.ShapeTree(new P.NonVisualGroupShapeProperties(new P.NonVisualDrawingProperties { Id = 1, Name = "" },
				new P.NonVisualGroupShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()), new P.GroupShapeProperties(new A.TransformGroup()));
		}

		private static A.ColorScheme Colors()
		{
			Func<string, A.RgbColorModelHex> rgb = hex => new A.RgbColorModelHex { Val = hex };
			return new A.ColorScheme(
				new A.Dark1Color(new A.SystemColor { Val = A.SystemColorValues.WindowText, LastColor = "000000" }),
				new A.Light1Color(new A.SystemColor { Val = A.SystemColorValues.Window, LastColor = "FFFFFF" }),
				new A.Dark2Color(rgb("1F497D")), new A.Light2Color(rgb("EEECE1")), new A.Accent1Color(rgb("4F81BD")), new A.Accent2Color(rgb("C0504D")),
				new A.Accent3Color(rgb("9BBB59")), new A.Accent4Color(rgb("8064A2")), new A.Accent5Color(rgb("4BACC6")), new A.Accent6Color(rgb("F79646")),
				new A.Hyperlink(rgb("0000FF")), new A.FollowedHyperlinkColor(rgb("800080"))) { Name = "Plain" };
		}

		private static A.FormatScheme Formats()
		{
			Func<A.SolidFill> fill = () => new A.SolidFill(new A.SchemeColor { Val = A.SchemeColorValues.PhColor });
			Func<int, A.Outline> line = w => new A.Outline(new A.SolidFill(new A.SchemeColor { Val = A.SchemeColorValues.PhColor })) { Width = w };
			Func<A.EffectStyle> effect = () => new A.EffectStyle(new A.EffectList());
			return new A.FormatScheme(new A.FillStyleList(fill(), fill(), fill()), new A.LineStyleList(line(9525), line(25400), line(38100)),
				new A.EffectStyleList(effect(), effect(), effect()), new A.BackgroundFillStyleList(fill(), fill(), fill())) { Name = "Plain" };
		}
	}
}
