namespace Ixrorio.PowerPoint.View {
	partial class PowerPointControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.PowerPointListView = new Ixrorio.PowerPoint.View.PowerPointListView();
			this.CB_ImageOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.CB_TextOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.tabControl1 = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.CB_FooterSlideNumbers = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.BI_ThemeBrowse = new DevComponents.DotNetBar.ButtonX();
			this.L_Theme = new DevComponents.DotNetBar.LabelX();
			this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.TB_Footer = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.L_Footer = new DevComponents.DotNetBar.LabelX();
			this.TI_PresentationSettings = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.TB_Title = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.L_Content = new DevComponents.DotNetBar.LabelX();
			this.L_Title = new DevComponents.DotNetBar.LabelX();
			this.GP_OutlineStyleOptions = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.CB_OutlineStyleBullets = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.CB_OutlineStyleNumbered = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.L_OutlineStyle = new DevComponents.DotNetBar.LabelX();
			this.TI_SlideProperties = new DevComponents.DotNetBar.TabItem(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabControlPanel2.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			this.GP_OutlineStyleOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// PowerPointListView
			// 
			this.PowerPointListView.AllowDrop = true;
			this.PowerPointListView.BackgroundImage = global::Ixrorio.PowerPoint.Properties.Resources.AddNewSlidePrompt;
			this.PowerPointListView.Controller = null;
			this.PowerPointListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PowerPointListView.InsertionMarkerColor = System.Drawing.Color.Red;
			this.PowerPointListView.Location = new System.Drawing.Point(0, 0);
			this.PowerPointListView.MultiSelect = false;
			this.PowerPointListView.Name = "PowerPointListView";
			this.PowerPointListView.OwnerDraw = true;
			this.PowerPointListView.Size = new System.Drawing.Size(327, 460);
			this.PowerPointListView.SlidePreviewSize = new System.Drawing.Size(16, 16);
			this.PowerPointListView.TabIndex = 2;
			this.PowerPointListView.UseCompatibleStateImageBehavior = false;
			// 
			// CB_ImageOnly
			// 
			this.CB_ImageOnly.BackColor = System.Drawing.Color.Transparent;
			this.CB_ImageOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.CB_ImageOnly.Location = new System.Drawing.Point(76, 40);
			this.CB_ImageOnly.Name = "CB_ImageOnly";
			this.CB_ImageOnly.Size = new System.Drawing.Size(63, 15);
			this.CB_ImageOnly.TabIndex = 0;
			this.CB_ImageOnly.Text = "Image";
			this.CB_ImageOnly.CheckedChanged += new System.EventHandler(this.CB_ImageOnly_CheckedChanged);
			// 
			// CB_TextOnly
			// 
			this.CB_TextOnly.BackColor = System.Drawing.Color.Transparent;
			this.CB_TextOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.CB_TextOnly.Location = new System.Drawing.Point(151, 40);
			this.CB_TextOnly.Name = "CB_TextOnly";
			this.CB_TextOnly.Size = new System.Drawing.Size(99, 15);
			this.CB_TextOnly.TabIndex = 1;
			this.CB_TextOnly.Text = "Text Outline";
			this.CB_TextOnly.CheckedChanged += new System.EventHandler(this.CB_TextOnly_CheckedChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.CanReorderTabs = false;
			this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(227, 239, 255);
			this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(176, 210, 255);
			this.tabControl1.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 230, 249), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 220, 248), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(179, 208, 245), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 229, 247), 1F)});
			this.tabControl1.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
			this.tabControl1.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 1F)});
			this.tabControl1.Controls.Add(this.tabControlPanel2);
			this.tabControl1.Controls.Add(this.tabControlPanel1);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabControl1.Location = new System.Drawing.Point(0, 460);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl1.SelectedTabIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(327, 123);
			this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
			this.tabControl1.TabIndex = 3;
			this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FitContainer;
			this.tabControl1.Tabs.Add(this.TI_SlideProperties);
			this.tabControl1.Tabs.Add(this.TI_PresentationSettings);
			this.tabControl1.Text = "tabControl1";
			// 
			// tabControlPanel2
			// 
			this.tabControlPanel2.Controls.Add(this.CB_FooterSlideNumbers);
			this.tabControlPanel2.Controls.Add(this.BI_ThemeBrowse);
			this.tabControlPanel2.Controls.Add(this.L_Theme);
			this.tabControlPanel2.Controls.Add(this.textBoxX1);
			this.tabControlPanel2.Controls.Add(this.TB_Footer);
			this.tabControlPanel2.Controls.Add(this.L_Footer);
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.Location = new System.Drawing.Point(0, 22);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new System.Drawing.Size(327, 101);
			this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 2;
			this.tabControlPanel2.TabItem = this.TI_PresentationSettings;
			// 
			// CB_FooterSlideNumbers
			// 
			this.CB_FooterSlideNumbers.BackColor = System.Drawing.Color.Transparent;
			this.CB_FooterSlideNumbers.Location = new System.Drawing.Point(117, 70);
			this.CB_FooterSlideNumbers.Name = "CB_FooterSlideNumbers";
			this.CB_FooterSlideNumbers.Size = new System.Drawing.Size(116, 16);
			this.CB_FooterSlideNumbers.TabIndex = 10;
			this.CB_FooterSlideNumbers.Text = "Slide Numbers";
			this.CB_FooterSlideNumbers.CheckedChanged += new System.EventHandler(this.CB_FooterSlideNumbers_CheckedChanged);
			// 
			// BI_ThemeBrowse
			// 
			this.BI_ThemeBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BI_ThemeBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BI_ThemeBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.BI_ThemeBrowse.Location = new System.Drawing.Point(269, 9);
			this.BI_ThemeBrowse.Name = "BI_ThemeBrowse";
			this.BI_ThemeBrowse.Size = new System.Drawing.Size(54, 20);
			this.BI_ThemeBrowse.TabIndex = 8;
			this.BI_ThemeBrowse.Text = "Browse...";
			this.BI_ThemeBrowse.Click += new System.EventHandler(this.BI_ThemeBrowse_Click);
			// 
			// L_Theme
			// 
			this.L_Theme.BackColor = System.Drawing.Color.Transparent;
			this.L_Theme.Location = new System.Drawing.Point(12, 10);
			this.L_Theme.Name = "L_Theme";
			this.L_Theme.Size = new System.Drawing.Size(97, 16);
			this.L_Theme.TabIndex = 7;
			this.L_Theme.Text = "Template (Theme)";
			// 
			// textBoxX1
			// 
			this.textBoxX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Location = new System.Drawing.Point(117, 9);
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.Size = new System.Drawing.Size(147, 20);
			this.textBoxX1.TabIndex = 6;
			// 
			// TB_Footer
			// 
			this.TB_Footer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.TB_Footer.Border.Class = "TextBoxBorder";
			this.TB_Footer.Location = new System.Drawing.Point(117, 42);
			this.TB_Footer.Name = "TB_Footer";
			this.TB_Footer.Size = new System.Drawing.Size(205, 20);
			this.TB_Footer.TabIndex = 6;
			this.TB_Footer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Footer_KeyDown);
			this.TB_Footer.Leave += new System.EventHandler(this.TB_Footer_Leave);
			// 
			// L_Footer
			// 
			this.L_Footer.BackColor = System.Drawing.Color.Transparent;
			this.L_Footer.Location = new System.Drawing.Point(12, 43);
			this.L_Footer.Name = "L_Footer";
			this.L_Footer.Size = new System.Drawing.Size(67, 16);
			this.L_Footer.TabIndex = 5;
			this.L_Footer.Text = "Footer Text";
			// 
			// TI_PresentationSettings
			// 
			this.TI_PresentationSettings.AttachedControl = this.tabControlPanel2;
			this.TI_PresentationSettings.Name = "TI_PresentationSettings";
			this.TI_PresentationSettings.Text = "Presentation Settings";
			// 
			// tabControlPanel1
			// 
			this.tabControlPanel1.Controls.Add(this.TB_Title);
			this.tabControlPanel1.Controls.Add(this.CB_TextOnly);
			this.tabControlPanel1.Controls.Add(this.CB_ImageOnly);
			this.tabControlPanel1.Controls.Add(this.L_Content);
			this.tabControlPanel1.Controls.Add(this.L_Title);
			this.tabControlPanel1.Controls.Add(this.GP_OutlineStyleOptions);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 22);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(327, 101);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 1;
			this.tabControlPanel1.TabItem = this.TI_SlideProperties;
			// 
			// TB_Title
			// 
			this.TB_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.TB_Title.Border.Class = "TextBoxBorder";
			this.TB_Title.Location = new System.Drawing.Point(75, 9);
			this.TB_Title.Name = "TB_Title";
			this.TB_Title.Size = new System.Drawing.Size(245, 20);
			this.TB_Title.TabIndex = 3;
			this.TB_Title.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Title_KeyDown);
			this.TB_Title.Leave += new System.EventHandler(this.TB_Title_Leave);
			// 
			// L_Content
			// 
			this.L_Content.BackColor = System.Drawing.Color.Transparent;
			this.L_Content.Location = new System.Drawing.Point(12, 39);
			this.L_Content.Name = "L_Content";
			this.L_Content.Size = new System.Drawing.Size(50, 16);
			this.L_Content.TabIndex = 2;
			this.L_Content.Text = "Content";
			// 
			// L_Title
			// 
			this.L_Title.BackColor = System.Drawing.Color.Transparent;
			this.L_Title.Location = new System.Drawing.Point(12, 10);
			this.L_Title.Name = "L_Title";
			this.L_Title.Size = new System.Drawing.Size(50, 16);
			this.L_Title.TabIndex = 2;
			this.L_Title.Text = "Title";
			// 
			// GP_OutlineStyleOptions
			// 
			this.GP_OutlineStyleOptions.BackColor = System.Drawing.Color.Transparent;
			this.GP_OutlineStyleOptions.CanvasColor = System.Drawing.Color.Transparent;
			this.GP_OutlineStyleOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.GP_OutlineStyleOptions.Controls.Add(this.CB_OutlineStyleBullets);
			this.GP_OutlineStyleOptions.Controls.Add(this.CB_OutlineStyleNumbered);
			this.GP_OutlineStyleOptions.Controls.Add(this.L_OutlineStyle);
			this.GP_OutlineStyleOptions.Location = new System.Drawing.Point(4, 61);
			this.GP_OutlineStyleOptions.Name = "GP_OutlineStyleOptions";
			this.GP_OutlineStyleOptions.Size = new System.Drawing.Size(316, 27);
			this.GP_OutlineStyleOptions.Style.BackColor = System.Drawing.Color.Transparent;
			this.GP_OutlineStyleOptions.Style.BackColor2 = System.Drawing.Color.Transparent;
			this.GP_OutlineStyleOptions.Style.BackColorGradientAngle = 90;
			this.GP_OutlineStyleOptions.Style.BorderBottomWidth = 1;
			this.GP_OutlineStyleOptions.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.GP_OutlineStyleOptions.Style.BorderLeftWidth = 1;
			this.GP_OutlineStyleOptions.Style.BorderRightWidth = 1;
			this.GP_OutlineStyleOptions.Style.BorderTopWidth = 1;
			this.GP_OutlineStyleOptions.Style.CornerDiameter = 4;
			this.GP_OutlineStyleOptions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.GP_OutlineStyleOptions.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.GP_OutlineStyleOptions.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.GP_OutlineStyleOptions.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.GP_OutlineStyleOptions.TabIndex = 7;
			this.GP_OutlineStyleOptions.Visible = false;
			// 
			// CB_OutlineStyleBullets
			// 
			this.CB_OutlineStyleBullets.BackColor = System.Drawing.Color.Transparent;
			this.CB_OutlineStyleBullets.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.CB_OutlineStyleBullets.Location = new System.Drawing.Point(147, 7);
			this.CB_OutlineStyleBullets.Name = "CB_OutlineStyleBullets";
			this.CB_OutlineStyleBullets.Size = new System.Drawing.Size(99, 15);
			this.CB_OutlineStyleBullets.TabIndex = 6;
			this.CB_OutlineStyleBullets.Text = "Bullets";
			this.CB_OutlineStyleBullets.CheckedChanged += new System.EventHandler(this.CB_OutlineStyleBullets_CheckedChanged);
			// 
			// CB_OutlineStyleNumbered
			// 
			this.CB_OutlineStyleNumbered.BackColor = System.Drawing.Color.Transparent;
			this.CB_OutlineStyleNumbered.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.CB_OutlineStyleNumbered.Location = new System.Drawing.Point(72, 7);
			this.CB_OutlineStyleNumbered.Name = "CB_OutlineStyleNumbered";
			this.CB_OutlineStyleNumbered.Size = new System.Drawing.Size(73, 15);
			this.CB_OutlineStyleNumbered.TabIndex = 5;
			this.CB_OutlineStyleNumbered.Text = "Numbered";
			this.CB_OutlineStyleNumbered.CheckedChanged += new System.EventHandler(this.CB_OutlineStyleNumbered_CheckedChanged);
			// 
			// L_OutlineStyle
			// 
			this.L_OutlineStyle.BackColor = System.Drawing.Color.Transparent;
			this.L_OutlineStyle.Location = new System.Drawing.Point(8, 6);
			this.L_OutlineStyle.Name = "L_OutlineStyle";
			this.L_OutlineStyle.Size = new System.Drawing.Size(71, 16);
			this.L_OutlineStyle.TabIndex = 4;
			this.L_OutlineStyle.Text = "Style";
			// 
			// TI_SlideProperties
			// 
			this.TI_SlideProperties.AttachedControl = this.tabControlPanel1;
			this.TI_SlideProperties.Name = "TI_SlideProperties";
			this.TI_SlideProperties.Text = "Slide Properties";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// PowerPointControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PowerPointListView);
			this.Controls.Add(this.tabControl1);
			this.Name = "PowerPointControl";
			this.Size = new System.Drawing.Size(327, 583);
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabControlPanel2.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.GP_OutlineStyleOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private PowerPointListView PowerPointListView;
		private DevComponents.DotNetBar.Controls.CheckBoxX CB_TextOnly;
		private DevComponents.DotNetBar.Controls.CheckBoxX CB_ImageOnly;
		private DevComponents.DotNetBar.TabControl tabControl1;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		private DevComponents.DotNetBar.TabItem TI_SlideProperties;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
		private DevComponents.DotNetBar.TabItem TI_PresentationSettings;
		private DevComponents.DotNetBar.LabelX L_Content;
		private DevComponents.DotNetBar.LabelX L_Title;
		private DevComponents.DotNetBar.Controls.TextBoxX TB_Footer;
		private DevComponents.DotNetBar.LabelX L_Footer;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
		private DevComponents.DotNetBar.LabelX L_Theme;
		private DevComponents.DotNetBar.ButtonX BI_ThemeBrowse;
		public DisplayController Controller;
		private DevComponents.DotNetBar.Controls.TextBoxX TB_Title;
		private DevComponents.DotNetBar.LabelX L_OutlineStyle;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private DevComponents.DotNetBar.Controls.CheckBoxX CB_OutlineStyleBullets;
		private DevComponents.DotNetBar.Controls.CheckBoxX CB_OutlineStyleNumbered;
		private DevComponents.DotNetBar.Controls.GroupPanel GP_OutlineStyleOptions;
		private DevComponents.DotNetBar.Controls.CheckBoxX CB_FooterSlideNumbers;
	}
}
