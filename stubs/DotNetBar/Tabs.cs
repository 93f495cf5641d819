/*
 * Stand-in for DevComponents DotNetBar's tab control: tab items, each attached to a tab panel;
 * clicking a tab in the strip shows its panel. The colour scheme only holds colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class BackgroundColorBlend
	{
		public Color Color;
		public float Position;

		public BackgroundColorBlend(Color color, float position)
		{
			Color = color;
			Position = position;
		}
	}

	public class BackgroundColorBlendCollection : List<BackgroundColorBlend>
	{
	}

	public class TabColorScheme
	{
		public Color TabBackground = Color.Empty;
		public Color TabBackground2 = Color.Empty;
		public BackgroundColorBlendCollection TabItemBackgroundColorBlend = new BackgroundColorBlendCollection();
		public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend = new BackgroundColorBlendCollection();
		public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend = new BackgroundColorBlendCollection();
	}

	public class TabItem : Component
	{
		public TabItem(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public Control AttachedControl { get; set; }
		public string Name { get; set; }
		public string Text { get; set; }
	}

	public class TabControlPanel : PanelEx
	{
		public TabItem TabItem { get; set; }
	}

	public class TabControl : Control, ISupportInitialize
	{
		private const int StripHeight = 24;
		private readonly List<TabItem> tabs = new List<TabItem>();
		private readonly TabColorScheme colorScheme = new TabColorScheme();
		private int selectedTabIndex;

		public TabControl()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public bool CanReorderTabs { get; set; }
		public Font SelectedTabFont { get; set; }
		public eTabStripStyle Style { get; set; }
		public eTabLayoutType TabLayoutType { get; set; }

		public TabColorScheme ColorScheme
		{
			get { return colorScheme; }
		}

		public List<TabItem> Tabs
		{
			get { return tabs; }
		}

		public int SelectedTabIndex
		{
			get { return selectedTabIndex; }
			set
			{
				selectedTabIndex = value;
				ShowSelected();
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			ShowSelected();
		}

		private void ShowSelected()
		{
			for (int i = 0; i < tabs.Count; i++)
			{
				Control panel = tabs[i].AttachedControl;
				if (panel == null)
					continue;
				panel.Bounds = new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight));
				panel.Visible = i == selectedTabIndex;
			}
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			ShowSelected();
		}

		private Rectangle TabBounds(Graphics g, int index, ref int x)
		{
			Font font = index == selectedTabIndex && SelectedTabFont != null ? SelectedTabFont : Font;
			int width = TextRenderer.MeasureText(g, tabs[index].Text ?? string.Empty, font).Width + 16;
			Rectangle r = new Rectangle(x, 2, width, StripHeight - 2);
			x += width + 2;
			return r;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color back = colorScheme.TabBackground.IsEmpty ? SystemColors.Control : colorScheme.TabBackground;
			using (Brush brush = new SolidBrush(back))
				e.Graphics.FillRectangle(brush, 0, 0, Width, StripHeight);
			int x = 2;
			for (int i = 0; i < tabs.Count; i++)
			{
				Rectangle r = TabBounds(e.Graphics, i, ref x);
				Font font = i == selectedTabIndex && SelectedTabFont != null ? SelectedTabFont : Font;
				e.Graphics.FillRectangle(i == selectedTabIndex ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
				TextRenderer.DrawText(e.Graphics, tabs[i].Text, font, r, ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			using (Graphics g = CreateGraphics())
			{
				int x = 2;
				for (int i = 0; i < tabs.Count; i++)
					if (TabBounds(g, i, ref x).Contains(e.Location))
						SelectedTabIndex = i;
			}
		}
	}
}
