/*
 * Stand-in for DevComponents DotNetBar's wizard: a header with the page's title, description
 * and the header image, the selected page, and Back, Next, Finish, Cancel (and Help) buttons.
 * Next and Back raise their events first; a handler may cancel the move, or move itself with
 * NavigateNext/NavigateBack, in which case the button does not move again. Finish and Cancel
 * only raise their events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class WizardPageChangeEventArgs : EventArgs
	{
		public readonly WizardPage OldPage;
		public readonly WizardPage NewPage;

		public WizardPageChangeEventArgs(WizardPage oldPage, WizardPage newPage)
		{
			OldPage = oldPage;
			NewPage = newPage;
		}
	}

	public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);

	public class WizardPage : Panel
	{
		private bool interiorPage = true;

		public WizardPage()
		{
			NextButtonEnabled = eWizardButtonState.Auto;
			BackButtonEnabled = eWizardButtonState.Auto;
			FinishButtonEnabled = eWizardButtonState.Auto;
		}

		public string PageTitle { get; set; }
		public string PageDescription { get; set; }
		public bool AntiAlias { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
		public eWizardButtonState NextButtonEnabled { get; set; }
		public eWizardButtonState BackButtonEnabled { get; set; }
		public eWizardButtonState FinishButtonEnabled { get; set; }

		/// <summary>False for a welcome or finish page, which is shown without the header.</summary>
		public bool InteriorPage
		{
			get { return interiorPage; }
			set { interiorPage = value; }
		}
	}

	public class WizardPageCollection : List<WizardPage>
	{
		internal event EventHandler Changed;

		public new void Add(WizardPage page) { base.Add(page); Notify(); }
		public new void AddRange(IEnumerable<WizardPage> pages) { base.AddRange(pages); Notify(); }
		public new bool Remove(WizardPage page) { bool removed = base.Remove(page); Notify(); return removed; }

		private void Notify()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public class Wizard : UserControl
	{
		private readonly WizardPageCollection pages = new WizardPageCollection();
		private readonly ElementStyle headerStyle = new ElementStyle();
		private readonly ElementStyle footerStyle = new ElementStyle();
		private readonly Button back = new Button(), next = new Button(), finish = new Button(),
			cancel = new Button(), help = new Button();
		private WizardPage selectedPage;
		private int headerHeight = 60, footerHeight = 46;
		private bool finishButtonAlwaysVisible, helpButtonVisible = true, headerDescriptionVisible = true;

		public event CancelEventHandler NextButtonClick;
		public event CancelEventHandler BackButtonClick;
		public event CancelEventHandler FinishButtonClick;
		public event CancelEventHandler CancelButtonClick;
		public event WizardPageChangeEventHandler WizardPageChanged;

		public Wizard()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			back.Text = "< Back";
			next.Text = "Next >";
			finish.Text = "Finish";
			cancel.Text = "Cancel";
			help.Text = "Help";
			back.Click += delegate { NavigateBack(); };
			next.Click += delegate { NavigateNext(); };
			finish.Click += delegate { if (Raise(FinishButtonClick)) End(DialogResult.OK); };
			cancel.Click += delegate { if (Raise(CancelButtonClick)) End(DialogResult.Cancel); };
			Controls.AddRange(new Control[] { back, next, finish, cancel, help });
			pages.Changed += delegate
			{
				foreach (WizardPage page in pages)
					if (!Controls.Contains(page))
						Controls.Add(page);
				foreach (Control control in new ArrayList(Controls))
					if (control is WizardPage && !pages.Contains((WizardPage)control))
						Controls.Remove(control);
				if ((selectedPage == null || !pages.Contains(selectedPage)) && pages.Count > 0)
					SelectedPage = pages[0];
				UpdateLayout();
			};
		}

		public string LicenseKey { get; set; }
		public eWizardStyle ButtonStyle { get; set; }
		public int FinishButtonTabIndex { get; set; }
		public Font HeaderCaptionFont { get; set; }
		public Image HeaderImage { get; set; }
		public eWizardTitleImageAlignment HeaderImageAlignment { get; set; }
		public Size HeaderImageSize { get; set; }
		public int HeaderTitleIndent { get; set; }

		public WizardPageCollection WizardPages
		{
			get { return pages; }
		}

		public ElementStyle HeaderStyle
		{
			get { return headerStyle; }
		}

		public ElementStyle FooterStyle
		{
			get { return footerStyle; }
		}

		public int HeaderHeight
		{
			get { return headerHeight; }
			set { headerHeight = value; UpdateLayout(); }
		}

		public int FooterHeight
		{
			get { return footerHeight; }
			set { footerHeight = value; UpdateLayout(); }
		}

		public bool HeaderDescriptionVisible
		{
			get { return headerDescriptionVisible; }
			set { headerDescriptionVisible = value; Invalidate(); }
		}

		public bool FinishButtonAlwaysVisible
		{
			get { return finishButtonAlwaysVisible; }
			set { finishButtonAlwaysVisible = value; UpdateLayout(); }
		}

		public bool HelpButtonVisible
		{
			get { return helpButtonVisible; }
			set { helpButtonVisible = value; UpdateLayout(); }
		}

		public string CancelButtonText
		{
			get { return cancel.Text; }
			set { cancel.Text = value; }
		}

		/// <summary>The page shown; setting it shows that page and raises WizardPageChanged.</summary>
		public WizardPage SelectedPage
		{
			get { return selectedPage; }
			set
			{
				if (value == selectedPage)
					return;
				WizardPage old = selectedPage;
				selectedPage = value;
				UpdateLayout();
				if (WizardPageChanged != null)
					WizardPageChanged(this, new WizardPageChangeEventArgs(old, value));
			}
		}

		private int SelectedIndex
		{
			get { return pages.IndexOf(selectedPage); }
		}

		/// <summary>Raises NextButtonClick and, unless a handler cancelled or moved, goes to the next page.</summary>
		public void NavigateNext()
		{
			Navigate(NextButtonClick, +1);
		}

		/// <summary>Raises BackButtonClick and, unless a handler cancelled or moved, goes to the previous page.</summary>
		public void NavigateBack()
		{
			Navigate(BackButtonClick, -1);
		}

		private void Navigate(CancelEventHandler handler, int step)
		{
			WizardPage before = selectedPage;
			if (!Raise(handler) || selectedPage != before)
				return;
			int index = SelectedIndex + step;
			if (index >= 0 && index < pages.Count)
				SelectedPage = pages[index];
		}

		/// <summary>A finish or cancel that no handler stopped ends the dialog the wizard is on.</summary>
		private void End(DialogResult result)
		{
			Form form = FindForm();
			if (form != null && form.Modal)
				form.DialogResult = result;
		}

		/// <summary>Raises a cancellable event; false when a handler cancelled it.</summary>
		private bool Raise(CancelEventHandler handler)
		{
			CancelEventArgs e = new CancelEventArgs();
			if (handler != null)
				handler(this, e);
			return !e.Cancel;
		}

		private static bool ButtonEnabled(eWizardButtonState state, bool auto)
		{
			return state == eWizardButtonState.True || (state == eWizardButtonState.Auto && auto);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			UpdateLayout();
		}

		private void UpdateLayout()
		{
			int index = SelectedIndex;
			bool last = index == pages.Count - 1;
			bool interior = selectedPage == null || selectedPage.InteriorPage;
			int top = interior ? headerHeight : 0;
			foreach (WizardPage page in pages)
			{
				page.Visible = page == selectedPage;
				if (page == selectedPage)
					page.Bounds = new Rectangle(0, top, Width, Math.Max(0, Height - top - footerHeight));
			}
			if (selectedPage != null)
			{
				back.Enabled = ButtonEnabled(selectedPage.BackButtonEnabled, index > 0);
				next.Enabled = ButtonEnabled(selectedPage.NextButtonEnabled, !last);
				finish.Enabled = ButtonEnabled(selectedPage.FinishButtonEnabled, last || finishButtonAlwaysVisible);
			}
			finish.Visible = last || finishButtonAlwaysVisible;
			help.Visible = helpButtonVisible;
			int y = Height - footerHeight + (footerHeight - 24) / 2, x = Width - 8;
			foreach (Button button in new Button[] { help, cancel, finish, next, back })
			{
				if (!button.Visible)
					continue;
				x -= 80;
				button.Bounds = new Rectangle(x, y, 75, 24);
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			footerStyle.Paint(e.Graphics, new Rectangle(0, Height - footerHeight, Width, footerHeight));
			if (selectedPage == null || !selectedPage.InteriorPage)
				return;
			Rectangle header = new Rectangle(0, 0, Width, headerHeight);
			headerStyle.Paint(e.Graphics, header);
			int indent = HeaderTitleIndent > 0 ? HeaderTitleIndent : 10;
			if (HeaderImage != null)
			{
				Size size = HeaderImageSize.IsEmpty ? HeaderImage.Size : HeaderImageSize;
				int x = HeaderImageAlignment == eWizardTitleImageAlignment.Left ? 8 : Width - size.Width - 8;
				e.Graphics.DrawImage(HeaderImage, new Rectangle(x, (headerHeight - size.Height) / 2, size.Width, size.Height));
			}
			Font caption = HeaderCaptionFont ?? new Font(Font, FontStyle.Bold);
			TextRenderer.DrawText(e.Graphics, selectedPage.PageTitle, caption, new Point(indent, 8), ForeColor);
			if (headerDescriptionVisible)
				TextRenderer.DrawText(e.Graphics, selectedPage.PageDescription, Font,
					new Rectangle(indent + 8, 12 + caption.Height, Width - indent - 16, headerHeight - caption.Height - 12),
					ForeColor, TextFormatFlags.WordBreak);
		}
	}
}
