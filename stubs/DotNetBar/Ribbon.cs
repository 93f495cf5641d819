/*
 * Stand-in for DevComponents DotNetBar: the ribbon control (a strip of tabs over the panel of the
 * selected tab) and the super tooltip (header, body and footer text shown for a control or a
 * ribbon tab).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class RibbonControl : Control
	{
		private const int StripHeight = 24;
		private readonly SubItemsCollection items = new SubItemsCollection();
		private readonly List<KeyValuePair<Rectangle, RibbonTabItem>> tabs = new List<KeyValuePair<Rectangle, RibbonTabItem>>();
		private readonly ToolTip toolTip = new ToolTip();
		private RibbonTabItem selected;
		private RibbonTabItem hovered;

		public RibbonControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.Selectable, false);
			items.Changed += delegate { Hook(); ShowSelected(); };
		}

		public SubItemsCollection Items
		{
			get { return items; }
		}

		public RibbonTabItem SelectedRibbonTabItem
		{
			get { return selected; }
			set
			{
				selected = value;
				ShowSelected();
			}
		}

		private void Hook()
		{
			foreach (BaseItem item in items)
			{
				item.Changed -= ItemChanged;
				item.Changed += ItemChanged;
			}
		}

		private void ItemChanged(object sender, EventArgs e)
		{
			ShowSelected();
		}

		/// <summary>Shows the panel of the selected tab (the first visible one if none) below the strip.</summary>
		private void ShowSelected()
		{
			if (selected == null || !selected.Visible || !items.Contains(selected))
			{
				selected = null;
				foreach (BaseItem item in items)
					if (item is RibbonTabItem && item.Visible)
					{
						selected = (RibbonTabItem)item;
						break;
					}
			}
			foreach (BaseItem item in items)
			{
				RibbonTabItem tab = item as RibbonTabItem;
				if (tab != null && tab.Panel != null)
				{
					tab.Panel.Bounds = new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight));
					tab.Panel.Visible = tab == selected;
				}
			}
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			ShowSelected();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			tabs.Clear();
			e.Graphics.FillRectangle(SystemBrushes.Control, 0, 0, Width, StripHeight);
			// Tabs share the strip: when their texts are wider than it, each is narrowed alike.
			List<RibbonTabItem> shown = new List<RibbonTabItem>();
			List<int> widths = new List<int>();
			int total = 0;
			foreach (BaseItem item in items)
			{
				RibbonTabItem tab = item as RibbonTabItem;
				if (tab == null || !tab.Visible)
					continue;
				shown.Add(tab);
				widths.Add(TextRenderer.MeasureText(tab.Text, Font).Width + 16);
				total += widths[widths.Count - 1];
			}
			float scale = total == 0 ? 1f : Math.Min(1f, (Width - 2 - 2 * shown.Count) / (float)total);
			int x = 2;
			for (int i = 0; i < shown.Count; i++)
			{
				RibbonTabItem tab = shown[i];
				int width = (int)(widths[i] * scale);
				Rectangle r = new Rectangle(x, 2, width, StripHeight - 2);
				e.Graphics.FillRectangle(tab == selected ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
				TextRenderer.DrawText(e.Graphics, tab.Text, Font, r, tab.Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				tabs.Add(new KeyValuePair<Rectangle, RibbonTabItem>(r, tab));
				x += width + 2;
			}
		}

		private RibbonTabItem TabAt(Point p)
		{
			foreach (KeyValuePair<Rectangle, RibbonTabItem> tab in tabs)
				if (tab.Key.Contains(p))
					return tab.Value;
			return null;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			RibbonTabItem tab = TabAt(e.Location);
			if (tab != null && tab.Enabled)
			{
				SelectedRibbonTabItem = tab;
				tab.PerformClick();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			RibbonTabItem tab = TabAt(e.Location);
			if (tab != hovered)
			{
				hovered = tab;
				toolTip.SetToolTip(this, tab == null ? null : tab.Tooltip);
			}
		}
	}

	public class SuperTooltipInfo
	{
		public string HeaderText;
		public string BodyText;
		public string FooterText;
		public Image BodyImage;
		public Image FooterImage;
		public eTooltipColor Color;
		public bool FooterVisible;
		public bool HeaderVisible;
		public Size CustomSize;

		public SuperTooltipInfo(string headerText, string bodyText, string footerText, Image bodyImage,
			Image footerImage, eTooltipColor color, bool footerVisible, bool headerVisible, Size customSize)
		{
			HeaderText = headerText;
			BodyText = bodyText;
			FooterText = footerText;
			BodyImage = bodyImage;
			FooterImage = footerImage;
			Color = color;
			FooterVisible = footerVisible;
			HeaderVisible = headerVisible;
			CustomSize = customSize;
		}

		/// <summary>The text shown: the visible header, the body and the visible footer.</summary>
		public override string ToString()
		{
			List<string> parts = new List<string>();
			if (HeaderVisible && !string.IsNullOrEmpty(HeaderText)) parts.Add(HeaderText);
			if (!string.IsNullOrEmpty(BodyText)) parts.Add(BodyText);
			if (FooterVisible && !string.IsNullOrEmpty(FooterText)) parts.Add(FooterText);
			return string.Join(Environment.NewLine, parts.ToArray());
		}
	}

	public class SuperTooltip : Component
	{
		private readonly ToolTip toolTip = new ToolTip();

		public bool ShowTooltipImmediately
		{
			get { return toolTip.InitialDelay == 0; }
			set { toolTip.InitialDelay = value ? 0 : 500; }
		}

		/// <summary>Shows the tooltip's text for a control, or for a ribbon tab in its strip.</summary>
		public void SetSuperTooltip(object item, SuperTooltipInfo info)
		{
			string text = info == null ? null : info.ToString();
			if (item is BaseItem)
				((BaseItem)item).Tooltip = text;
			else if (item is Control)
				toolTip.SetToolTip((Control)item, text);
		}
	}
}
