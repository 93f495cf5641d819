/*
 * Builds and drives a three-page wizard (attachments, info, delivery) that exports the current map
 * view as a bundle, then either saves it or emails it. The wizard's finish button is handled by
 * the base class, which calls back into the overrides here: `ZipAndEmail` and `Preference` report
 * the delivery choice, `Zip` writes the bundle, and `SendEmail` records the choice once sending
 * succeeds. The constructor restores the last delivery choice from user preferences and scans the
 * view's controllers once to set `fileAddsAvailable`; without a local-file link the attachments
 * page is taken out. The next and back handlers read that flag later to step past the wizard's
 * default paging.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.GUI;
using Ixrorio.Views.Fern;
using Ixrorio.Views;

namespace Ixrorio.bCisive.Gui
{
public class FormbCisiveBundleWizard : FormBundleWizardBase
{
    #region Fields

    /// <summary>
    /// Set at most once, in the app constructor, and read only through `UseFileReferencePage`; it
    /// stays false for the designer constructor and for maps with no local-file hyperlinks.
    /// </summary>
    private bool fileAddsAvailable = false;

    #endregion

    #region Designer fields

    private System.ComponentModel.IContainer components;
    private DevComponents.DotNetBar.Wizard wizard;
    private DevComponents.DotNetBar.WizardPage wizardPageAttachments;
    private DevComponents.DotNetBar.LabelX labelAttachmentsTitle;
    private System.Windows.Forms.Label labelAttachmentsIntro;
    private DevComponents.DotNetBar.WizardPage wizardPageInfo;
    private DevComponents.DotNetBar.LabelX labelInfoTitle;
    private DevComponents.DotNetBar.WizardPage wizardPageDelivery;
    private DevComponents.DotNetBar.LabelX labelDeliveryTitle;
    private DevComponents.DotNetBar.Controls.CheckBoxX rbSaveToDisk;
    private DevComponents.DotNetBar.Controls.CheckBoxX rbEmail;
    private DevComponents.DotNetBar.LabelX labelDeliveryIntro;
    private DevComponents.DotNetBar.LabelX labelIncludeAttachments;
    private DevComponents.DotNetBar.Controls.CheckBoxX checkboxIncludeAttachments;
    private DevComponents.DotNetBar.LabelX labelInfo1;
    private DevComponents.DotNetBar.LabelX labelInfo2;
    private DevComponents.DotNetBar.LabelX labelLine1;
    private DevComponents.DotNetBar.LabelX labelLine2;

    #endregion

    #region Constructor

    /// <summary>
    /// Required by visual designer.
    /// </summary>
    public FormbCisiveBundleWizard()
    {
    	// With no app instance, this path skips the preference restore and the controller scan, so
    	// the designer default applies: email checked, attachments flag false.
    	InitializeComponent();
    }

    public FormbCisiveBundleWizard(IAppGui app) : base(app)
    {
        // This must run before the lines below, because it creates `rbEmail`, `rbSaveToDisk` and
        // the checkbox, hooks the finish handler, and sets the icon and the bundle name and email
        // text.
        InitializeComponent();

        // Check if our email option was selected last time, and reflect that.
        var lastPref = this.Preferences[UserPreferences.EXPORT_BUNDLE_OPTION_KEY];
        // The stored value is a control name, the same one the `Preference` property produces. A
        // missing or unrecognised value compares unequal, so the dialog falls back to
        // save-to-disk.
        this.rbEmail.Checked = lastPref == this.rbEmail.Name;
        // Both radios are set explicitly so exactly one is on, overriding the designer default
        // that checks email.
        this.rbSaveToDisk.Checked = !this.rbEmail.Checked;
        // The attachments option always starts checked; unlike the delivery choice, it is not
        // restored from preferences.
        this.checkboxIncludeAttachments.Checked = true;

        // Stop offering the ability to bundle resources if no locally 
        // referenced resources are available.
        var view = App.CurrentView as FernView;
        // Scans controllers in order and stops at the first one whose hyperlink is a local file;
        // one match is enough to turn the flag on.
        foreach (ControllerNode node in view.ControllerManager.Controllers)
        {
            if (node.Abstraction.Hyperlink.IsLocalFile)
            {
                this.fileAddsAvailable = true;
                // Stop scanning after the first local file, since the flag can only go from false
                // to true.
                break;
            }
        }
        if (!UseFileReferencePage())
            wizard.WizardPages.Remove(wizardPageAttachments);
    }

    /// <summary>
    /// Handle things like this manually so that bCisive can have the same treatment.
    /// </summary>
    void InitializeComponent()
    {
    	// Required by Visual Designer
    	InitializeComponentForDesigner();
        // Hook event handlers.
        wizard.FinishButtonClick += new System.ComponentModel.CancelEventHandler(base.wizard_FinishButtonClick);
    	// Now do our own GUI customization.
    	wizard.HeaderImage = Ixrorio.GUI.Properties.Resources.wizard_wand;
    	this.Icon = Ixrorio.GUI.Properties.Resources.bCisive16_Program_Logo_Transparent;
    	// Set some owner-specific text content.
    	BundleName = BundleResources.bCisive_BundleName;
    	EmailSubject = BundleResources.bCisive_EmailSubject;
    	EmailBody = BundleResources.bCisive_EmailBody;
    }
    #endregion
    
    /// <summary>
    /// Simple wrapper around the Base.SendEmail to manage our EmailPreference.
    /// </summary>
    protected override bool SendEmail(string attachment, string fileName)
    {
        // The preference is written only when the base send reports success, so a failed or
        // cancelled email leaves the previous delivery choice stored.
        if (base.SendEmail(attachment, fileName))
        {
            // Stores the same name string that the `Preference` property returns and that the
            // constructor compares against on the next open.
            this.Preferences[UserPreferences.EXPORT_BUNDLE_OPTION_KEY] = rbEmail.Checked ? rbEmail.Name : rbSaveToDisk.Name;
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Opens the application's save-as dialog and returns the dialog service so the caller can read
    /// the chosen path from it.
    /// </summary>
    IFileDialogMgmt GetBundleSaveDlg()
    {
        var dlg = App.InstanceServices.Dialogs;
        // The dialog starts in the last export directory saved in preferences. The suggested name
        // is the open map's filename without folder or extension (for example, `C:\maps\plan.xyz`
        // gives `plan`), and the extension is `damf`.
        dlg.ShowFileSaveAsDialog(Preferences[UserPreferences.EXPORT_BUNDLE_DIR_KEY], Path.GetFileNameWithoutExtension(App.InstanceServices.Filename), "damf");
        return dlg;
    }

    /// <summary>
    /// Called by the base class with the target path. The attachments checkbox decides whether
    /// linked local files go into the bundle.
    /// </summary>
    protected override void Zip(string file)
    {
        // The view is taken from `App.CurrentView` at export time, not cached from the
        // constructor, so it reflects the view active when the user finishes.
        var exporter = new bMapBundleExporter(App.CurrentView as FernView, file, 
                                              this.checkboxIncludeAttachments.Checked);
        // Since this is our own bundle, we'll export it with our own file as a template override for this bundle.
        exporter.AssetsDirectory = AppAndViews.Constants.GetLocalizedResourcePath(@"bmap\template");
        // `AssetsDirectory` has to be assigned before `Export`, because the export reads its
        // template assets from that localized `bmap\template` path.
        exporter.Export();
    }

    /// <summary>
    /// Wired to the label's `Click` event in the designer code, so clicking the caption text beside
    /// the checkbox flips the checkbox as if the box itself were clicked.
    /// </summary>
    private void checkboxIncludeAttachments_Click(object sender, EventArgs e)
    {
        this.checkboxIncludeAttachments.Checked = !this.checkboxIncludeAttachments.Checked;
    }

    /// <summary>
    /// Runs on every next click. Navigation is intervened in only when the map has local-file
    /// links; otherwise the wizard's normal paging goes ahead untouched.
    /// </summary>
    void wizard_NextButtonClick(object sender, CancelEventArgs e)
    {
        // Even though properly stopping at the reference page configuration, seems that we must intervene in
        // this process to prevent falling through on the click of the "next" button.
        if(UseFileReferencePage())
        {
            // The handler is unhooked around `NavigateNext`, so that if that call raises
            // `NextButtonClick` again, this handler does not re-enter itself. It is re-hooked
            // straight afterwards so later clicks are still handled.
            wizard.NextButtonClick -= wizard_NextButtonClick;
            wizard.NavigateNext();
            wizard.NextButtonClick += wizard_NextButtonClick;
            // The page has moved already: the click's own step is cancelled.
            e.Cancel = true;
        }
    }
    
    /// <summary>
    /// Mirrors the next-button handler for backward movement, with the same condition and the same
    /// unhook and re-hook pattern.
    /// </summary>
    void wizard_BackButtonClick(object sender, CancelEventArgs e)
    {
        // Even though properly stopping at the reference page configuration, seems that we must intervene in
        // this process to prevent falling through on the click of the "back" button.
        if(UseFileReferencePage())
        {
            // Unhooking before `NavigateBack` keeps a back event raised by that call from
            // re-entering this handler; re-subscribing restores handling for the next click.
            wizard.BackButtonClick -= wizard_BackButtonClick;
            wizard.NavigateBack();
            wizard.BackButtonClick += wizard_BackButtonClick;
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Check needed in couple of places to make code cleaner.
    /// </summary>
    bool UseFileReferencePage()
    {
        // This is simply the flag computed once in the constructor; it does not change after the
        // scan, so both navigation handlers see the same answer throughout the dialog's life.
        return fileAddsAvailable;
    }
    
    /// <summary>
    /// User has chosen email bundle option for delivery.
    /// </summary>
    protected override bool ZipAndEmail
    {
        // This reads the radio live each time it is queried, so it reflects whatever the user last
        // selected on the delivery page.
        get { return rbEmail.Checked; }
    }

    protected override string Preference
    {
        get
        {
            // The result is a control name, `rbEmail` or `rbSaveToDisk`, not display text, so
            // stored preferences do not depend on the UI language.
            return rbEmail.Checked ? rbEmail.Name : rbSaveToDisk.Name;
        }
    }

    /// <summary>
    /// Releases designer-owned components only when disposing explicitly, then lets the base class
    /// clean up its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponentForDesigner()
    {
        // The resource manager supplies localized text, sizes and positions through the
        // `ApplyResources` calls below, keyed by each control's name.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormbCisiveBundleWizard));
        this.wizard = new DevComponents.DotNetBar.Wizard();
        this.wizardPageAttachments = new DevComponents.DotNetBar.WizardPage();
        this.labelIncludeAttachments = new DevComponents.DotNetBar.LabelX();
        this.checkboxIncludeAttachments = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.labelAttachmentsTitle = new DevComponents.DotNetBar.LabelX();
        this.labelAttachmentsIntro = new System.Windows.Forms.Label();
        this.wizardPageInfo = new DevComponents.DotNetBar.WizardPage();
        this.labelLine1 = new DevComponents.DotNetBar.LabelX();
        this.labelLine2 = new DevComponents.DotNetBar.LabelX();
        this.labelInfo1 = new DevComponents.DotNetBar.LabelX();
        this.labelInfo2 = new DevComponents.DotNetBar.LabelX();
        this.labelInfoTitle = new DevComponents.DotNetBar.LabelX();
        this.wizardPageDelivery = new DevComponents.DotNetBar.WizardPage();
        this.rbSaveToDisk = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.rbEmail = new DevComponents.DotNetBar.Controls.CheckBoxX();
        this.labelDeliveryTitle = new DevComponents.DotNetBar.LabelX();
        this.labelDeliveryIntro = new DevComponents.DotNetBar.LabelX();
        // Layout is suspended on the wizard, its pages and the form while controls are built; the
        // matching `ResumeLayout` calls at the end apply it in one pass.
        this.wizard.SuspendLayout();
        this.wizardPageAttachments.SuspendLayout();
        this.wizardPageInfo.SuspendLayout();
        this.wizardPageDelivery.SuspendLayout();
        this.SuspendLayout();
        // 
        // wizard
        // 
        resources.ApplyResources(this.wizard, "wizard");
        this.wizard.BackColor = System.Drawing.Color.FromArgb(205, 229, 253);
        this.wizard.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
        this.wizard.Cursor = System.Windows.Forms.Cursors.Default;
        // The finish button stays visible on every page, so the user can complete the bundle
        // without stepping through all three pages.
        this.wizard.FinishButtonAlwaysVisible = true;
        this.wizard.FinishButtonTabIndex = 3;
        this.wizard.FooterHeight = 25;
        this.wizard.FooterStyle.BackColor = System.Drawing.Color.Transparent;
        this.wizard.ForeColor = System.Drawing.Color.FromArgb(15, 57, 129);
        this.wizard.HeaderCaptionFont = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
        this.wizard.HeaderDescriptionVisible = false;
        this.wizard.HeaderHeight = 55;
        this.wizard.HeaderImageAlignment = DevComponents.DotNetBar.eWizardTitleImageAlignment.Left;
        this.wizard.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
        this.wizard.HeaderStyle.BackColorGradientAngle = 90;
        this.wizard.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
        this.wizard.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(121, 157, 182);
        this.wizard.HeaderStyle.BorderBottomWidth = 1;
        this.wizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
        this.wizard.HeaderStyle.BorderLeftWidth = 1;
        this.wizard.HeaderStyle.BorderRightWidth = 1;
        this.wizard.HeaderStyle.BorderTopWidth = 1;
        this.wizard.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
        this.wizard.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        this.wizard.HeaderTitleIndent = 62;
        this.wizard.HelpButtonVisible = false;
        this.wizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
        this.wizard.Name = "wizard";
        // Page order is attachments, then info, then delivery; the next and back handlers move
        // through this sequence.
        this.wizard.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageAttachments,
            this.wizardPageInfo,
            this.wizardPageDelivery});
        // Navigation handlers are hooked here, at construction; the finish handler is hooked
        // separately in `InitializeComponent`, pointing at the base class method.
        this.wizard.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard_BackButtonClick);
        this.wizard.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard_NextButtonClick);
        // 
        // wizardPageAttachments
        // 
        resources.ApplyResources(this.wizardPageAttachments, "wizardPageAttachments");
        this.wizardPageAttachments.BackColor = System.Drawing.Color.Transparent;
        this.wizardPageAttachments.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.wizardPageAttachments.Controls.Add(this.labelIncludeAttachments);
        this.wizardPageAttachments.Controls.Add(this.checkboxIncludeAttachments);
        this.wizardPageAttachments.Controls.Add(this.labelAttachmentsTitle);
        this.wizardPageAttachments.Controls.Add(this.labelAttachmentsIntro);
        this.wizardPageAttachments.Name = "wizardPageAttachments";
        // 
        // labelIncludeAttachments
        // 
        resources.ApplyResources(this.labelIncludeAttachments, "labelIncludeAttachments");
        this.labelIncludeAttachments.Name = "labelIncludeAttachments";
        // Clicking the caption label toggles the checkbox through the same handler.
        this.labelIncludeAttachments.Click += new System.EventHandler(this.checkboxIncludeAttachments_Click);
        // 
        // checkboxIncludeAttachments
        // 
        this.checkboxIncludeAttachments.FocusCuesEnabled = false;
        resources.ApplyResources(this.checkboxIncludeAttachments, "checkboxIncludeAttachments");
        this.checkboxIncludeAttachments.Name = "checkboxIncludeAttachments";
        this.checkboxIncludeAttachments.TextColor = System.Drawing.Color.FromArgb(15, 57, 129);
        // 
        // labelAttachmentsTitle
        // 
        resources.ApplyResources(this.labelAttachmentsTitle, "labelAttachmentsTitle");
        this.labelAttachmentsTitle.Name = "labelAttachmentsTitle";
        this.labelAttachmentsTitle.TextAlignment = System.Drawing.StringAlignment.Center;
        this.labelAttachmentsTitle.TextLineAlignment = System.Drawing.StringAlignment.Near;
        // 
        // labelAttachmentsIntro
        // 
        resources.ApplyResources(this.labelAttachmentsIntro, "labelAttachmentsIntro");
        this.labelAttachmentsIntro.BackColor = System.Drawing.Color.Transparent;
        this.labelAttachmentsIntro.Name = "labelAttachmentsIntro";
        // 
        // wizardPageInfo
        // 
        resources.ApplyResources(this.wizardPageInfo, "wizardPageInfo");
        this.wizardPageInfo.AntiAlias = false;
        this.wizardPageInfo.BackColor = System.Drawing.Color.Transparent;
        this.wizardPageInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.wizardPageInfo.Controls.Add(this.labelLine1);
        this.wizardPageInfo.Controls.Add(this.labelLine2);
        this.wizardPageInfo.Controls.Add(this.labelInfo1);
        this.wizardPageInfo.Controls.Add(this.labelInfo2);
        this.wizardPageInfo.Controls.Add(this.labelInfoTitle);
        this.wizardPageInfo.Name = "wizardPageInfo";
        // 
        // labelLine1
        // 
        this.labelLine1.BackColor = System.Drawing.Color.Black;
        resources.ApplyResources(this.labelLine1, "labelLine1");
        this.labelLine1.Name = "labelLine1";
        // 
        // labelLine2
        // 
        this.labelLine2.BackColor = System.Drawing.Color.Black;
        this.labelLine2.ForeColor = System.Drawing.Color.Black;
        resources.ApplyResources(this.labelLine2, "labelLine2");
        this.labelLine2.Name = "labelLine2";
        // 
        // labelInfo1
        // 
        resources.ApplyResources(this.labelInfo1, "labelInfo1");
        this.labelInfo1.Name = "labelInfo1";
        // 
        // labelInfo2
        // 
        resources.ApplyResources(this.labelInfo2, "labelInfo2");
        this.labelInfo2.Name = "labelInfo2";
        // 
        // labelInfoTitle
        // 
        resources.ApplyResources(this.labelInfoTitle, "labelInfoTitle");
        this.labelInfoTitle.Name = "labelInfoTitle";
        this.labelInfoTitle.TextAlignment = System.Drawing.StringAlignment.Center;
        this.labelInfoTitle.TextLineAlignment = System.Drawing.StringAlignment.Near;
        // 
        // wizardPageDelivery
        // 
        resources.ApplyResources(this.wizardPageDelivery, "wizardPageDelivery");
        this.wizardPageDelivery.AntiAlias = false;
        this.wizardPageDelivery.BackColor = System.Drawing.Color.Transparent;
        this.wizardPageDelivery.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.wizardPageDelivery.Controls.Add(this.rbSaveToDisk);
        this.wizardPageDelivery.Controls.Add(this.rbEmail);
        this.wizardPageDelivery.Controls.Add(this.labelDeliveryTitle);
        this.wizardPageDelivery.Controls.Add(this.labelDeliveryIntro);
        this.wizardPageDelivery.Name = "wizardPageDelivery";
        // 
        // rbSaveToDisk
        // 
        resources.ApplyResources(this.rbSaveToDisk, "rbSaveToDisk");
        // Both delivery options are `CheckBoxX` controls styled as radio buttons on the same page,
        // and the constructor sets both `Checked` values explicitly.
        this.rbSaveToDisk.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        this.rbSaveToDisk.FocusCuesEnabled = false;
        this.rbSaveToDisk.Name = "rbSaveToDisk";
        // 
        // rbEmail
        // 
        resources.ApplyResources(this.rbEmail, "rbEmail");
        this.rbEmail.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
        // The designer default checks email; the app constructor overwrites this from the stored
        // preference, so only the designer constructor keeps it.
        this.rbEmail.Checked = true;
        this.rbEmail.CheckState = System.Windows.Forms.CheckState.Checked;
        this.rbEmail.CheckValue = this.rbEmail.CheckValueChecked;
        this.rbEmail.FocusCuesEnabled = false;
        this.rbEmail.Name = "rbEmail";
        // 
        // labelDeliveryTitle
        // 
        resources.ApplyResources(this.labelDeliveryTitle, "labelDeliveryTitle");
        this.labelDeliveryTitle.Name = "labelDeliveryTitle";
        this.labelDeliveryTitle.TextAlignment = System.Drawing.StringAlignment.Center;
        this.labelDeliveryTitle.TextLineAlignment = System.Drawing.StringAlignment.Near;
        // 
        // labelDeliveryIntro
        // 
        resources.ApplyResources(this.labelDeliveryIntro, "labelDeliveryIntro");
        this.labelDeliveryIntro.Name = "labelDeliveryIntro";
        // 
        // FormbCisiveBundleWizard
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.wizard);
        // A fixed border without minimize or maximize boxes, and no taskbar entry, makes the
        // wizard behave as a fixed-size dialog.
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormbCisiveBundleWizard";
        this.ShowInTaskbar = false;
        this.wizard.ResumeLayout(false);
        this.wizardPageAttachments.ResumeLayout(false);
        this.wizardPageInfo.ResumeLayout(false);
        this.wizardPageDelivery.ResumeLayout(false);
        // Layout resumes on the form last, after its child pages and the wizard, and
        // `PerformLayout` then forces the pending layout to run once.
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
}
