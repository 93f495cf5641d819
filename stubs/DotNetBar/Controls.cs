/*
 * Stand-in for DevComponents DotNetBar: its basic controls, built on the Windows Forms controls
 * they resemble. Office2007Form is a Form; ButtonX a Button whose Checked state is drawn
 * pressed and whose sub-items open from a drop-down arrow; ColorPickerButton lets the user
 * pick a colour; PanelEx, RibbonPanel and GroupPanel are panels painted with their style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class Office2007Form : Form
	{
	}

	public class ButtonX : Button
	{
		private const int ArrowWidth = 14;
		private bool isChecked;
		private readonly SubItemsCollection subItems = new SubItemsCollection();

		public eButtonColor ColorTable { get; set; }
		public Size ImageFixedSize { get; set; }
		public eDotNetBarStyle Style { get; set; }

		/// <summary>Drop-down items, opened from the arrow at the button's right end.</summary>
		public SubItemsCollection SubItems
		{
			get { return subItems; }
		}

		/// <summary>The button's on/off state, drawn as pressed.</summary>
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				isChecked = value;
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (subItems.Count > 0 && e.Button == MouseButtons.Left && e.X >= Width - ArrowWidth)
			{
				ContextMenuStrip menu = new ContextMenuStrip();
				foreach (BaseItem item in subItems)
				{
					if (!item.Visible)
						continue;
					BaseItem target = item;
					ToolStripItem entry = menu.Items.Add(item.Text, null, delegate { target.PerformClick(); });
					entry.Enabled = item.Enabled;
				}
				menu.Show(this, new Point(0, Height));
				return;
			}
			base.OnMouseUp(e);
		}

		protected override void OnClick(EventArgs e)
		{
			if (subItems.Count > 0 && PointToClient(MousePosition).X >= Width - ArrowWidth
				&& ClientRectangle.Contains(PointToClient(MousePosition)))
				return;
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (isChecked)
			{
				using (Brush brush = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
					e.Graphics.FillRectangle(brush, ClientRectangle);
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
			}
			if (subItems.Count > 0)
			{
				int x = Width - ArrowWidth / 2 - 1, y = Height / 2;
				e.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] {
					new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
			}
		}
	}

	public class ColorPickerButton : ButtonX
	{
		private Color selectedColor = Color.Black;

		public event EventHandler SelectedColorChanged;

		public bool AutoExpandOnClick { get; set; }
		public eButtonTextAlignment TextAlignment { get; set; }

		/// <summary>Where on the button the chosen colour is shown.</summary>
		public Rectangle SelectedColorImageRectangle { get; set; }

		public Color SelectedColor
		{
			get { return selectedColor; }
			set
			{
				selectedColor = value;
				Invalidate();
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = selectedColor;
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK && dialog.Color != selectedColor)
				{
					SelectedColor = dialog.Color;
					if (SelectedColorChanged != null)
						SelectedColorChanged(this, EventArgs.Empty);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle swatch = SelectedColorImageRectangle;
			if (swatch.Width <= 0 || swatch.Height <= 0)
				swatch = new Rectangle(4, Height - 8, Width - 8, 4);
			using (Brush brush = new SolidBrush(selectedColor))
				e.Graphics.FillRectangle(brush, swatch);
		}
	}

	public class PanelEx : Panel
	{
		private readonly ItemStyle style = new ItemStyle();

		public Color CanvasColor { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }

		public ItemStyle Style
		{
			get { return style; }
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			style.Paint(e.Graphics, ClientRectangle, BackColor);
		}
	}

	public class RibbonPanel : Panel
	{
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
	}
}

namespace DevComponents.DotNetBar.Controls
{
	/// <summary>A titled group box; its children are the group's content.</summary>
	public class GroupPanel : GroupBox
	{
		private readonly ElementStyle style = new ElementStyle();

		public Color CanvasColor { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
		public bool IsShadowEnabled { get; set; }

		public ElementStyle Style
		{
			get { return style; }
		}
	}

	/// <summary>
	/// A check box; with the radio-button style, checking it unchecks the other radio-style
	/// boxes of the same parent, and clicking a checked one leaves it checked.
	/// </summary>
	public class CheckBoxX : CheckBox
	{
		private object checkValueChecked = "Y";

		public eCheckBoxStyle CheckBoxStyle { get; set; }
		public bool FocusCuesEnabled { get; set; }

		public Color TextColor
		{
			get { return ForeColor; }
			set { ForeColor = value; }
		}

		public object CheckValueChecked
		{
			get { return checkValueChecked; }
			set { checkValueChecked = value; }
		}

		/// <summary>Setting it checks the box when it equals CheckValueChecked.</summary>
		public object CheckValue
		{
			set { Checked = Equals(value, checkValueChecked); }
		}

		protected override void OnClick(EventArgs e)
		{
			if (CheckBoxStyle == eCheckBoxStyle.RadioButton)
			{
				// Raise Click for handlers without letting CheckBox toggle the state back.
				Checked = true;
				AutoCheck = false;
				base.OnClick(e);
				AutoCheck = true;
				return;
			}
			base.OnClick(e);
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
			{
				foreach (Control sibling in Parent.Controls)
				{
					CheckBoxX other = sibling as CheckBoxX;
					if (other != null && other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton)
						other.Checked = false;
				}
			}
			base.OnCheckedChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (CheckBoxStyle != eCheckBoxStyle.RadioButton)
			{
				base.OnPaint(e);
				return;
			}
			Control back = this;
			while (back.BackColor.A < 255 && back.Parent != null)
				back = back.Parent; // a transparent box shows the first opaque control it lies on
			e.Graphics.Clear(back.BackColor);
			int size = 13, top = (Height - size) / 2;
			ControlPaint.DrawRadioButton(e.Graphics, 0, top, size, size, Checked ? ButtonState.Checked : ButtonState.Normal);
			Rectangle text = new Rectangle(size + 4, 0, Width - size - 4, Height);
			TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}
	}

	public class TextBoxX : TextBox
	{
		private readonly BorderSettings border = new BorderSettings();

		public BorderSettings Border
		{
			get { return border; }
		}

		public class BorderSettings
		{
			public string Class;
		}
	}

	/// <summary>
	/// A combo box that paints its items' text itself when it is owner-drawn and nobody else
	/// draws them.
	/// </summary>
	public class ComboBoxEx : ComboBox
	{
		public bool PreventEnterBeep { get; set; }

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, color,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	public class Slider : TrackBar
	{
	}
}
