using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.AppAndViews.Interfaces;
using DesignByContract;
using System;
using Ixrorio.SimpleModel;
namespace Ixrorio.bCisive.Gui
{
    public class CustomStyles : Office2007Form
    {
        readonly IMasterApp app;

        #region Buttons Uses by the form
        ButtonX[] itemTypes;
        ButtonX[] itemOutlines;
        ButtonX[] edgeLayouts;
        #endregion

        /// <summary>
        /// Keeps track of title text of form
        /// </summary>
        private string titleText;

        /// <summary>
        /// Node, Branch, or All
        /// </summary>
        ApplyTo applyTo;

        /// <summary>
        /// Keeps track if the updated is manual
        /// </summary>
        bool manualUpdate;

        /// <summary>
        /// TRUE if the form is loading for the first time
        /// </summary>
        bool initializing;

        /// <summary>
        /// Initializes the form
        /// </summary>
        /// <param name="app">Application on which the form acts</param>
        public CustomStyles(IMasterApp app)
        {
            DBC.Require(app != null);

            InitializeComponent();

            titleText = Text;
            this.app = app;
            
            InitializeButtons();

            for (int q = 0; q < 4; q++)
            {
                cmbWidth.Items.Add(new ButtonItem("Width" + q, (q + 1).ToString() + ".0"));
            }
        }

        /// <summary>
        /// Sets the buttons to work right
        /// </summary>
        private void InitializeButtons()
        {
            btnEndStraight.Tag = EdgeLayout.StraightPerpendicular;
            btnSearchStraight.Tag = EdgeLayout.StraightAtPoints;
            btnCurved.Tag = EdgeLayout.Curves;
            btnSearch.Tag = OutlineStyle.Unfilled;
            btnBase.Tag = OutlineStyle.PlainEdge;

            this.itemOutlines = new ButtonX[] { btnSearch, btnBase };
            this.edgeLayouts = new ButtonX[] { btnEndStraight, btnSearchStraight, btnCurved };
            this.itemTypes = new ButtonX[] { btnEndPoints, btnSpread };

        }

        /// <summary>
        /// Sets the dialog up to work on the selected item, itemType or the entire analysis
        /// </summary>
        /// <param name="applyTo">Node, Branch, or All</param>
        public void SetApplyTo(ApplyTo applyTo)
        {
            this.applyTo = applyTo;
            Text = string.Format(titleText, applyTo.ToString());
            btnptApply.Visible = applyTo != ApplyTo.Branch;

            if (applyTo == ApplyTo.Branch)
            {
                BackColor = Color.FromArgb(120, 120, 120);
                return;
            }

            BackColor = Color.FromArgb(180, 180, 180);
        }

        /// <summary>
        /// Determines whether to change only the selected style or select style for its children and grandchildren as well
        /// </summary>
        /// <returns>True to apply to branch, false to apply to the selected style only</returns>
        private bool ArgumentForSetStyle() { return applyTo == ApplyTo.Branch; }

        /// <summary>
        /// Raised when the form is shown
        /// </summary>
        /// <param name="e">inherited from Microsoft's .NET code</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            initializing = true;
            if (Visible)
            {
                UpdateSettings();
            }
            base.OnVisibleChanged(e);
            initializing = false;
        }

        /// <summary>
        /// Raised when the form is closed. If the form is closed by the user, close is canceled, and isntead hide is called
        /// </summary>
        /// <param name="e">inherited from the .NET framework</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            base.OnClosing(e);
            this.Hide();
        }

        /// <summary>
        /// Raised when the location is changed
        /// </summary>
        /// <param name="e">inherited properties from the .NET framework</param>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            app.InstanceManager.UserPreferences["CustomStyle_Location_X"] = this.Location.X.ToString();
            app.InstanceManager.UserPreferences["CustomStyle_Location_Y"] = this.Location.Y.ToString();
        }

        /// <summary>
        /// Updates the location of the custom style form to the position of where it was last shown or the default position if it has not been shown before
        /// </summary>
        /// <param name="defaultLocation">The default location of the form</param>
        public void UpdateLocation(Point defaultLocation)
        {
            string xPos = app.InstanceManager.UserPreferences["CustomStyle_Location_X"];
            string yPos = app.InstanceManager.UserPreferences["CustomStyle_Location_Y"];

            if (xPos != null && yPos != null)
            {
                this.Location = new Point(int.Parse(xPos), int.Parse(yPos));
                return;
            }
            this.Location = defaultLocation;
        }

        /// <summary>
        /// Returns the current abstraction, the node the settings are applied to
        /// </summary>
        /// <returns>The currentAbstraction as an INode</returns>
        private INode GetNodeToChange() { return app.CurrentAbstraction; }

        /// <summary>
        /// Updates the settings of the dialog based on the settings of the currentAbstractions, or disables the controls if currentAbstraction is null
        /// </summary>
        public void UpdateSettings()
        {
            manualUpdate = true;
            INode selectedChild = app.CurrentAbstraction;

            // If there is a current abstraction, set all the controls to its settings
            bool nodeSelected = selectedChild != null && selectedChild.Flavor.EdgeStyle != null && selectedChild.Flavor.BoxStyle != null;

            grpConnectors.Enabled = nodeSelected;
            grpEdges.Enabled = nodeSelected;
            grpOutline.Enabled = nodeSelected;
            grpFill.Enabled = nodeSelected;
            grpItemInside.Enabled = nodeSelected;
            grpItemBorder.Enabled = nodeSelected;
            btnptApply.Enabled = nodeSelected && !selectedChild.IsLeaf;

            if (nodeSelected)
            {
                IEdgeStyle edgeStyle = selectedChild.Flavor.EdgeStyle;

                cmbStart.SelectedIndex = (int)edgeStyle.Head;
                cmbEnd.SelectedIndex = (int)edgeStyle.Tail;
                btnEndPoints.Checked = !edgeStyle.IsSpread;
                btnSpread.Checked = edgeStyle.IsSpread;

                foreach (ButtonX button in this.edgeLayouts)
                {
                    button.Checked = (EdgeLayout)button.Tag == edgeStyle.Layout;
                }

                IBoxStyle boxStyle = selectedChild.Flavor.BoxStyle;

                cmbWidth.SelectedIndex = (int)boxStyle.PenWidth - 1;
                btnColor.SelectedColor = boxStyle.OutlineColor;

                foreach (ButtonX button in this.itemOutlines)
                {
                    button.Checked = (OutlineStyle)button.Tag == boxStyle.Outline;
                }

                chkShowBorder.Checked = boxStyle.ShowOutline;

                IFillStyle fillStyle = selectedChild.Flavor.FillStyle;
                btnInsideColor.SelectedColor = fillStyle.Color;
                chkShowInside.Checked = fillStyle.Show;
            }

            manualUpdate = false;
        }

        /// <summary>
        /// Determines whether changes made on the form are applied to the current abstraction as soon as they are made
        /// </summary>
        /// <returns>Always false; the settings are applied with the OK and apply buttons</returns>
        private bool isUpdating() { return false; }

        /// <summary>
        /// Converts settings on the form into a BoxStyle class
        /// </summary>
        /// <returns>The values of controls on the form as a BoxStyle(Color Outline, OutlineStle outline,float maxBorderWidth, bool showOutline)</returns>
        private BoxStyle GetBoxStyle()
        {
            return new BoxStyle(btnColor.SelectedColor, GetOutlineStyle(), (float)cmbWidth.SelectedIndex + 1, chkShowBorder.Checked);
        }

        /// <summary>
        /// Converts settings on the form into a FillStyle class
        /// </summary>
        /// <returns>The values of controls on the form as a FillStyle(Color Color, bool Show)</returns>
        private FillStyle GetFillStyle()
        {
            return new FillStyle(btnInsideColor.SelectedColor, chkShowInside.Checked);
        }

        /// <summary>
        /// Converts settings on the form into a EdgeStyle class
        /// </summary>
        /// <returns>The values of controls on the form as an EdgeStyle(EdgeLayout layout, EdgePointer head, EdgePointer tail, bool isSpread)</returns>
        private EdgeStyle GetEdgeStyle()
        {
            return new EdgeStyle(GetEdgeLayout(), (EdgePointer)cmbStart.SelectedIndex, (EdgePointer)cmbEnd.SelectedIndex, btnSpread.Checked);
        }

        /// <summary>
        /// Converts which BoxStyle is selected into an OutlineStyle
        /// </summary>
        /// <returns>An OutlineStyle according to the style the user has selected</returns>
        private OutlineStyle GetOutlineStyle()
        {
            OutlineStyle outlineStyle = OutlineStyle.PlainEdge;

            foreach (ButtonX button in this.itemOutlines)
            {
                if (button.Checked)
                {
                    outlineStyle = (OutlineStyle)button.Tag;
                    break;
                }
            }

            return outlineStyle;
        }

        /// <summary>
        /// Converts the selected layout for edges into an EdgeLayout
        /// </summary>
        /// <returns>An EdgeLayout according to the style the user has selected</returns>
        private EdgeLayout GetEdgeLayout()
        {
            EdgeLayout edgeLayout = EdgeLayout.StraightPerpendicular;

            foreach (var button in this.edgeLayouts)
            {
                if (button.Checked)
                {
                    edgeLayout = (EdgeLayout)button.Tag;
                }
            }

            return edgeLayout;
        }

        /// <summary>
        /// Raised when the Tail is changed
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Micorsoft .NET framework</param>
        private void cmbEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isUpdating())
            {
                app.SetEdgeStyleTail(GetNodeToChange(), (EdgePointer)cmbEnd.SelectedIndex, ArgumentForSetStyle());
            }
        }

        /// <summary>
        /// Raised when the spread button is selected, and sets the Spread button to checked, and the end points button to unchecked
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Micorsoft .NET framework</param>
        private void btnSpread_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButton(sender, this.itemTypes);

            if (isUpdating())
            {
                app.SetEdgeStyleSpread(GetNodeToChange(), btnSpread.Checked, ArgumentForSetStyle());
            }
        }

        /// <summary>
        /// Raised when one of the edge layout buttons are changed, as only one can be selected at a time, sets the others buttons' Checked property to false
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Microsoft .NET framework</param>
        private void buttonLayout_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButton(sender, this.edgeLayouts);

            if (isUpdating())
            {
                app.SetEdgeStyleLayout(GetNodeToChange(), GetEdgeLayout(), ArgumentForSetStyle());
            }
        }

        /// <summary>
        /// Raised when one of the outline style buttons are changed, as only one can be selected at a time, sets the others buttons' Checked property to false
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Microsoft .NET framework</param>
        private void buttonType_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButton(sender, this.itemOutlines);

            if (isUpdating())
            {
                app.SetBoxOutlineStyle(GetNodeToChange(), GetOutlineStyle(), ArgumentForSetStyle());
            }
        }

        /// <summary>
        /// Raised when the border is shown
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Micorsoft .NET framework</param>
        private void chkShowBorder_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating())
            {
                app.SetBoxOutlineShow(GetNodeToChange(), chkShowBorder.Checked, ArgumentForSetStyle());
            }
        }

        /// <summary>
        /// Raised when the box is shown
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Microsoft .NET framework</param>
        private void chkShowInside_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating())
            {
                app.SetBoxFillShow(GetNodeToChange(), chkShowInside.Checked, ArgumentForSetStyle());
            }
        }

        /// <summary>
        /// Raised when the apply to all item is clicked, applies the settings of the form to the root of the current abstraction and all its children
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Micorsoft .NET framework</param>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            if (app.CurrentAbstraction != null)
            {
                SetStyle(app.CurrentAbstraction.MyRoot, true);
            }
        }

        /// <summary>
        /// Converts settings in the form to BoxStyle, EdgeStyle, and FillStyle, in order to set CurrentAbstractions and its children to these properties
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Micorsoft .NET framework</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            SetStyle(app.CurrentAbstraction, true);
        }

        /// <summary>
        /// Raised when the OK button is clicked, applies the settings the the currentAbstraction
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited from Microsoft's .NET framework</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SetStyle(GetNodeToChange(), ArgumentForSetStyle());
        }

        /// <summary>
        /// Converts settings in the form to BoxStyle, EdgeStyle, and FillStyle, in order to set node to these properties
        /// </summary>
        /// <param name="node">The node to set the settings to and it's children</param>
        /// <param name="applyToChildren">whether to apply these settings to all the children of the node as well</param>
        private void SetStyle(INode node, bool applyToChildren)
        {
            if (app.CurrentAbstraction != null)
            {
                app.StartBlock();
                app.SetBoxStyle(node, (IBoxStyle)GetBoxStyle(), applyToChildren);
                app.SetFillStyle(node, (IFillStyle)GetFillStyle(), applyToChildren);
                app.SetEdgeStyle(node, (IEdgeStyle)GetEdgeStyle(), applyToChildren);
                app.EndBlock();
            }
        }

        /// <summary>
        /// Raised when the undo button is clicked, undoes the previous change and refreshes the views
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited properties from Microsoft .NET framework</param>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            // can't do an undo if no undo information has been saved up
            if (app.CanUndo())
            {
                app.Undo();
                app.OnRefreshAll(true);
            }
        }

        /// <summary>
        /// Raised when the Cancel button is clicked, hides the form
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Inherited from Microsoft's .NET framework</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Assumes that the sender is one of the buttons in the buttonArray argument, setting the sender's checked property to true and the others to false
        /// </summary>
        /// <param name="sender">The button that will have checked set to true</param>
        /// <param name="buttonArray">All of the buttons in this type of button reference</param>
        private static void SetRadioButton(object sender, ButtonX[] buttonArray)
        {
            foreach (ButtonX radioButton in buttonArray)
            {
                radioButton.Checked = radioButton == sender;
            }
        }

        #region designer code

        #region dispose code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region initialize component code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomStyles));
            this.lblStart = new DevComponents.DotNetBar.LabelX();
            this.lblEnd = new DevComponents.DotNetBar.LabelX();
            this.cmbEnd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbEnd_nav_HdDot = new DevComponents.Editors.ComboItem();
            this.cmbEnd_nav_HdArrow = new DevComponents.Editors.ComboItem();
            this.cmbStart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbStart_nav_TlNone = new DevComponents.Editors.ComboItem();
            this.cmbStart_nav_TlBurst = new DevComponents.Editors.ComboItem();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnExpandAll = new DevComponents.DotNetBar.ButtonItem();
            this.btnptApply = new DevComponents.DotNetBar.ButtonItem();
            this.grpConnectors = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnCurved = new DevComponents.DotNetBar.ButtonX();
            this.btnSearchStraight = new DevComponents.DotNetBar.ButtonX();
            this.btnEndStraight = new DevComponents.DotNetBar.ButtonX();
            this.grpEdges = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grpOutline = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSpread = new DevComponents.DotNetBar.ButtonX();
            this.btnEndPoints = new DevComponents.DotNetBar.ButtonX();
            this.btnColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.cmbWidth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.grpItemInside = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkShowBorder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnBase = new DevComponents.DotNetBar.ButtonX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.btnInsideColor = new DevComponents.DotNetBar.ColorPickerButton();
            this.chkShowInside = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpItemBorder = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grpFill = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnUndo = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grpConnectors.SuspendLayout();
            this.grpEdges.SuspendLayout();
            this.grpOutline.SuspendLayout();
            this.grpItemInside.SuspendLayout();
            this.grpItemBorder.SuspendLayout();
            this.grpFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStart
            // 
            this.lblStart.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            // 
            // lblEnd
            // 
            this.lblEnd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblEnd, "lblEnd");
            this.lblEnd.Name = "lblEnd";
            // 
            // cmbEnd
            // 
            this.cmbEnd.DisplayMember = "Text";
            this.cmbEnd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnd.FormattingEnabled = true;
            this.cmbEnd.Items.AddRange(new object[] {
            this.cmbEnd_nav_HdDot,
            this.cmbEnd_nav_HdArrow});
            resources.ApplyResources(this.cmbEnd, "cmbEnd");
            this.cmbEnd.Name = "cmbEnd";
            this.cmbEnd.SelectedIndexChanged += new System.EventHandler(this.cmbEnd_SelectedIndexChanged);
            // 
            // cmbEnd_nav_HdDot
            // 
            resources.ApplyResources(this.cmbEnd_nav_HdDot, "cmbEnd_nav_HdDot");
            // 
            // cmbEnd_nav_HdArrow
            // 
            resources.ApplyResources(this.cmbEnd_nav_HdArrow, "cmbEnd_nav_HdArrow");
            // 
            // cmbStart
            // 
            this.cmbStart.DisplayMember = "Text";
            this.cmbStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStart.FormattingEnabled = true;
            this.cmbStart.Items.AddRange(new object[] {
            this.cmbStart_nav_TlNone,
            this.cmbStart_nav_TlBurst});
            resources.ApplyResources(this.cmbStart, "cmbStart");
            this.cmbStart.Name = "cmbStart";
            this.cmbStart.SelectedIndexChanged += new System.EventHandler((object a, System.EventArgs b) =>
            {
                if (isUpdating())
                {
                    app.SetEdgeStyleHead(GetNodeToChange(), (EdgePointer)cmbStart.SelectedIndex, ArgumentForSetStyle());
                }
            });
            // 
            // cmbStart_nav_TlNone
            // 
            resources.ApplyResources(this.cmbStart_nav_TlNone, "cmbStart_nav_TlOrigPos");
            // 
            // cmbStart_nav_TlBurst
            // 
            resources.ApplyResources(this.cmbStart_nav_TlBurst, "cmbStart_nav_TlBurst");
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOk, "btnCancel");
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Name = "btnCancel";
            this.btnOk.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnExpandAll,
            this.btnptApply});
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.GlobalItem = false;
            this.btnExpandAll.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnExpandAll.ImagePaddingHorizontal = 8;
            this.btnExpandAll.Name = "btnExpandAll";
            resources.ApplyResources(this.btnExpandAll, "btnExpandAll");
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnptApply
            // 
            this.btnptApply.GlobalItem = false;
            this.btnptApply.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnptApply.ImagePaddingHorizontal = 8;
            this.btnptApply.Name = "btnptApply";
            resources.ApplyResources(this.btnptApply, "btnptApply");
            this.btnptApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // grpConnectors
            // 
            this.grpConnectors.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpConnectors.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpConnectors.Controls.Add(this.btnCurved);
            this.grpConnectors.Controls.Add(this.btnSearchStraight);
            this.grpConnectors.Controls.Add(this.btnEndStraight);
            resources.ApplyResources(this.grpConnectors, "grpConnectors");
            this.grpConnectors.Name = "grpConnectors";
            // 
            // 
            // 
            this.grpConnectors.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpConnectors.Style.BackColorGradientAngle = 90;
            this.grpConnectors.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpConnectors.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpConnectors.Style.BorderBottomWidth = 1;
            this.grpConnectors.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpConnectors.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpConnectors.Style.BorderLeftWidth = 1;
            this.grpConnectors.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpConnectors.Style.BorderRightWidth = 1;
            this.grpConnectors.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpConnectors.Style.BorderTopWidth = 1;
            this.grpConnectors.Style.CornerDiameter = 4;
            this.grpConnectors.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpConnectors.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpConnectors.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpConnectors.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // btnCurved
            // 
            this.btnCurved.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCurved.BackColor = System.Drawing.Color.Transparent;
            this.btnCurved.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            resources.ApplyResources(this.btnCurved, "btnCurved");
            this.btnCurved.Image = ((System.Drawing.Image)(resources.GetObject("btnCurved.Image")));
            this.btnCurved.ImageFixedSize = new System.Drawing.Size(40, 30);
            this.btnCurved.Name = "btnCurved";
            this.btnCurved.Click += new System.EventHandler(this.buttonLayout_CheckedChanged);
            // 
            // btnSearchStraight
            // 
            this.btnSearchStraight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearchStraight.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchStraight.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            resources.ApplyResources(this.btnSearchStraight, "btnSearchStraight");
            this.btnSearchStraight.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchStraight.Image")));
            this.btnSearchStraight.ImageFixedSize = new System.Drawing.Size(40, 30);
            this.btnSearchStraight.Name = "btnSearchStraight";
            this.btnSearchStraight.Click += new System.EventHandler(this.buttonLayout_CheckedChanged);
            // 
            // btnEndStraight
            // 
            this.btnEndStraight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEndStraight.BackColor = System.Drawing.Color.Transparent;
            this.btnEndStraight.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            resources.ApplyResources(this.btnEndStraight, "btnEndStraight");
            this.btnEndStraight.Image = ((System.Drawing.Image)(resources.GetObject("btnEndStraight.Image")));
            this.btnEndStraight.ImageFixedSize = new System.Drawing.Size(40, 30);
            this.btnEndStraight.Name = "btnEndStraight";
            this.btnEndStraight.Click += new System.EventHandler(this.buttonLayout_CheckedChanged);
            // 
            // grpEdges
            // 
            this.grpEdges.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpEdges.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpEdges.Controls.Add(this.lblStart);
            this.grpEdges.Controls.Add(this.lblEnd);
            this.grpEdges.Controls.Add(this.cmbStart);
            this.grpEdges.Controls.Add(this.cmbEnd);
            resources.ApplyResources(this.grpEdges, "grpEdges");
            this.grpEdges.Name = "grpEdges";
            // 
            // 
            // 
            this.grpEdges.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpEdges.Style.BackColorGradientAngle = 90;
            this.grpEdges.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpEdges.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEdges.Style.BorderBottomWidth = 1;
            this.grpEdges.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpEdges.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEdges.Style.BorderLeftWidth = 1;
            this.grpEdges.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEdges.Style.BorderRightWidth = 1;
            this.grpEdges.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpEdges.Style.BorderTopWidth = 1;
            this.grpEdges.Style.CornerDiameter = 4;
            this.grpEdges.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpEdges.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpEdges.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpEdges.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // grpOutline
            // 
            this.grpOutline.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOutline.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOutline.Controls.Add(this.btnSpread);
            this.grpOutline.Controls.Add(this.btnEndPoints);
            resources.ApplyResources(this.grpOutline, "grpOutline");
            this.grpOutline.Name = "grpOutline";
            // 
            // 
            // 
            this.grpOutline.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpOutline.Style.BackColorGradientAngle = 90;
            this.grpOutline.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpOutline.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutline.Style.BorderBottomWidth = 1;
            this.grpOutline.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpOutline.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutline.Style.BorderLeftWidth = 1;
            this.grpOutline.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutline.Style.BorderRightWidth = 1;
            this.grpOutline.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutline.Style.BorderTopWidth = 1;
            this.grpOutline.Style.CornerDiameter = 4;
            this.grpOutline.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpOutline.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpOutline.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpOutline.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // btnSpread
            // 
            this.btnSpread.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnSpread.BackColor = System.Drawing.Color.Transparent;
            this.btnSpread.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            resources.ApplyResources(this.btnSpread, "btnunfilled");
            this.btnSpread.Image = ((System.Drawing.Image)(resources.GetObject("btnunfilled.Image")));
            this.btnSpread.ImageFixedSize = new System.Drawing.Size(50, 30);
            this.btnSpread.Name = "btnunfilled";
            this.btnSpread.Click += new System.EventHandler(this.btnSpread_CheckedChanged);
            // 
            // btnEndPoints
            // 
            this.btnEndPoints.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnEndPoints.BackColor = System.Drawing.Color.Transparent;
            this.btnEndPoints.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            // Its own key: Mono's resources ignore case, and "btnUnfilled" is btnSpread's "btnunfilled", which would place both buttons alike.
            resources.ApplyResources(this.btnEndPoints, "btnEndPoints");
            this.btnEndPoints.Image = ((System.Drawing.Image)(resources.GetObject("btnEndPoints.Image")));
            this.btnEndPoints.ImageFixedSize = new System.Drawing.Size(50, 30);
            this.btnEndPoints.Name = "btnUnfilled";
            this.btnEndPoints.Click += new System.EventHandler(this.btnSpread_CheckedChanged);
            // 
            // btnColor
            // 
            this.btnColor.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.btnColor.AutoExpandOnClick = true;
            this.btnColor.BackColor = System.Drawing.Color.Transparent;
            this.btnColor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnColor.Image = ((System.Drawing.Image)(resources.GetObject("btnColor.Image")));
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.Name = "btnColor";
            this.btnColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.btnColor.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnColor.SelectedColorChanged += new System.EventHandler((object a, System.EventArgs b) =>
            {
                if (isUpdating())
                {
                    app.StartBlock();
                    INode tempNode = GetNodeToChange();
                    app.SetBoxOutlineColor(tempNode, btnColor.SelectedColor, ArgumentForSetStyle());
                    app.SetBoxOutlineShow(tempNode, true, ArgumentForSetStyle());
                    app.EndBlock();
                }
            });
            // 
            // cmbWidth
            // 
            this.cmbWidth.DisplayMember = "Text";
            this.cmbWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWidth.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWidth, "cmbWidth");
            this.cmbWidth.Name = "cmbWidth";
            this.cmbWidth.SelectedIndexChanged += new System.EventHandler((object a, System.EventArgs b) =>
            {
                if (isUpdating())
                {
                    app.SetBoxOutlineWidth(GetNodeToChange(), (float)cmbWidth.SelectedIndex + 1, ArgumentForSetStyle());
                }
            });
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // grpItemInside
            // 
            this.grpItemInside.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpItemInside.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpItemInside.Controls.Add(this.chkShowBorder);
            this.grpItemInside.Controls.Add(this.labelX2);
            this.grpItemInside.Controls.Add(this.cmbWidth);
            this.grpItemInside.Controls.Add(this.btnColor);
            resources.ApplyResources(this.grpItemInside, "grpItemInside");
            this.grpItemInside.Name = "grpItemInside";
            // 
            // 
            // 
            this.grpItemInside.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpItemInside.Style.BackColorGradientAngle = 90;
            this.grpItemInside.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpItemInside.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemInside.Style.BorderBottomWidth = 1;
            this.grpItemInside.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpItemInside.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemInside.Style.BorderLeftWidth = 1;
            this.grpItemInside.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemInside.Style.BorderRightWidth = 1;
            this.grpItemInside.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemInside.Style.BorderTopWidth = 1;
            this.grpItemInside.Style.CornerDiameter = 4;
            this.grpItemInside.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpItemInside.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpItemInside.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpItemInside.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // chkShowBorder
            // 
            this.chkShowBorder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkShowBorder, "chkShowBorder");
            this.chkShowBorder.Name = "chkShowBorder";
            this.chkShowBorder.CheckedChanged += new System.EventHandler(this.chkShowBorder_CheckedChanged);
            // 
            // btnBase
            // 
            this.btnBase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBase.BackColor = System.Drawing.Color.Transparent;
            this.btnBase.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            resources.ApplyResources(this.btnBase, "btnBase");
            this.btnBase.Image = ((System.Drawing.Image)(resources.GetObject("btnBase.Image")));
            this.btnBase.ImageFixedSize = new System.Drawing.Size(45, 35);
            this.btnBase.Name = "btnBase";
            this.btnBase.Click += new System.EventHandler(this.buttonType_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageFixedSize = new System.Drawing.Size(45, 35);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.buttonType_CheckedChanged);
            // 
            // btnInsideColor
            // 
            this.btnInsideColor.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.btnInsideColor.AutoExpandOnClick = true;
            this.btnInsideColor.BackColor = System.Drawing.Color.Transparent;
            this.btnInsideColor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnInsideColor.Image = ((System.Drawing.Image)(resources.GetObject("btnInsideColor.Image")));
            resources.ApplyResources(this.btnInsideColor, "btnInsideColor");
            this.btnInsideColor.Name = "btnInsideColor";
            this.btnInsideColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.btnInsideColor.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnInsideColor.SelectedColorChanged += new System.EventHandler((object a, System.EventArgs b) =>
            {
                if (isUpdating())
                {
                    INode tempNode = GetNodeToChange();
                    app.SetBoxFillColor(tempNode, btnInsideColor.SelectedColor, ArgumentForSetStyle());
                    app.SetBoxFillShow(tempNode, true, ArgumentForSetStyle());
                }
            });
            // 
            // chkShowInside
            // 
            this.chkShowInside.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkShowInside, "chkShowInside");
            this.chkShowInside.Name = "chkShowInside";
            this.chkShowInside.CheckedChanged += new System.EventHandler(this.chkShowInside_CheckedChanged);
            // 
            // grpItemBorder
            // 
            this.grpItemBorder.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpItemBorder.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpItemBorder.Controls.Add(this.btnSearch);
            this.grpItemBorder.Controls.Add(this.btnBase);
            resources.ApplyResources(this.grpItemBorder, "grpItemBorder");
            this.grpItemBorder.Name = "grpItemBorder";
            // 
            // 
            // 
            this.grpItemBorder.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpItemBorder.Style.BackColorGradientAngle = 90;
            this.grpItemBorder.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpItemBorder.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemBorder.Style.BorderBottomWidth = 1;
            this.grpItemBorder.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpItemBorder.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemBorder.Style.BorderLeftWidth = 1;
            this.grpItemBorder.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemBorder.Style.BorderRightWidth = 1;
            this.grpItemBorder.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpItemBorder.Style.BorderTopWidth = 1;
            this.grpItemBorder.Style.CornerDiameter = 4;
            this.grpItemBorder.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpItemBorder.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpItemBorder.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpItemBorder.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // grpFill
            // 
            this.grpFill.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpFill.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpFill.Controls.Add(this.chkShowInside);
            this.grpFill.Controls.Add(this.btnInsideColor);
            resources.ApplyResources(this.grpFill, "grpFill");
            this.grpFill.Name = "grpFill";
            // 
            // 
            // 
            this.grpFill.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpFill.Style.BackColorGradientAngle = 90;
            this.grpFill.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpFill.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFill.Style.BorderBottomWidth = 1;
            this.grpFill.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpFill.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFill.Style.BorderLeftWidth = 1;
            this.grpFill.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFill.Style.BorderRightWidth = 1;
            this.grpFill.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFill.Style.BorderTopWidth = 1;
            this.grpFill.Style.CornerDiameter = 4;
            this.grpFill.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpFill.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpFill.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpFill.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // btnUndo
            // 
            this.btnUndo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUndo, "grpType_nav_OK");
            this.btnUndo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUndo.Name = "grpType_nav_OK";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCancel, "grpType_nav_another");
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "grpType_nav_another";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CustomStyles
            // 
            resources.ApplyResources(this, "this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpEdges);
            this.Controls.Add(this.grpItemBorder);
            this.Controls.Add(this.grpItemInside);
            this.Controls.Add(this.grpOutline);
            this.Controls.Add(this.grpConnectors);
            this.Controls.Add(this.grpFill);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomStyles";
            this.ShowInTaskbar = false;
            this.grpConnectors.ResumeLayout(false);
            this.grpEdges.ResumeLayout(false);
            this.grpOutline.ResumeLayout(false);
            this.grpItemInside.ResumeLayout(false);
            this.grpItemBorder.ResumeLayout(false);
            this.grpFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #region toolTip and button
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblStart;
        private DevComponents.DotNetBar.LabelX lblEnd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEnd;
        private DevComponents.Editors.ComboItem cmbEnd_nav_HdDot;
        private DevComponents.Editors.ComboItem cmbEnd_nav_HdArrow;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbStart;
        private DevComponents.Editors.ComboItem cmbStart_nav_TlNone;
        private DevComponents.Editors.ComboItem cmbStart_nav_TlBurst;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel grpConnectors;
        private DevComponents.DotNetBar.Controls.GroupPanel grpEdges;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOutline;
        private DevComponents.DotNetBar.ColorPickerButton btnColor;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWidth;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnCurved;
        private DevComponents.DotNetBar.ButtonX btnSearchStraight;
        private DevComponents.DotNetBar.ButtonX btnEndStraight;
        private DevComponents.DotNetBar.Controls.GroupPanel grpItemInside;
        private DevComponents.DotNetBar.Controls.GroupPanel grpItemBorder;
        private DevComponents.DotNetBar.ButtonX btnBase;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.ColorPickerButton btnInsideColor;
        private DevComponents.DotNetBar.ButtonX btnSpread;
        private DevComponents.DotNetBar.ButtonX btnEndPoints;

        #endregion
        #region group panels and check boxes


        private DevComponents.DotNetBar.Controls.GroupPanel grpFill;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkShowBorder;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkShowInside;
        #endregion
        #region form buttons
        private DevComponents.DotNetBar.ButtonItem btnExpandAll;
        private DevComponents.DotNetBar.ButtonItem btnptApply;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnUndo;
        #endregion
        #endregion
    }
}
