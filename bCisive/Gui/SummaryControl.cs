/*
 * A user control that shows a summary page in an embedded browser above a toolbar with an
 * include-analysis checkbox, a refresh button and a copy-all button. The toolbar controls are
 * public and have no handlers here, so the owning panel binds them to actions. ShowSummary only
 * tells the browser where to navigate.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.Drawing;
using Ixrorio.Fern;

namespace Ixrorio.bCisive.Gui
{
    /// <summary>
    /// Wraps a WebBrowser and a toolbar whose controls are bound elsewhere. InitializeComponent
    /// nests the browser in P_Main and the toolbar in FLP_Refresh, holding the checkbox group, then
    /// refresh, then copy-all. Both sit inside ControlContainer, the control's single child.
    /// ShowSummary later hands a url straight to WB_Summary.
    /// </summary>
    public class SummaryControl : System.Windows.Forms.UserControl
    {

        #region Class Vars

        private IContainer components;
        public DevComponents.DotNetBar.ButtonX B_CopyAll;
        private Panel P_Main;
        /// <summary>
        /// Public, so callers can reach the browser directly as well as through ShowSummary.
        /// </summary>
        public WebBrowser WB_Summary;
        private PanelEx ControlContainer;
        private FlowLayoutPanel FLP_Refresh;
        /// <summary>
        /// Holds only CB_Analysis, and sits first inside FLP_Refresh ahead of the two buttons.
        /// </summary>
        private FlowLayoutPanel FLP_Checkbox;
        /// <summary>
        /// Starts checked, as set in InitializeComponent.
        /// </summary>
        public System.Windows.Forms.CheckBox CB_Analysis;
        /// <summary>
        /// Public so the owning panel can bind it to an action; no handler is attached here.
        /// </summary>
        public DevComponents.DotNetBar.ButtonX B_Refresh;

        #endregion

        public SummaryControl()
        {
       
            // Creates every child control, including WB_Summary, which ShowSummary navigates.
            InitializeComponent();
        }

        #region Web Browser Methods/Events

        public void ShowSummary(string url)
        {
            // WebBrowser navigation is asynchronous, so the page may still be loading when this
            // returns.
            WB_Summary.Navigate(url);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryControl));
            this.CB_Analysis = new System.Windows.Forms.CheckBox();
            this.B_CopyAll = new DevComponents.DotNetBar.ButtonX();
            this.P_Main = new System.Windows.Forms.Panel();
            this.WB_Summary = new System.Windows.Forms.WebBrowser();
            this.ControlContainer = new DevComponents.DotNetBar.PanelEx();
            this.FLP_Refresh = new System.Windows.Forms.FlowLayoutPanel();
            this.FLP_Checkbox = new System.Windows.Forms.FlowLayoutPanel();
            this.B_Refresh = new DevComponents.DotNetBar.ButtonX();
            this.P_Main.SuspendLayout();
            this.ControlContainer.SuspendLayout();
            this.FLP_Refresh.SuspendLayout();
            this.FLP_Checkbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_Analysis
            // 
            resources.ApplyResources(this.CB_Analysis, "CB_Analysis");
            this.CB_Analysis.Checked = true;
            this.CB_Analysis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_Analysis.Name = "CB_Analysis";
            this.CB_Analysis.UseVisualStyleBackColor = true;
            // 
            // B_CopyAll
            // 
            this.B_CopyAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.B_CopyAll, "B_CopyAll");
            this.B_CopyAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(204)))), ((int)(((byte)(185)))));
            this.B_CopyAll.Name = "B_CopyAll";
            this.B_CopyAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            // 
            // P_Main
            // 
            this.P_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.P_Main.Controls.Add(this.WB_Summary);
            resources.ApplyResources(this.P_Main, "P_Main");
            this.P_Main.Name = "P_Main";
            // 
            // WB_Summary
            // 
            resources.ApplyResources(this.WB_Summary, "WB_Summary");
            this.WB_Summary.MinimumSize = new System.Drawing.Size(20, 20);
            this.WB_Summary.Name = "WB_Summary";
            // 
            // ControlContainer
            // 
            this.ControlContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.ControlContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ControlContainer.Controls.Add(this.P_Main);
            this.ControlContainer.Controls.Add(this.FLP_Refresh);
            resources.ApplyResources(this.ControlContainer, "ControlContainer");
            this.ControlContainer.Name = "ControlContainer";
            this.ControlContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.ControlContainer.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(204)))), ((int)(((byte)(185)))));
            this.ControlContainer.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(204)))), ((int)(((byte)(185)))));
            this.ControlContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.ControlContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.ControlContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.ControlContainer.Style.GradientAngle = 90;
            // 
            // FLP_Refresh
            // 
            this.FLP_Refresh.BackColor = System.Drawing.Color.Gainsboro;
            this.FLP_Refresh.Controls.Add(this.FLP_Checkbox);
            this.FLP_Refresh.Controls.Add(this.B_Refresh);
            this.FLP_Refresh.Controls.Add(this.B_CopyAll);
            resources.ApplyResources(this.FLP_Refresh, "FLP_Refresh");
            this.FLP_Refresh.Name = "FLP_Refresh";
            // 
            // FLP_Checkbox
            // 
            this.FLP_Checkbox.Controls.Add(this.CB_Analysis);
            resources.ApplyResources(this.FLP_Checkbox, "FLP_Checkbox");
            this.FLP_Checkbox.Name = "FLP_Checkbox";
            // 
            // B_Refresh
            // 
            this.B_Refresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.B_Refresh, "B_Refresh");
            this.B_Refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(204)))), ((int)(((byte)(185)))));
            this.B_Refresh.Name = "B_Refresh";
            this.B_Refresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            // 
            // SummaryControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ControlContainer);
            this.Name = "SC_Summary";
            this.P_Main.ResumeLayout(false);
            this.ControlContainer.ResumeLayout(false);
            this.ControlContainer.PerformLayout();
            this.FLP_Refresh.ResumeLayout(false);
            this.FLP_Refresh.PerformLayout();
            this.FLP_Checkbox.ResumeLayout(false);
            this.FLP_Checkbox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
