/*
 * Stand-in for DevComponents DotNetBar's LabelX: a label whose text may hold links of DotNetBar's
 * small markup (<a href="...">, the only tag the program's texts use; other tags are dropped). The
 * label lays the words out itself, draws links underlined and raises MarkupLinkClick with the
 * link's href when one is clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class MarkupLinkClickEventArgs : EventArgs
	{
		public readonly string HRef;
		public readonly string Name;

		public MarkupLinkClickEventArgs(string name, string href)
		{
			Name = name;
			HRef = href;
		}
	}

	public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

	public class LabelX : Label
	{
		private readonly ElementStyle backgroundStyle = new ElementStyle();
		private readonly List<KeyValuePair<Rectangle, string>> links = new List<KeyValuePair<Rectangle, string>>();
		private StringAlignment textAlignment = StringAlignment.Near;
		private StringAlignment textLineAlignment = StringAlignment.Center;
		private bool wordWrap;

		public event MarkupLinkClickEventHandler MarkupLinkClick;

		public bool FocusCuesEnabled { get; set; }

		public ElementStyle BackgroundStyle
		{
			get { return backgroundStyle; }
		}

		public StringAlignment TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; Invalidate(); }
		}

		public StringAlignment TextLineAlignment
		{
			get { return textLineAlignment; }
			set { textLineAlignment = value; Invalidate(); }
		}

		public bool WordWrap
		{
			get { return wordWrap; }
			set { wordWrap = value; Invalidate(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		private class Run
		{
			public string Text;
			public bool NewLine;
			public string HRef;
		}

		/// <summary>Splits the markup into words and their links; other tags are dropped.</summary>
		private static List<Run> Parse(string markup)
		{
			List<Run> runs = new List<Run>();
			string href = null;
			foreach (Match m in Regex.Matches(markup ?? string.Empty, @"<(/?)(\w+)([^>]*)>|[^<\s]+|\s+"))
			{
				if (m.Groups[2].Success)
				{
					if (m.Groups[2].Value.ToLowerInvariant() == "a")
					{
						Match h = Regex.Match(m.Groups[3].Value, "href\\s*=\\s*[\"']?([^\"'\\s>]*)");
						href = m.Groups[1].Value == "/" ? null : (h.Success ? h.Groups[1].Value : string.Empty);
					}
				}
				else if (m.Value.Trim().Length == 0)
				{
					if (m.Value.Contains("\n"))
						runs.Add(new Run { NewLine = true });
					else
						runs.Add(new Run { Text = " ", HRef = href });
				}
				else
					runs.Add(new Run { Text = m.Value, HRef = href });
			}
			return runs;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			backgroundStyle.Paint(e.Graphics, ClientRectangle);
			links.Clear();
			List<Run> runs = Parse(Text);
			TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
			// Place the words on lines.
			List<List<KeyValuePair<Run, Rectangle>>> lines = new List<List<KeyValuePair<Run, Rectangle>>>();
			List<KeyValuePair<Run, Rectangle>> line = new List<KeyValuePair<Run, Rectangle>>();
			int x = 0, y = 0, lineHeight = Font.Height;
			foreach (Run run in runs)
			{
				if (run.NewLine || run.Text == null)
				{
					if (run.NewLine)
					{
						lines.Add(line);
						line = new List<KeyValuePair<Run, Rectangle>>();
						x = 0;
						y += lineHeight;
					}
					continue;
				}
				using (Font font = RunFont(run))
				{
					Size size = TextRenderer.MeasureText(e.Graphics, run.Text, font, new Size(int.MaxValue, int.MaxValue), flags);
					if (wordWrap && x > 0 && x + size.Width > ClientSize.Width && run.Text != " ")
					{
						lines.Add(line);
						line = new List<KeyValuePair<Run, Rectangle>>();
						x = 0;
						y += lineHeight;
					}
					if (x == 0 && run.Text == " ")
						continue;
					line.Add(new KeyValuePair<Run, Rectangle>(run, new Rectangle(x, y, size.Width, size.Height)));
					x += size.Width;
				}
			}
			lines.Add(line);
			int height = lines.Count * lineHeight;
			int top = textLineAlignment == StringAlignment.Near ? 0
				: textLineAlignment == StringAlignment.Center ? (ClientSize.Height - height) / 2 : ClientSize.Height - height;
			foreach (List<KeyValuePair<Run, Rectangle>> words in lines)
			{
				int width = 0;
				foreach (KeyValuePair<Run, Rectangle> w in words)
					width = Math.Max(width, w.Value.Right);
				int left = textAlignment == StringAlignment.Near ? 0
					: textAlignment == StringAlignment.Center ? (ClientSize.Width - width) / 2 : ClientSize.Width - width;
				foreach (KeyValuePair<Run, Rectangle> w in words)
				{
					Rectangle r = w.Value;
					r.Offset(left + Padding.Left, top);
					Color color = w.Key.HRef != null ? Color.Blue : (Enabled ? ForeColor : SystemColors.GrayText);
					using (Font font = RunFont(w.Key))
						TextRenderer.DrawText(e.Graphics, w.Key.Text, font, r.Location, color, flags);
					if (w.Key.HRef != null)
						links.Add(new KeyValuePair<Rectangle, string>(r, w.Key.HRef));
				}
			}
		}

		private Font RunFont(Run run)
		{
			return new Font(Font, run.HRef != null ? Font.Style | FontStyle.Underline : Font.Style);
		}

		private string LinkAt(Point p)
		{
			foreach (KeyValuePair<Rectangle, string> link in links)
				if (link.Key.Contains(p))
					return link.Value;
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (links.Count > 0)
				Cursor = LinkAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			string href = LinkAt(e.Location);
			if (href != null && MarkupLinkClick != null)
				MarkupLinkClick(this, new MarkupLinkClickEventArgs(string.Empty, href));
		}
	}
}
