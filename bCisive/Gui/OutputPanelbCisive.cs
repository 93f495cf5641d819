/*
 * Extends the base output panel with three tabs: a decision summary shown in a browser, a
 * rich-text editor for the notes of the selected node, and a slide view. The constructor only
 * builds the controls. Init must run afterwards to reorder the tabs, wire the note editor and bind
 * the summary buttons to actions. Notes flow both ways: RefreshNodeNotes loads the notes of
 * App.CurrentAbstraction into the editor with the change handler detached, and each user edit is
 * written back through App.SetNodeNotes. ShowSummary and ShowNoteEditor switch tabs when a caller
 * asks.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Ixrorio.GUI.Components;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Actions;
using Ixrorio.AppAndViews;

namespace Ixrorio.bCisive.Gui
{
    public class OutputPanelbCisive : Ixrorio.GUI.Forms.OutputPanelBase
    {

        #region OutputPanel Objects

        private IContainer components;
        private RibbonPanel RP_Outcome;
        private RibbonPanel RP_NoteEditor;
        /// <summary>
        /// Summary browser and its buttons. It sits in RP_NoteEditor, which is the panel shown by
        /// the RTI_ExecSummary tab.
        /// </summary>
        private SummaryControl SC_Summary;
        private Panel P_MarginLine;
        /// <summary>
        /// Notes editor. It sits inside P_MarginLine on RP_Outcome, which is the panel shown by the
        /// RTI_NodeNotes tab.
        /// </summary>
        private RTBWithMargin.RTBWithMargin RTB_Editor;
        protected RibbonTabItem RTI_ExecSummary;
        protected RibbonTabItem RTI_NodeNotes;
        private RibbonPanel RP_PowerPoint;
        private RibbonTabItem RTI_PowerPoint;
        /// <summary>
        /// Public so callers can reach the slide view; Init gives its controller the application's
        /// presentation.
        /// </summary>
        public Ixrorio.PowerPoint.View.PowerPointControl PowerPointControl;

        #endregion

        /// <summary>
        /// Only builds controls; nothing that needs App or Actions happens until Init.
        /// </summary>
        public OutputPanelbCisive()
        {
        
            ConstructOutputPanelbCisive();
        }

        /// <summary>
        /// Hides the base property with a typed view. The "as" cast yields null if the base manager
        /// is another type, and Init would then throw a NullReferenceException at its first
        /// SetAction.
        /// </summary>
        protected new ActionManagerbCisive Actions
        {
            get { return base.Actions as ActionManagerbCisive; }
        }

        /// <summary>
        /// Called once after construction. base.Init runs first, so whatever it prepares is in
        /// place before this panel adds its own wiring.
        /// </summary>
        public override void Init(Ixrorio.GUI.FormMainRibbon gui)
        {
            base.Init(gui);

            //reorder the tabs
            RC_OutputMain.Items.Remove(RTI_ExecSummary);
            // Remove followed by Insert moves the tab instead of duplicating it. The designer
            // appended it after the base tabs, and index 1 makes it the second tab.
            RC_OutputMain.Items.Insert(1, RTI_ExecSummary);
          
            RC_OutputMain.Items.Remove(RTI_PowerPoint);
            // Index 3 is counted on the list as it stands after the summary tab has moved, so
            // swapping these two moves would place the slide tab elsewhere. Insert throws if fewer
            // than three items remain after the Remove.
            RC_OutputMain.Items.Insert(3, RTI_PowerPoint);

            //hide scratchpad for readers
            if (EditionManager.IsReader)
                RTI_Scratchpad.Visible = false;

            this.RTB_Editor.Font = FactoryFonts.GetFont(Fonts.SerifDecision, 10.1F);
            // The handler is attached here, and RefreshNodeNotes removes and re-adds it. That
            // keeps a single subscription only if Init has already run; a RefreshNodeNotes call
            // before Init would leave the handler attached twice after this line.
            this.RTB_Editor.Control.TextChanged += RTB_Editor_TextChanged;

            // Opening the notes tab focuses the editor and moves the caret toward the end, so
            // typing continues after the existing notes.
            RTI_NodeNotes.Click += (a, b) =>
                                       {
                                           RTB_Editor.Focus();
                                           RTB_Editor.Control.SelectionStart = RTB_Editor.RTF.Length;
                                       };

            // Each control is bound to an action of ActionManagerbCisive. Refresh, copy-all and
            // include-analysis behaviour runs in those actions, not in this panel.
            Actions.UIActionList.SetAction(SC_Summary.B_Refresh, Actions.DecisionSummaryRefresh);
            Actions.UIActionList.SetAction(SC_Summary.B_CopyAll, Actions.DecisionSummaryCopyAll);
            Actions.UIActionList.SetAction(SC_Summary.CB_Analysis, Actions.DecisionSummaryIncludeAnalysis);


            // The presentation reference is taken once here; nothing in this panel assigns it
            // again.
            PowerPointControl.Controller.Presentation = Gui.App.PowerPoint.Presentation;
        }

        /// <summary>
        /// Selects the summary tab, then passes the url unchanged to the summary browser.
        /// </summary>
        public void ShowSummary(string url)
        {
            RC_OutputMain.SelectedRibbonTabItem = RTI_ExecSummary;
            SC_Summary.ShowSummary(url);
        }

        /// <summary>
        /// Switches to the notes tab and focuses the editor. It does not reload the notes;
        /// RefreshNodeNotes does that.
        /// </summary>
        public void ShowNoteEditor()
        {
            RC_OutputMain.SelectedRibbonTabItem = RTI_NodeNotes;
            RTB_Editor.Focus();
        }

        /// <summary>
        /// Runs on every change to the editor text, so each keystroke stores the whole RTF in the
        /// model. With no node selected it does nothing; the editor is then disabled and shows a
        /// placeholder.
        /// </summary>
        private void RTB_Editor_TextChanged(object sender, EventArgs e)
        {

            //If a node is selected, update the model with 
            //the note.
            if (App.CurrentAbstraction != null)
            {
                // Stores the RTF markup, not the plain text.
                App.SetNodeNotes(App.CurrentAbstraction, RTB_Editor.RTF);
            }
        }

        /// <summary>
        /// Syncs the editor with the current selection. The editor is enabled only when a node is
        /// selected and the edition is not a reader edition. TextChanged is detached while the text
        /// is replaced, so loading a node's notes is not written back into the model and the
        /// placeholder is never stored in a node.
        /// </summary>
        public void RefreshNodeNotes()
        {
            RTB_Editor.Enabled = App.CurrentAbstraction != null && !EditionManager.IsReader;
            RTB_Editor.Control.TextChanged -= RTB_Editor_TextChanged;

            Ixrorio.SimpleModel.Interfaces.INode node = App.CurrentAbstraction;
            if (node == null)
            {
                // With no selection the editor shows a placeholder and stays disabled.
                RTB_Editor.RTF = SimpleModelConstants.NOTES_NO_SELECTION_TEXT;
            }
            else if (RTB_Editor.RTF != node.Notes)
            {
                // Reached only when the editor's RTF differs from node.Notes. A refresh that finds
                // them equal leaves the text, caret and selection as they are.
                RTB_Editor.RTF = node.Notes;
                RTB_Editor.Control.SelectionLength = 0;
                // After a load the caret sits at the end of the plain text, with nothing selected.
                RTB_Editor.Control.SelectionStart = RTB_Editor.Text.Length;
            }

            // Reattached last, so user edits are saved again only after all the programmatic
            // changes above are done.
            RTB_Editor.Control.TextChanged += RTB_Editor_TextChanged;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
        
            // components is disposed only on an explicit Dispose call (disposing true) and only
            // when it exists.
            if( disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void ConstructOutputPanelbCisive()
        {
            // Called from the constructor, after the base constructor has created RC_OutputMain,
            // the explore, outline and scratchpad panels and the tooltip component that this
            // method also configures. It adds this panel's three tabs and applies localized
            // resources to both the new controls and the base ones.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputPanelbCisive));
            this.RP_Outcome = new DevComponents.DotNetBar.RibbonPanel();
            this.P_MarginLine = new System.Windows.Forms.Panel();
            this.RTB_Editor = new RTBWithMargin.RTBWithMargin();
            this.RP_NoteEditor = new DevComponents.DotNetBar.RibbonPanel();
            this.SC_Summary = new SummaryControl();
            this.RTI_ExecSummary = new DevComponents.DotNetBar.RibbonTabItem();
            this.RTI_NodeNotes = new DevComponents.DotNetBar.RibbonTabItem();
            this.RTI_PowerPoint = new DevComponents.DotNetBar.RibbonTabItem();
            this.RP_PowerPoint = new DevComponents.DotNetBar.RibbonPanel();
            this.PowerPointControl = new Ixrorio.PowerPoint.View.PowerPointControl();
            // Layout is suspended on every container touched below, and each one is resumed at the
            // end of this method.
            this.RC_OutputMain.SuspendLayout();
            this.RP_Explore.SuspendLayout();
            this.RP_Outline.SuspendLayout();
            this.RP_Scratchpad.SuspendLayout();
            this.P_Scratchpad.SuspendLayout();
            this.PX_Scratchpad.SuspendLayout();
            this.RP_Outcome.SuspendLayout();
            this.P_MarginLine.SuspendLayout();
            this.RP_NoteEditor.SuspendLayout();
            this.RP_PowerPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // RC_OutputMain
            // 
            this.RC_OutputMain.Controls.Add(this.RP_PowerPoint);
            this.RC_OutputMain.Controls.Add(this.RP_NoteEditor);
            this.RC_OutputMain.Controls.Add(this.RP_Outcome);
            // The new tabs are appended after the base tabs in this order; Init later moves the
            // summary and slide tabs.
            this.RC_OutputMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.RTI_PowerPoint,
            this.RTI_ExecSummary,
            this.RTI_NodeNotes});
            resources.ApplyResources(this.RC_OutputMain, "RC_OutputMain");
            // Each call moves one panel to child index 0, so the last call wins. The final order
            // is RP_Explore, RP_PowerPoint, RP_NoteEditor, RP_Scratchpad, RP_Outline, RP_Outcome,
            // with RP_Explore at the front of the z-order.
            this.RC_OutputMain.Controls.SetChildIndex(this.RP_Outcome, 0);
            this.RC_OutputMain.Controls.SetChildIndex(this.RP_Outline, 0);
            this.RC_OutputMain.Controls.SetChildIndex(this.RP_Scratchpad, 0);
            this.RC_OutputMain.Controls.SetChildIndex(this.RP_NoteEditor, 0);
            this.RC_OutputMain.Controls.SetChildIndex(this.RP_PowerPoint, 0);
            this.RC_OutputMain.Controls.SetChildIndex(this.RP_Explore, 0);
            // 
            // RP_Explore
            // 
            resources.ApplyResources(this.RP_Explore, "RP_Explore");
            // 
            // Browser
            // 
            resources.ApplyResources(this.Browser, "Browser");
            // 
            // RP_Outline
            // 
            resources.ApplyResources(this.RP_Outline, "RP_Outline");
            // 
            // TextViewControl
            // 
            resources.ApplyResources(this.TextViewControl, "TextViewControl");
            // 
            // RP_Scratchpad
            // 
            resources.ApplyResources(this.RP_Scratchpad, "RP_Scratchpad");
            // 
            // P_Scratchpad
            // 
            resources.ApplyResources(this.P_Scratchpad, "P_Scratchpad");
            // 
            // RTB_Scratchpad
            // 
            resources.ApplyResources(this.RTB_Scratchpad, "RTB_Scratchpad");
            // The scratchpad's starting text comes from the resource file as RTF.
            this.RTB_Scratchpad.RTF = resources.GetString("RTB_Scratchpad.RTF");
            // 
            // PX_Scratchpad
            // 
            // 
            // PX_Scratchpad.Style
            // 
            this.PX_Scratchpad.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PX_Scratchpad.Style.BackColor1.Color = System.Drawing.Color.Gainsboro;
            this.PX_Scratchpad.Style.BackColor2.Color = System.Drawing.Color.Gray;
            this.PX_Scratchpad.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PX_Scratchpad.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Border;
            this.PX_Scratchpad.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PX_Scratchpad.Style.GradientAngle = 90;
            // 
            // BX_Clear
            // 
            resources.ApplyResources(this.BX_Clear, "BX_Clear");
            // 
            // BX_Reset
            // 
            resources.ApplyResources(this.BX_Reset, "BX_Reset");
            // 
            // TabPanel_SuperTooltip
            // 
            this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_Explore, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_Explore.DefaultToolTip"), resources.GetString("RTI_Explore.FixedTooltip"), resources.GetString("RTI_Explore.Footer"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_Explore.Color"))), ((bool)(resources.GetObject("RTI_Explore.FootnoteVisible"))), ((bool)(resources.GetObject("RTI_Explore.HeaderVisible"))), ((System.Drawing.Size)(resources.GetObject("RTI_Explore.MaximumSize")))));
            // Tooltips for the base tabs are set again from this class's resources.
            this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_TextOutline, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_TextOutline.DefaultToolTip"), resources.GetString("RTI_TextOutline.FixedTooltip"), resources.GetString("RTI_TextOutline.Footer"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_TextOutline.Color"))), ((bool)(resources.GetObject("RTI_TextOutline.FootnoteVisible"))), ((bool)(resources.GetObject("RTI_TextOutline.HeaderVisible"))), ((System.Drawing.Size)(resources.GetObject("RTI_TextOutline.MaximumSize")))));
            this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_Scratchpad, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_Scratchpad.DefaultToolTip"), resources.GetString("RTI_Scratchpad.FixedTooltip"), resources.GetString("RTI_Scratchpad.Footer"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_Scratchpad.Color"))), ((bool)(resources.GetObject("RTI_Scratchpad.FootnoteVisible"))), ((bool)(resources.GetObject("RTI_Scratchpad.HeaderVisible"))), ((System.Drawing.Size)(resources.GetObject("RTI_Scratchpad.MaximumSize")))));
            // The scratchpad tab starts hidden in every edition.
            this.RTI_Scratchpad.Visible = false;
            this.TabPanel_SuperTooltip.ShowTooltipImmediately = false;
            // 
            // RP_Outcome
            // 
            resources.ApplyResources(this.RP_Outcome, "RP_Outcome");
            // RP_Outcome holds the notes editor: P_MarginLine wraps RTB_Editor, and RTI_NodeNotes
            // shows this panel.
            this.RP_Outcome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.RP_Outcome.Controls.Add(this.P_MarginLine);
            this.RP_Outcome.Name = "RP_Outcome";
            // 
            // P_MarginLine
            // 
            this.P_MarginLine.BackColor = System.Drawing.Color.White;
            this.P_MarginLine.Controls.Add(this.RTB_Editor);
            resources.ApplyResources(this.P_MarginLine, "P_MarginLine");
            this.P_MarginLine.Name = "P_MarginLine";
            // 
            // RTB_Editor
            // 
            resources.ApplyResources(this.RTB_Editor, "RTB_Editor");
            // Inner margins of the notes editor: 10 on the left, 15 at the top.
            this.RTB_Editor.LeftMargin = 10;
            this.RTB_Editor.Name = "RTB_Editor";
            this.RTB_Editor.RTF = "";
            this.RTB_Editor.TopMargin = 15;
            // 
            // RP_NoteEditor
            // 
            resources.ApplyResources(this.RP_NoteEditor, "RP_NoteEditor");
            this.RP_NoteEditor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // RP_NoteEditor holds the summary control and is shown by RTI_ExecSummary.
            this.RP_NoteEditor.Controls.Add(this.SC_Summary);
            this.RP_NoteEditor.Name = "RP_NoteEditor";
            // 
            // SC_Summary
            // 
            resources.ApplyResources(this.SC_Summary, "SC_Summary");
            this.SC_Summary.Name = "SC_Summary";
            // 
            // RTI_ExecSummary
            // 
            this.RTI_ExecSummary.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.RTI_ExecSummary.ImagePaddingHorizontal = 8;
            this.RTI_ExecSummary.Name = "RTI_ExecSummary";
            // The summary tab shows RP_NoteEditor.
            this.RTI_ExecSummary.Panel = this.RP_NoteEditor;
            this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_ExecSummary, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_ExecSummary.DefaultToolTip"), resources.GetString("RTI_ExecSummary.FixedTooltip"), resources.GetString("RTI_ExecSummary.Footer"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_ExecSummary.Color"))), ((bool)(resources.GetObject("RTI_ExecSummary.FootnoteVisible"))), ((bool)(resources.GetObject("RTI_ExecSummary.HeaderVisible"))), ((System.Drawing.Size)(resources.GetObject("RTI_ExecSummary.MaximumSize")))));
            resources.ApplyResources(this.RTI_ExecSummary, "RTI_ExecSummary");
            // 
            // RTI_NodeNotes
            // 
            this.RTI_NodeNotes.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.RTI_NodeNotes.ImagePaddingHorizontal = 8;
            this.RTI_NodeNotes.Name = "RTI_NodeNotes";
            // The node-notes tab shows RP_Outcome.
            this.RTI_NodeNotes.Panel = this.RP_Outcome;
            this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_NodeNotes, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_NodeNotes.DefaultToolTip"), resources.GetString("RTI_NodeNotes.FixedTooltip"), resources.GetString("RTI_NodeNotes.Footer"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_NodeNotes.Color"))), ((bool)(resources.GetObject("RTI_NodeNotes.FootnoteVisible"))), ((bool)(resources.GetObject("RTI_NodeNotes.HeaderVisible"))), ((System.Drawing.Size)(resources.GetObject("RTI_NodeNotes.MaximumSize")))));
            resources.ApplyResources(this.RTI_NodeNotes, "RTI_NodeNotes");
            // 
            // RTI_PowerPoint
            // 
            this.RTI_PowerPoint.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.RTI_PowerPoint.ImagePaddingHorizontal = 8;
            this.RTI_PowerPoint.Name = "RTI_PowerPoint";
            this.RTI_PowerPoint.Panel = this.RP_PowerPoint;
            this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_PowerPoint, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_PowerPoint.DefaultToolTip"), resources.GetString("RTI_PowerPoint.FixedTooltip"), resources.GetString("RTI_PowerPoint.Footer"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_PowerPoint.Color"))), ((bool)(resources.GetObject("RTI_PowerPoint.FootnoteVisible"))), ((bool)(resources.GetObject("RTI_PowerPoint.HeaderVisible"))), ((System.Drawing.Size)(resources.GetObject("RTI_PowerPoint.MaximumSize")))));
            resources.ApplyResources(this.RTI_PowerPoint, "RTI_PowerPoint");
            // 
            // RP_PowerPoint
            // 
            resources.ApplyResources(this.RP_PowerPoint, "RP_PowerPoint");
            this.RP_PowerPoint.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.RP_PowerPoint.Controls.Add(this.PowerPointControl);
            this.RP_PowerPoint.Name = "RP_PowerPoint";
            // 
            // PowerPointControl
            // 
            resources.ApplyResources(this.PowerPointControl, "PowerPointControl");
            this.PowerPointControl.Name = "PowerPointControl";
            // 
            // OutputPanelbCisive
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OutputPanelbCisive";
            // Each container suspended above is resumed here. RC_OutputMain also gets an immediate
            // PerformLayout.
            this.RC_OutputMain.ResumeLayout(false);
            this.RC_OutputMain.PerformLayout();
            this.RP_Explore.ResumeLayout(false);
            this.RP_Outline.ResumeLayout(false);
            this.RP_Scratchpad.ResumeLayout(false);
            this.P_Scratchpad.ResumeLayout(false);
            this.PX_Scratchpad.ResumeLayout(false);
            this.RP_Outcome.ResumeLayout(false);
            this.P_MarginLine.ResumeLayout(false);
            this.RP_NoteEditor.ResumeLayout(false);
            this.RP_PowerPoint.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
