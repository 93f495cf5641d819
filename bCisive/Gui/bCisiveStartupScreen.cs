using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ixrorio.Actions;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.bCisive.Gui
{
    /// <summary>
    /// Displays the startup screen.
    /// </summary>
    public class bCisiveStartupScreen : Form
    {

        #region fields
        private Color templateListSelectedColourActive = Color.White;
        private Color templateListSelectedColourUnactive = Color.FromArgb(204, 204, 204);
        private Color titleColour = Color.Black;
        private Color descriptionColour = Color.FromArgb(88, 89, 91);
        protected readonly ActionManagerbCisive _actions;
        readonly IUserPreferences _userPreferences;
        private Image startUpBackImage = null;
        private Button selectedButton = null;
        private Button templateSelectedButton = null;
        private Button hoverButton = null;

        #region Control
        private CheckBox showFormatOnStartup;
        private Button OKButton;
        private Button ThreeWayTemplateButton;
        private Button ClickHereForTutorialButtonBelowVideo;
        private Label labelIntroVideo;
        private Button TwoWayTemplateButton;
        private Button FourWayTemplateButton;
        private Button BlankTemplateButton;
        private Label labelTemplateTitle;
        private Button ArrowTemplateButton;
        private Button SequentialTemplateButton;
        private Label front_page___three_sectionsLabel;
        private Label examplesButton;
        private Panel OptionTable;
        private FlowLayoutPanel shortCutPanel;
        private Label currentTitleLabel;
        private Label front_page___three_sectionsLabel1;
        private Panel templateListPanel;
        #endregion
        #endregion

        #region Constructors
        public bCisiveStartupScreen()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructs the startup screen.
        /// </summary>
        public bCisiveStartupScreen(ActionManagerbCisive actions, IUserPreferences userPreferences, string resourceFolder)
            : this()
        {
            DesignByContract.DBC.Require(!(actions == null));
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);            
            _actions = actions;
            _userPreferences = userPreferences;
            showFormatOnStartup.Checked = ShowOnStartup;
            showFormatOnStartup.CheckedChanged += new EventHandler(saveOnStartup_CheckedChange);
            _actions.UIActionList.SetAction(this.ClickHereForTutorialButtonBelowVideo, _actions.ShowIntroVideo);

            TwoWayTemplateButton.ForeColor = titleColour;
            FourWayTemplateButton.ForeColor = titleColour;
            BlankTemplateButton.ForeColor = titleColour;
            ArrowTemplateButton.ForeColor = titleColour;
            SequentialTemplateButton.ForeColor = titleColour;
            labelIntroVideo.ForeColor = descriptionColour;
            labelTemplateTitle.ForeColor = descriptionColour;
            currentTitleLabel.ForeColor = titleColour;
            examplesButton.ForeColor = descriptionColour;
            front_page___three_sectionsLabel1.ForeColor = descriptionColour;
        }
        #endregion

        #region Eventhandlers
        /// <summary>
        /// Paint the background picture.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (startUpBackImage == null)
            {
                startUpBackImage = this.BackgroundImage;
                this.BackgroundImage = null;
            }
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.SetClip(GetRoundedRectPath(8.5f, 0, 0, startUpBackImage.Width, startUpBackImage.Height));
            e.Graphics.DrawImage(startUpBackImage, 0, 0, startUpBackImage.Width, startUpBackImage.Height);

            base.OnPaint(e);
        }

        private GraphicsPath GetRoundedRectPath(float radius, float LeftEdge, float TopEdge, float RightEdge, float BottomEdge)
        {
            GraphicsPath path = new GraphicsPath();

            // Top left arc  
            path.AddArc(LeftEdge, TopEdge,  radius * 2,  radius * 2, 180, 90);

            // Top right arc  
            path.AddArc(RightEdge - radius * 2,  TopEdge,  radius * 2, radius * 2,  270, 90);

            // Bottom right arc  
            path.AddArc(RightEdge - radius * 2,  BottomEdge - radius * 2,  radius * 2, radius * 2,  0, 90);

            // Bottom left arc 
            path.AddArc(LeftEdge, BottomEdge - radius * 2, radius * 2, radius * 2, 90, 90);

            path.CloseFigure();
            return path;
        }
        #endregion

        #region properies
        public Boolean ShowOnStartup
        {
            get
            {
                return _userPreferences["showOnStartup", true];
            }
        }
        #endregion

        private void SaveOnStartup(bool check)
        {
            _userPreferences["showOnStartup"] = check.ToString();
        }

        #region event handlers
        void saveOnStartup_CheckedChange(object sender, EventArgs e)
        {
            SaveOnStartup(showFormatOnStartup.Checked);
        }

        void OKButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        /// <summary>
        /// Show the current item in the upper right label
        /// </summary>
        private void displayItem(string message)
        {
            if (templateSelectedButton == null)
            {
                showUpperRightLabel();
                currentTitleLabel.Text = message;
            }
        }

        private void showUpperRightLabel()
        {
            examplesButton.Visible = true;
            templateListPanel.Visible = false;
        }

        private void hideUpperRightLabel()
        {
            examplesButton.Visible = false;
            templateListPanel.Visible = true;
        }

        private void addCommand(TemplateInfo[] templates)
        {
            this.shortCutPanel.Controls.Clear();
            hoverButton = null;
            foreach (TemplateInfo template in templates)
            {
                Button shortCutButton = new Button();
                _actions.UIActionList.SetAction(shortCutButton, _actions.GettingStarted);
                shortCutButton.Text = template.DisplayName;
                shortCutButton.Tag = template.Group + "$" + template.TemplateName;
                shortCutButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
                shortCutButton.FlatStyle = FlatStyle.Flat;
                shortCutButton.FlatAppearance.BorderSize = 0;
                shortCutButton.TextAlign = ContentAlignment.MiddleLeft;
                shortCutButton.ImageAlign = ContentAlignment.MiddleLeft;
                shortCutButton.Width = shortCutPanel.Width;
                shortCutButton.Height = 22;
                shortCutButton.Margin = new Padding(0, 0, 0, 1);
                shortCutButton.MouseEnter += new EventHandler(delegate(object sender, EventArgs e)
                {
                    if (hoverButton != null)
                    {
                        hoverButton.BackColor = templateListSelectedColourActive;
                        hoverButton.Image = null;
                    }
                    (sender as Button).BackColor = templateListSelectedColourUnactive;
                    this.Cursor = Cursors.Hand;
                    hoverButton = sender as Button;
                });
                shortCutButton.MouseLeave += new EventHandler(shortCutButton_MouseLeave);
                shortCutButton.MouseClick += new MouseEventHandler(b_MouseClick);
                this.shortCutPanel.Controls.Add(shortCutButton);
            }
        }

        public void b_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void clearColourExcept(Button[] exceptionButtons)
        {
            foreach (Button b in exceptionButtons)
            {
                if (b != templateSelectedButton)
                {
                    b.Image = null;
                    b.BackColor = templateListSelectedColourActive;
                }
            }
        }

        private void selectButton(Button button)
        {
            if (selectedButton != templateSelectedButton)
            {
                selectedButton.Image = null;
                selectedButton.BackColor = templateListSelectedColourActive;
            }
            button.BackColor = templateListSelectedColourUnactive;
            selectedButton = button;
        }

        void shortCutButton_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        void ClickHereForTutorialButtonBelowVideo_MouseLeave(object sender, EventArgs e)
        {
            ClickHereForTutorialButtonBelowVideo.BackgroundImage = ImageResources.intro_video();
            this.Cursor = Cursors.Default;
        }

        void ClickHereForTutorialButtonBelowVideo_MouseUp(object sender, MouseEventArgs e)
        {
            ClickHereForTutorialButtonBelowVideo.BackgroundImage = ImageResources.intro_video_selected();
        }

        void closeButton_MouseLeave(object sender, EventArgs e)
        {
            OKButton.BackgroundImage = ImageResources.close_file();
            this.Cursor = Cursors.Default;
        }

        void CloseButton_MouseDown(object sender, MouseEventArgs e)
        {
            OKButton.BackgroundImage = ImageResources.close_file_down();
        }

        void CloseButton_MouseUp(object sender, MouseEventArgs e)
        {
            OKButton.BackgroundImage = ImageResources.close_file();
        }

        private void TwoWayTemplateButton_MouseEnter(object sender, EventArgs e)
        {
            enterTemplateButton(TwoWayTemplateButton, "Two-Way Comparison Formats");
        }

        private void FourWayTemplateButton_MouseEnter(object sender, EventArgs e)
        {
            enterTemplateButton(FourWayTemplateButton, "Four-Way Comparison Formats");
        }

        private void BlankTemplateButton_MouseEnter(object sender, EventArgs e)
        {
            enterTemplateButton(BlankTemplateButton, ResourceStrings.gc(1955443987));
        }

        private void ArrowTemplateButton_MouseEnter(object sender, EventArgs e)
        {
            enterTemplateButton(ArrowTemplateButton, ResourceStrings.gc(1955443939));
        }

        private void SequentialTemplateButton_MouseEnter(object sender, EventArgs e)
        {
            enterTemplateButton(SequentialTemplateButton, "Sequential Structure Formats");
        }

        private void enterTemplateButton(Button button, string title)
        {
            selectButton(button);
            displayItem(title);
            this.Cursor = Cursors.Hand;
        }

        private void templateButton_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button) != templateSelectedButton)
            {
                (sender as Button).BackColor = templateListSelectedColourActive;
            }
            if (templateSelectedButton == null)
            {
                currentTitleLabel.Text = string.Empty;
            }
            this.Cursor = Cursors.Default;
        }

        private void TwoWayTemplateButton_Click(object sender, MouseEventArgs e)
        {
            TemplateInfo[] templates = { new TemplateInfo("TwoWayGroup", ResourceStrings.gc(1955443729), ResourceStrings.gc(1955443756), ResourceStrings.gc(1955444674)),
                                       new TemplateInfo("TwoWayGroup", ResourceStrings.gc(1955444638), ResourceStrings.gc(1955444659), ResourceStrings.gc(1955444671)),
                                       new TemplateInfo("TwoWayGroup", ResourceStrings.gc(1955444522), ResourceStrings.gc(1955444541), ResourceStrings.gc(1955444442)),
                                       new TemplateInfo("TwoWayGroup", ResourceStrings.gc(1955444346), ResourceStrings.gc(1955444246), ResourceStrings.gc(1955444274)),
                                       new TemplateInfo("TwoWayGroup", string.Empty, "Blank", string.Empty)};

            toggleTemplateButton(TwoWayTemplateButton, "Two-Way Comparison Formats", templates);
        }

        private void FourWayTemplateButton_Click(object sender, MouseEventArgs e)
        {
            TemplateInfo[] templates = { new TemplateInfo("FourWayGroup", ResourceStrings.gc(1955443729), ResourceStrings.gc(1955443756), ResourceStrings.gc(1955443014)),
                                       new TemplateInfo("FourWayGroup", ResourceStrings.gc(1955444638), ResourceStrings.gc(1955444659), ResourceStrings.gc(1955442876)),
                                       new TemplateInfo("FourWayGroup", ResourceStrings.gc(1955442744), ResourceStrings.gc(1955443675), ResourceStrings.gc(1955443693)),
                                       new TemplateInfo("FourWayGroup", string.Empty, "Blank", string.Empty)};

            toggleTemplateButton(FourWayTemplateButton, "Four-Way Comparison Formats", templates);
        }

        private void BlankTemplateButton_Click(object sender, MouseEventArgs e)
        {
            TemplateInfo[] templates = { new TemplateInfo(ResourceStrings.gc(1955441888), ResourceStrings.gc(1955443729), ResourceStrings.gc(1955443756), ResourceStrings.gc(1955443479)),
                                       new TemplateInfo(ResourceStrings.gc(1955441888), ResourceStrings.gc(1955444638), ResourceStrings.gc(1955444659), ResourceStrings.gc(1955443219)),
                                       new TemplateInfo(ResourceStrings.gc(1955441888), string.Empty, "Blank", string.Empty)};

            toggleTemplateButton(BlankTemplateButton, ResourceStrings.gc(1955443987), templates);
        }

        private void ArrowTemplateButton_Click(object sender, MouseEventArgs e)
        {
            TemplateInfo[] templates = { new TemplateInfo(ResourceStrings.gc(1955441904), ResourceStrings.gc(1955433882), ResourceStrings.gc(1955444246), ResourceStrings.gc(1955433906)),
                                       new TemplateInfo(ResourceStrings.gc(1955441904), ResourceStrings.gc(1955433835), ResourceStrings.gc(1955433855), ResourceStrings.gc(1955433906)),
                                       new TemplateInfo(ResourceStrings.gc(1955441904), string.Empty, "Blank", string.Empty)};

            toggleTemplateButton(ArrowTemplateButton, ResourceStrings.gc(1955443939), templates);
        }

        private void SequentialTemplateButton_Click(object sender, MouseEventArgs e)
        {
            TemplateInfo[] templates = { new TemplateInfo("SequentialGroup", ResourceStrings.gc(1955433748), ResourceStrings.gc(1955443756), ResourceStrings.gc(1955433906)),
                                       new TemplateInfo("SequentialGroup", string.Empty, "Blank", string.Empty)};

            toggleTemplateButton(SequentialTemplateButton, "Sequential Structure Formats", templates);
        }

        private void toggleTemplateButton(Button button, string title, TemplateInfo[] templates)
        {
            if (templateSelectedButton == button)
            {
                templateSelectedButton.BackColor = templateListSelectedColourActive;
                templateSelectedButton = null;
                showUpperRightLabel();
            }
            else
            {
                currentTitleLabel.Text = title;
                addCommand(templates);
                if (templateSelectedButton != null)
                {
                    templateSelectedButton.BackColor = templateListSelectedColourActive;
                }
                templateSelectedButton = button;
                templateSelectedButton.BackColor = templateListSelectedColourUnactive;
                hideUpperRightLabel();
            }
        }

        private void currentTitleLabel_Click(object sender, EventArgs e)
        {
            if (templateSelectedButton != null)
            {
                templateSelectedButton.BackColor = templateListSelectedColourActive;
                templateSelectedButton = null;
                showUpperRightLabel();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Initialize component
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private void InitializeComponent()
        {
            this.showFormatOnStartup = new System.Windows.Forms.CheckBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.ThreeWayTemplateButton = new System.Windows.Forms.Button();
            this.ClickHereForTutorialButtonBelowVideo = new System.Windows.Forms.Button();
            this.labelIntroVideo = new System.Windows.Forms.Label();
            this.TwoWayTemplateButton = new System.Windows.Forms.Button();
            this.FourWayTemplateButton = new System.Windows.Forms.Button();
            this.BlankTemplateButton = new System.Windows.Forms.Button();
            this.labelTemplateTitle = new System.Windows.Forms.Label();
            this.ArrowTemplateButton = new System.Windows.Forms.Button();
            this.SequentialTemplateButton = new System.Windows.Forms.Button();
            this.front_page___three_sectionsLabel = new System.Windows.Forms.Label();
            this.examplesButton = new System.Windows.Forms.Label();
            this.OptionTable = new System.Windows.Forms.Panel();
            this.templateListPanel = new System.Windows.Forms.Panel();
            this.shortCutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.front_page___three_sectionsLabel1 = new System.Windows.Forms.Label();
            this.currentTitleLabel = new System.Windows.Forms.Label();
            this.OptionTable.SuspendLayout();
            this.templateListPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // showFormatOnStartup
            // 
            this.showFormatOnStartup.AutoSize = true;
            this.showFormatOnStartup.BackColor = System.Drawing.Color.Transparent;
            this.showFormatOnStartup.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.showFormatOnStartup.Checked = true;
            this.showFormatOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showFormatOnStartup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showFormatOnStartup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.showFormatOnStartup.ForeColor = System.Drawing.Color.Black;
            this.showFormatOnStartup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.showFormatOnStartup.Location = new System.Drawing.Point(21, 547);
            this.showFormatOnStartup.Name = "showFormatOnStartup";
            this.showFormatOnStartup.Size = new System.Drawing.Size(183, 18);
            this.showFormatOnStartup.TabIndex = 1;
            this.showFormatOnStartup.Text = "Show this screen on startup";
            this.showFormatOnStartup.UseVisualStyleBackColor = false;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.BackColor = System.Drawing.Color.White;
            this.OKButton.BackgroundImage = ImageResources.close_file();
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.FlatAppearance.BorderSize = 0;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.OKButton.ForeColor = System.Drawing.Color.Black;
            this.OKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OKButton.Location = new System.Drawing.Point(377, 548);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(55, 17);
            this.OKButton.TabIndex = 0;
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            this.OKButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseDown);
            this.OKButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseUp);
            this.OKButton.MouseEnter += new System.EventHandler(delegate(Object o, EventArgs a)
            {
                this.OKButton.BackgroundImage = ImageResources.close_file_selected();
                this.Cursor = Cursors.Hand;
            });
            // 
            // ThreeWayTemplateButton
            // 
            this.ThreeWayTemplateButton.BackgroundImage = ImageResources.ThreeWayGroup_normal();
            this.ThreeWayTemplateButton.FlatAppearance.BorderSize = 0;
            this.ThreeWayTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ThreeWayTemplateButton.Location = new System.Drawing.Point(18, 117);
            this.ThreeWayTemplateButton.Name = "ThreeWayTemplateButton";
            this.ThreeWayTemplateButton.Size = new System.Drawing.Size(162, 36);
            this.ThreeWayTemplateButton.TabIndex = 3;
            this.ThreeWayTemplateButton.UseVisualStyleBackColor = true;
            this.ThreeWayTemplateButton.MouseLeave += new System.EventHandler(delegate(Object o, EventArgs a)
            {
                this.ThreeWayTemplateButton.BackgroundImage = ImageResources.ThreeWayGroup_normal();
                this.Cursor = Cursors.Default;
            });
            this.ThreeWayTemplateButton.Click += new System.EventHandler(delegate(Object o, EventArgs a)
            {
                this.Close();
            });
            this.ThreeWayTemplateButton.MouseDown += new System.Windows.Forms.MouseEventHandler(delegate(Object o, MouseEventArgs a)
            {
                this.ThreeWayTemplateButton.BackgroundImage = ImageResources.ThreeWayGroup_down();
            });
            this.ThreeWayTemplateButton.MouseUp += new System.Windows.Forms.MouseEventHandler(delegate(Object o, MouseEventArgs a)
            {
                this.ThreeWayTemplateButton.BackgroundImage = ImageResources.ThreeWayGroup_up();
            });
            this.ThreeWayTemplateButton.MouseEnter += new System.EventHandler(delegate(Object o, EventArgs a)
            {
                this.ThreeWayTemplateButton.BackgroundImage = ImageResources.ThreeWayGroup_up();
                this.Cursor = Cursors.Hand;
            });
            // 
            // ClickHereForTutorialButtonBelowVideo
            // 
            this.ClickHereForTutorialButtonBelowVideo.BackgroundImage = ImageResources.intro_video();
            this.ClickHereForTutorialButtonBelowVideo.FlatAppearance.BorderSize = 0;
            this.ClickHereForTutorialButtonBelowVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ClickHereForTutorialButtonBelowVideo.Location = new System.Drawing.Point(18, 157);
            this.ClickHereForTutorialButtonBelowVideo.Name = "ClickHereForTutorialButtonBelowVideo";
            this.ClickHereForTutorialButtonBelowVideo.Size = new System.Drawing.Size(162, 36);
            this.ClickHereForTutorialButtonBelowVideo.TabIndex = 4;
            this.ClickHereForTutorialButtonBelowVideo.UseVisualStyleBackColor = true;
            this.ClickHereForTutorialButtonBelowVideo.MouseLeave += new System.EventHandler(this.ClickHereForTutorialButtonBelowVideo_MouseLeave);
            this.ClickHereForTutorialButtonBelowVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(delegate(Object o, MouseEventArgs a)
            {
                this.ClickHereForTutorialButtonBelowVideo.BackgroundImage = ImageResources.intro_video_down();
            });
            this.ClickHereForTutorialButtonBelowVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClickHereForTutorialButtonBelowVideo_MouseUp);
            this.ClickHereForTutorialButtonBelowVideo.MouseEnter += new System.EventHandler(delegate(Object o, EventArgs a)
            {
                this.ClickHereForTutorialButtonBelowVideo.BackgroundImage = ImageResources.intro_video_selected();
                this.Cursor = Cursors.Hand;
            });
            // 
            // labelIntroVideo
            // 
            this.labelIntroVideo.BackColor = System.Drawing.Color.White;
            this.labelIntroVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelIntroVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIntroVideo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labelIntroVideo.Location = new System.Drawing.Point(21, 241);
            this.labelIntroVideo.Margin = new System.Windows.Forms.Padding(0);
            this.labelIntroVideo.Name = "labelIntroVideo";
            this.labelIntroVideo.Size = new System.Drawing.Size(158, 22);
            this.labelIntroVideo.TabIndex = 5;
            this.labelIntroVideo.Tag = "";
            this.labelIntroVideo.Text = "Introduction to bCisive";
            this.labelIntroVideo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TwoWayTemplateButton
            // 
            this.TwoWayTemplateButton.BackColor = System.Drawing.Color.White;
            this.TwoWayTemplateButton.FlatAppearance.BorderSize = 0;
            this.TwoWayTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TwoWayTemplateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TwoWayTemplateButton.ForeColor = System.Drawing.SystemColors.Desktop;
            this.TwoWayTemplateButton.Location = new System.Drawing.Point(21, 264);
            this.TwoWayTemplateButton.Margin = new System.Windows.Forms.Padding(0);
            this.TwoWayTemplateButton.Name = "TwoWayTemplateButton";
            this.TwoWayTemplateButton.Size = new System.Drawing.Size(158, 22);
            this.TwoWayTemplateButton.TabIndex = 5;
            this.TwoWayTemplateButton.Tag = "";
            this.TwoWayTemplateButton.Text = "Two-way Comparison";
            this.TwoWayTemplateButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TwoWayTemplateButton.UseVisualStyleBackColor = false;
            this.TwoWayTemplateButton.MouseLeave += new System.EventHandler(this.templateButton_MouseLeave);
            this.TwoWayTemplateButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TwoWayTemplateButton_Click);
            this.TwoWayTemplateButton.MouseEnter += new System.EventHandler(this.TwoWayTemplateButton_MouseEnter);
            // 
            // FourWayTemplateButton
            // 
            this.FourWayTemplateButton.BackColor = System.Drawing.Color.White;
            this.FourWayTemplateButton.FlatAppearance.BorderSize = 0;
            this.FourWayTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FourWayTemplateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FourWayTemplateButton.ForeColor = System.Drawing.SystemColors.Desktop;
            this.FourWayTemplateButton.Location = new System.Drawing.Point(21, 287);
            this.FourWayTemplateButton.Margin = new System.Windows.Forms.Padding(0);
            this.FourWayTemplateButton.Name = "FourWayTemplateButton";
            this.FourWayTemplateButton.Size = new System.Drawing.Size(158, 22);
            this.FourWayTemplateButton.TabIndex = 5;
            this.FourWayTemplateButton.Tag = "";
            this.FourWayTemplateButton.Text = "Four-Way Comparison";
            this.FourWayTemplateButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FourWayTemplateButton.UseVisualStyleBackColor = false;
            this.FourWayTemplateButton.MouseLeave += new System.EventHandler(this.templateButton_MouseLeave);
            this.FourWayTemplateButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FourWayTemplateButton_Click);
            this.FourWayTemplateButton.MouseEnter += new System.EventHandler(this.FourWayTemplateButton_MouseEnter);
            // 
            // BlankTemplateButton
            // 
            this.BlankTemplateButton.BackColor = System.Drawing.Color.White;
            this.BlankTemplateButton.FlatAppearance.BorderSize = 0;
            this.BlankTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlankTemplateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BlankTemplateButton.ForeColor = System.Drawing.SystemColors.Desktop;
            this.BlankTemplateButton.Location = new System.Drawing.Point(21, 310);
            this.BlankTemplateButton.Margin = new System.Windows.Forms.Padding(0);
            this.BlankTemplateButton.Name = "BlankTemplateButton";
            this.BlankTemplateButton.Size = new System.Drawing.Size(158, 22);
            this.BlankTemplateButton.TabIndex = 5;
            this.BlankTemplateButton.Tag = "";
            this.BlankTemplateButton.Text = "Blank";
            this.BlankTemplateButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BlankTemplateButton.UseVisualStyleBackColor = false;
            this.BlankTemplateButton.MouseLeave += new System.EventHandler(this.templateButton_MouseLeave);
            this.BlankTemplateButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BlankTemplateButton_Click);
            this.BlankTemplateButton.MouseEnter += new System.EventHandler(this.BlankTemplateButton_MouseEnter);
            // 
            // labelTemplateTitle
            // 
            this.labelTemplateTitle.BackColor = System.Drawing.Color.White;
            this.labelTemplateTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTemplateTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTemplateTitle.ForeColor = System.Drawing.SystemColors.Desktop;
            this.labelTemplateTitle.Location = new System.Drawing.Point(21, 333);
            this.labelTemplateTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelTemplateTitle.Name = "labelTemplateTitle";
            this.labelTemplateTitle.Size = new System.Drawing.Size(158, 22);
            this.labelTemplateTitle.TabIndex = 5;
            this.labelTemplateTitle.Tag = "";
            this.labelTemplateTitle.Text = "Open Formats";
            this.labelTemplateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ArrowTemplateButton
            // 
            this.ArrowTemplateButton.BackColor = System.Drawing.Color.White;
            this.ArrowTemplateButton.FlatAppearance.BorderSize = 0;
            this.ArrowTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ArrowTemplateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArrowTemplateButton.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ArrowTemplateButton.Location = new System.Drawing.Point(21, 356);
            this.ArrowTemplateButton.Margin = new System.Windows.Forms.Padding(0);
            this.ArrowTemplateButton.Name = "ArrowTemplateButton";
            this.ArrowTemplateButton.Size = new System.Drawing.Size(158, 22);
            this.ArrowTemplateButton.TabIndex = 5;
            this.ArrowTemplateButton.Tag = "";
            this.ArrowTemplateButton.Text = "Solution, Explanation";
            this.ArrowTemplateButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ArrowTemplateButton.UseVisualStyleBackColor = false;
            this.ArrowTemplateButton.MouseLeave += new System.EventHandler(this.templateButton_MouseLeave);
            this.ArrowTemplateButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ArrowTemplateButton_Click);
            this.ArrowTemplateButton.MouseEnter += new System.EventHandler(this.ArrowTemplateButton_MouseEnter);
            // 
            // SequentialTemplateButton
            // 
            this.SequentialTemplateButton.BackColor = System.Drawing.Color.White;
            this.SequentialTemplateButton.FlatAppearance.BorderSize = 0;
            this.SequentialTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SequentialTemplateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SequentialTemplateButton.ForeColor = System.Drawing.SystemColors.Desktop;
            this.SequentialTemplateButton.Location = new System.Drawing.Point(21, 379);
            this.SequentialTemplateButton.Margin = new System.Windows.Forms.Padding(0);
            this.SequentialTemplateButton.Name = "SequentialTemplateButton";
            this.SequentialTemplateButton.Size = new System.Drawing.Size(158, 22);
            this.SequentialTemplateButton.TabIndex = 5;
            this.SequentialTemplateButton.Tag = "";
            this.SequentialTemplateButton.Text = "Sequential";
            this.SequentialTemplateButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SequentialTemplateButton.UseVisualStyleBackColor = false;
            this.SequentialTemplateButton.MouseLeave += new System.EventHandler(this.templateButton_MouseLeave);
            this.SequentialTemplateButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SequentialTemplateButton_Click);
            this.SequentialTemplateButton.MouseEnter += new System.EventHandler(this.SequentialTemplateButton_MouseEnter);
            // 
            // front_page___three_sectionsLabel
            // 
            this.front_page___three_sectionsLabel.AutoSize = true;
            this.front_page___three_sectionsLabel.BackColor = System.Drawing.Color.Transparent;
            this.front_page___three_sectionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.front_page___three_sectionsLabel.ForeColor = System.Drawing.Color.White;
            this.front_page___three_sectionsLabel.Location = new System.Drawing.Point(24, 205);
            this.front_page___three_sectionsLabel.Name = "front_page___three_sectionsLabel";
            this.front_page___three_sectionsLabel.Size = new System.Drawing.Size(240, 15);
            this.front_page___three_sectionsLabel.TabIndex = 7;
            this.front_page___three_sectionsLabel.Text = "Click the  \"?\"  for tutorials, examples and help";
            // 
            // examplesButton
            // 
            this.examplesButton.AutoSize = true;
            this.examplesButton.BackColor = System.Drawing.Color.Transparent;
            this.examplesButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.examplesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.examplesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.examplesButton.Location = new System.Drawing.Point(0, 68);
            this.examplesButton.Name = "examplesButton";
            this.examplesButton.Size = new System.Drawing.Size(185, 15);
            this.examplesButton.TabIndex = 8;
            this.examplesButton.Text = "Use bCisive to Make a Decision";
            // 
            // OptionTable
            // 
            this.OptionTable.BackColor = System.Drawing.Color.Transparent;
            this.OptionTable.Controls.Add(this.templateListPanel);
            this.OptionTable.Controls.Add(this.examplesButton);
            this.OptionTable.Controls.Add(this.currentTitleLabel);
            this.OptionTable.Location = new System.Drawing.Point(210, 241);
            this.OptionTable.Name = "OptionTable";
            this.OptionTable.Size = new System.Drawing.Size(212, 286);
            this.OptionTable.TabIndex = 0;
            // 
            // templateListPanel
            // 
            this.templateListPanel.Controls.Add(this.shortCutPanel);
            this.templateListPanel.Controls.Add(this.front_page___three_sectionsLabel1);
            this.templateListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateListPanel.Location = new System.Drawing.Point(0, 83);
            this.templateListPanel.Name = "templateListPanel";
            this.templateListPanel.Size = new System.Drawing.Size(212, 203);
            this.templateListPanel.TabIndex = 9;
            this.templateListPanel.Visible = false;
            // 
            // shortCutPanel
            // 
            this.shortCutPanel.BackColor = System.Drawing.Color.Transparent;
            this.shortCutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.shortCutPanel.Location = new System.Drawing.Point(15, 21);
            this.shortCutPanel.Name = "shortCutPanel";
            this.shortCutPanel.Size = new System.Drawing.Size(197, 192);
            this.shortCutPanel.TabIndex = 7;
            // 
            // front_page___three_sectionsLabel1
            // 
            this.front_page___three_sectionsLabel1.BackColor = System.Drawing.Color.White;
            this.front_page___three_sectionsLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.front_page___three_sectionsLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.front_page___three_sectionsLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.front_page___three_sectionsLabel1.Location = new System.Drawing.Point(0, 0);
            this.front_page___three_sectionsLabel1.Name = "front_page___three_sectionsLabel1";
            this.front_page___three_sectionsLabel1.Size = new System.Drawing.Size(212, 20);
            this.front_page___three_sectionsLabel1.TabIndex = 8;
            this.front_page___three_sectionsLabel1.Text = "Use bCisive for";
            // 
            // currentTitleLabel
            // 
            this.currentTitleLabel.BackColor = System.Drawing.Color.White;
            this.currentTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.currentTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentTitleLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.currentTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.currentTitleLabel.Name = "currentTitleLabel";
            this.currentTitleLabel.Size = new System.Drawing.Size(212, 68);
            this.currentTitleLabel.TabIndex = 6;
            this.currentTitleLabel.Click += new System.EventHandler(this.currentTitleLabel_Click);
            // 
            // bCisiveStartupScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ImageResources.starting_background();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(450, 580);
            this.Controls.Add(this.front_page___three_sectionsLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.showFormatOnStartup);
            this.Controls.Add(this.OptionTable);
            this.Controls.Add(this.labelIntroVideo);
            this.Controls.Add(this.TwoWayTemplateButton);
            this.Controls.Add(this.SequentialTemplateButton);
            this.Controls.Add(this.ArrowTemplateButton);
            this.Controls.Add(this.labelTemplateTitle);
            this.Controls.Add(this.BlankTemplateButton);
            this.Controls.Add(this.FourWayTemplateButton);
            this.Controls.Add(this.ClickHereForTutorialButtonBelowVideo);
            this.Controls.Add(this.ThreeWayTemplateButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "bCisiveStartupScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Click += new System.EventHandler(delegate(Object o, EventArgs a)
            {
                if (templateSelectedButton != null)
                {
                    templateSelectedButton.BackColor = templateListSelectedColourActive;
                    templateSelectedButton = null;
                    showUpperRightLabel();
                }
            });
            this.OptionTable.ResumeLayout(false);
            this.OptionTable.PerformLayout();
            this.templateListPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    #endregion
    }
}
