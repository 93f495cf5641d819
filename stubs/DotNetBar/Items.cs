/*
 * Stand-in for DevComponents DotNetBar: the items shown inside its bars, ribbons and combo
 * boxes. Items are components with a text, a visible and enabled state and a Click event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
	public class BaseItem : Component
	{
		private string text = string.Empty;
		private bool visible = true;
		private bool enabled = true;

		public event EventHandler Click;

		/// <summary>Raised when the item's text, visibility or state changes, for its host to redraw.</summary>
		internal event EventHandler Changed;

		public string Name { get; set; }
		public object Tag { get; set; }
		public bool GlobalItem { get; set; }
		public Image Image { get; set; }

		/// <summary>Tooltip text set through SuperTooltip.</summary>
		internal string Tooltip { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value ?? string.Empty; OnChanged(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; OnChanged(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; OnChanged(); }
		}

		public void PerformClick()
		{
			if (enabled && Click != null)
				Click(this, EventArgs.Empty);
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public override string ToString()
		{
			return text;
		}
	}

	public class ButtonItem : BaseItem
	{
		public ButtonItem()
		{
		}

		public ButtonItem(string name, string text)
		{
			Name = name;
			Text = text;
		}

		public eButtonImageListSelection ImageListSizeSelection { get; set; }
		public int ImagePaddingHorizontal { get; set; }
	}

	public class CheckBoxItem : BaseItem
	{
		public bool Checked { get; set; }
	}

	public class ComboBoxItem : BaseItem
	{
		public object SelectedItem { get; set; }
	}

	/// <summary>A tab of a RibbonControl; selecting it shows its Panel.</summary>
	public class RibbonTabItem : ButtonItem
	{
		public RibbonPanel Panel { get; set; }
	}

	public class SubItemsCollection : List<BaseItem>
	{
		/// <summary>Raised after items were added, inserted or removed.</summary>
		internal event EventHandler Changed;

		public new void Add(BaseItem item) { base.Add(item); Notify(); }
		public new void AddRange(IEnumerable<BaseItem> items) { base.AddRange(items); Notify(); }
		public new void Insert(int index, BaseItem item) { base.Insert(index, item); Notify(); }
		public new bool Remove(BaseItem item) { bool result = base.Remove(item); Notify(); return result; }

		private void Notify()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}

namespace DevComponents.Editors
{
	/// <summary>An entry of a combo box, shown by its Text.</summary>
	public class ComboItem
	{
		public string Text { get; set; }
		public object Tag { get; set; }
		public System.Drawing.Image Image { get; set; }

		public override string ToString()
		{
			return Text ?? string.Empty;
		}
	}
}
