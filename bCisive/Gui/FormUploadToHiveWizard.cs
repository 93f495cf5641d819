/*
 * Runs a five-page wizard that uploads the current map to Hive and can then email the resulting
 * link. The Next handler acts according to the current page. On the upload page it checks the
 * options, exports the map as base64 and calls the upload service, then stores the parsed reply in
 * m_information. Later pages read that reply's BaseName, Locale and Variant to fill link controls,
 * open a browser and build emails. Email first goes through the service; if that reports an error
 * and the user answers OK, a MAPI mail dialog opens instead. Setting e.Cancel on Next keeps the
 * wizard on the current page whenever a check or the upload fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Ixrorio.GUI.Properties;
using DesignByContract;
using DevComponents.DotNetBar;

namespace Ixrorio.bCisive.Gui {

	/// <summary>
	/// Form for the Upload to Hive wizard.
	/// </summary>
	public class FormUploadToHiveWizard : DevComponents.DotNetBar.Office2007Form {
		#region Class Data
		/// <summary>
		/// The "uploaded by" name sent to Hive with the map.
		/// It defaults to the name of the map file.
		/// </summary>
		private string m_uploadedBy ;
		#endregion
		#region Instance Data
		/// <summary>
		/// Structure holding the information returned from an upload to Hive.
		/// </summary>
		private ResourceKey m_information ;
		/// <summary>
		/// The view sending the request the upload the view to Hive.
		/// </summary>
		private Ixrorio.Views.Fern.FernView m_view ;
		/// <summary>
		/// Designer-created container; Dispose releases it only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components ;
		private DevComponents.DotNetBar.Wizard wvMain ;
		private DevComponents.DotNetBar.WizardPage pageHiveLink ;
		private DevComponents.DotNetBar.LabelX lblHiveLink ;
		private System.Windows.Forms.LinkLabel lnkLink ;
		private DevComponents.DotNetBar.LabelX lblLink ;
		private DevComponents.DotNetBar.Controls.TextBoxX tbxPreferredFolder ;
		private DevComponents.DotNetBar.WizardPage pageEmailLinkToOthers ;
		private DevComponents.DotNetBar.WizardPage pageUploadToHive ;
		private DevComponents.DotNetBar.LabelX lblInstructions ;
		private DevComponents.DotNetBar.LabelX lblPrivate ;
		private System.Windows.Forms.TextBox tbxPasswordOptional ;
		private System.Windows.Forms.TextBox tbxUploadedBy ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxAgreeToTerms ;
		private DevComponents.DotNetBar.LabelX lblIntro ;
		private DevComponents.DotNetBar.PanelEx pnlAdvancedOptions ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxUploadedBy ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxProtectWithPassword ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxUseMapName ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxNoPassword ;
		private DevComponents.DotNetBar.LabelX lblUploadedBy ;
		private DevComponents.DotNetBar.LabelX lblPasswordOptional ;
		private DevComponents.DotNetBar.LabelX lblToggleAdvancedOptions ;
		private System.Windows.Forms.LinkLabel lnkHiveLink ;
		private DevComponents.DotNetBar.ButtonX btnOpenLink ;
		private DevComponents.DotNetBar.LabelX lblOpenBrowser ;
		private System.Windows.Forms.TextBox tbxEmailAddress ;
		private DevComponents.DotNetBar.LabelX lblEmailAddress ;
		private DevComponents.DotNetBar.LabelX lblExpiry ;
		private DevComponents.DotNetBar.PanelEx pnlEmailLinkToOthers ;
		private DevComponents.DotNetBar.LabelX lblEmailAddressesOfOthers ;
		private System.Windows.Forms.TextBox tbxSenderName ;
		private System.Windows.Forms.TextBox tbxEmailAddressesOfOthers ;
		private System.Windows.Forms.TextBox tbxMessage ;
		private DevComponents.DotNetBar.LabelX lblEmailFromAddress ;
		private DevComponents.DotNetBar.LabelX lblMessageOptional ;
		private DevComponents.DotNetBar.LabelX lblEmailAddressSeparatedBySemiColons ;
		private DevComponents.DotNetBar.WizardPage pageFinish ;
		private DevComponents.DotNetBar.LabelX lblSenderName ;
		private DevComponents.DotNetBar.ButtonX btnCopyLinkToClipboard ;
		private DevComponents.DotNetBar.LabelX lblMessageToEnterToUserAccessingLink ;
		private DevComponents.DotNetBar.ButtonX btnOpenHiveInWebBrowser ;
		private DevComponents.DotNetBar.ButtonX btnOpenLinkInWebBrowser ;
		private DevComponents.DotNetBar.LabelX lblErrorEmails ;
		private DevComponents.DotNetBar.LabelX lblHiveLinkMessage ;
		private DevComponents.DotNetBar.LabelX lblErrorPasswordOptional ;
		private DevComponents.DotNetBar.LabelX lblErrorMsgUploadedBy ;
		private DevComponents.DotNetBar.LabelX lblUploadToHiveCancelled ;
		private DevComponents.DotNetBar.LabelX lblErrorAgreeToTerms ;
		private DevComponents.DotNetBar.LabelX lblMapUploaded ;
		private DevComponents.DotNetBar.LabelX lblEmailsNotSent ;
		private System.Windows.Forms.Panel panel1 ;
		private System.Windows.Forms.Panel panel2 ;
		private DevComponents.DotNetBar.LabelX lbl1 ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxEmailLinkToOthers ;
		private System.Windows.Forms.TextBox tbxHiveLinkMessage ;
		private DevComponents.DotNetBar.WizardPage pageDone ;
		private DevComponents.DotNetBar.LabelX lblSendingInfoLabel ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxPrivate ;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbxPublic ;
		private DevComponents.DotNetBar.LabelX lblPublic ;
		private DevComponents.DotNetBar.LabelX lblHiveIDLabel ;
		private DevComponents.DotNetBar.LabelX lblHiveFolderLabel ;

		/// <summary>
		/// Construct a new instance of this form.
		/// </summary>
		public FormUploadToHiveWizard() {
			// Builds every page and wires the event handlers; the icon is set afterwards so it
			// replaces any icon the form resources apply.
			InitializeComponent();
			this.Icon = Ixrorio.GUI.Properties.Resources.bCisive16_Program_Logo_Transparent;
		}
		/// <summary>
		/// Construct a new instance of this form which
		/// will, underneath, use <paramref name="view"/> to
		/// upload the map represented by this view to Hive, if
		/// such an upload is performed.
		/// </summary>
		public FormUploadToHiveWizard(Ixrorio.AppAndViews.Interfaces.IView view)
			: this() 
		{
			// A FernView is required because the upload code reads its App services and hands it
			// to the map bundle exporter; once this contract holds, the cast below cannot yield
			// null.
			DBC.Require(view is Ixrorio.Views.Fern.FernView);
			this.m_view = view as Ixrorio.Views.Fern.FernView;
		}
		#endregion
		#region Event Handling Methods
		/// <summary>
		/// Update the cancel button!
		/// </summary>
		private void WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e) {
			// Resets the caption on every page change so the special caption used on pageFinish
			// does not stay after leaving that page.
			wvMain.CancelButtonText = Resources.VERB_Cancel ;
			if (e.NewPage == this.pageFinish) {
				wvMain.CancelButtonText = Resources.SYSTEM_ShuttingDown_SAVINGRCOMPLETE ;
			}
		}
		/// <summary>
		/// Event handler triggered when the user presses the 'Upload' button
		/// on the Upload to Hive UI.
		/// </summary>
		private void UploadMapToHive(System.ComponentModel.CancelEventArgs e) {
			// Upload the map to Hive.
			if (this.CheckUploadMapToHive(e)) {
				lblErrorMsgUploadedBy.Visible = false ;
				lblErrorPasswordOptional.Visible = false ;

				String mapFileName = this.m_view.App.InstanceServices.Filename;
				// Drops folder and extension, e.g. C:\maps\Plan.ext gives Plan; this names the
				// uploaded file and is the fallback uploader name.
				String mapName = System.IO.Path.GetFileNameWithoutExtension(mapFileName);

				// The link message controls stay hidden until the reply is in, and they are shown
				// again only for a private upload.
				tbxHiveLinkMessage.Visible = lblHiveLinkMessage.Visible = false;
				this.m_uploadedBy = this.tbxUploadedBy.Text.Trim();
				// A name that is blank after trimming, or the map-name option being checked, gives
				// the map name; e.g. with cbxUseMapName checked, any typed text is ignored.
				if (this.m_uploadedBy == String.Empty || this.cbxUseMapName.Checked) this.m_uploadedBy = mapName;

				// The bundle is named mapName plus the map extension resource, takes its assets
				// from the localized default assets path, and is exported as a base64 string for
				// the upload call.
				Ixrorio.Views.Fern.bMapBundleExporter exporter = new Ixrorio.Views.Fern.bMapBundleExporter (this.m_view, (mapName + Resources.SYSTEM_DOTmap), true);
				exporter.AssetsDirectory = Ixrorio.AppAndViews.Constants.GetLocalizedResourcePath (Resources.SYSTEM_DEFAULT_assets);
				String base64Data = exporter.ExportAsBase64() ;
				try {
					// The wait cursor is reset on both the success path and the failure path
					// below.
					this.Cursor = Cursors.WaitCursor ;
					Ixrorio.GUI.Forms.FadeOutBox.Show(Resources.EXITCHECK_uploadingMap, String.Empty);
					// The privacy flag comes from cbxPrivate; a password is sent only for a
					// private map with password protection chosen, otherwise an empty string, so
					// text left in the box for a public map is not uploaded.
					String jsonResponse = Ixrorio.AppAndViews.Services.UploadToHive (
						(mapName + Resources.SYSTEM_DOTmap),
						base64Data,
						this.m_uploadedBy,
						this.cbxPrivate.Checked,
						this.cbxPrivate.Checked && this.cbxProtectWithPassword.Checked ? this.tbxPasswordOptional.Text : String.Empty
					);
					this.Cursor = Cursors.Default ;
					// Every later page and button reads this parsed reply: BaseName is shown as
					// the link, Locale as the Hive link and Variant as the message for the link.
					this.m_information = new ResourceKey (jsonResponse);
					tbxHiveLinkMessage.Visible = lblHiveLinkMessage.Visible = this.cbxPrivate.Checked;
					this.lnkLink.Text = this.m_information.BaseName;
					this.lnkHiveLink.Text = this.m_information.Locale;
					this.tbxHiveLinkMessage.Text = this.m_information.Variant;
				}
				catch (System.Exception exception) {
					// Any exception from the upload call or from parsing the reply keeps the
					// wizard on this page and shows the exception's message.
					this.Cursor = Cursors.Default ;
					e.Cancel = true ;
					this.m_view.App.InstanceServices.Dialogs.ShowError(Resources.EXCEPTIONCHECK_unableToUploadMapToHive, exception.Message);
				}
			}
		}
		/// <summary>
		/// Sets e.Cancel from three checks and returns true only when all of them pass; the error
		/// labels double as the result flags. Focus goes to the password box first, then to the
		/// uploader name box; the terms checkbox never receives focus.
		/// </summary>
		private bool CheckUploadMapToHive(System.ComponentModel.CancelEventArgs e) {
			//Check if the user wants to protect with a password but his password is empty.
			lblErrorPasswordOptional.Visible = this.cbxProtectWithPassword.Checked && tbxPasswordOptional.Text.Trim() == String.Empty;
			//Check if the user wants to give an uploader name but the name is empty.
			lblErrorMsgUploadedBy.Visible = this.cbxUploadedBy.Checked && tbxUploadedBy.Text.Trim() == String.Empty;
			lblErrorAgreeToTerms.Visible = ! cbxAgreeToTerms.Checked;
			e.Cancel = lblErrorPasswordOptional.Visible || lblErrorMsgUploadedBy.Visible || lblErrorAgreeToTerms.Visible;
			if (lblErrorPasswordOptional.Visible) { 
				tbxPasswordOptional.Focus();
			}
			else if (lblErrorMsgUploadedBy.Visible) {
				tbxUploadedBy.Focus();
			}
			return ! e.Cancel;
		}

		/// <summary>
		/// Runs on Next from the email-others page. If the option is unchecked it does nothing and
		/// the wizard moves on. Otherwise it either marks bad fields red and stays on the page, or
		/// sends the link through ProcessEmailLink using the stored upload reply.
		/// </summary>
		private void EmailLinkToOthers(System.ComponentModel.CancelEventArgs e) {
			// Both labels start black on each attempt, so a red mark clears once its field is
			// corrected.
			lblSenderName.ForeColor = System.Drawing.Color.Black;
			lblEmailAddressesOfOthers.ForeColor = System.Drawing.Color.Black;
			if (cbxEmailLinkToOthers.Checked){
				e.Cancel = tbxSenderName.Text == String.Empty || !CheckEmail();
				if(e.Cancel){
					if(tbxSenderName.Text.Trim() == String.Empty){
						lblSenderName.ForeColor = System.Drawing.Color.Red; 
						tbxSenderName.Focus();
					}
					else{
						lblSenderName.ForeColor = System.Drawing.Color.Black;
					}
					// Returning here leaves focus on the addresses box, so that box takes focus
					// over the sender name box when both are wrong.
					if(tbxEmailAddressesOfOthers.Text.Trim() == String.Empty || !CheckEmail()){
						lblEmailAddressesOfOthers.ForeColor = System.Drawing.Color.Red; 
						tbxEmailAddressesOfOthers.Focus();					
						return;
					}
					lblEmailAddressesOfOthers.ForeColor = System.Drawing.Color.Black;
				}
				else{
					//Send email to uploader and recipients
					ProcessEmailLink(
						this.m_uploadedBy, 
						tbxMessage.Text, 
						m_information.Variant, 
						tbxEmailAddress.Text, 
						tbxSenderName.Text,
						m_information.BaseName,
						m_information.Locale,
						tbxEmailAddressesOfOthers.Text
					);
				}
			}
		}

		/// <summary>
		/// Returns false for blank input. Otherwise it splits the text on the three separator
		/// resources, drops empty pieces, and returns true only if every piece matches the address
		/// pattern; the loop stops at the first failure.
		/// </summary>
		private bool CheckEmail() {
			bool validAddresses = this.tbxEmailAddressesOfOthers.Text.Trim() != String.Empty;
			string[] addresses = tbxEmailAddressesOfOthers.Text.Split (new string [] {Resources.EXPORTCHECK_PPTPRES, Resources.EXPORTCHECK_FOLD_DELETE, Resources.EXPORTCHECK_DELETE_FEEDBACK}, StringSplitOptions.RemoveEmptyEntries);
			foreach(string address in addresses) {
				if (! ValidateEmailAddress(address)) {
					validAddresses = false;
					break;	
				}
			}
			return validAddresses;
		}

		/// <summary>
		/// Builds the pattern from a resource string on each call; IsMatch succeeds on a match
		/// anywhere in the input unless the pattern itself is anchored.
		/// </summary>
		private bool ValidateEmailAddress(string email) {
			string expr = Resources.ERRORCHECK_invalidEmailAddress ;
			Regex r = new Regex(expr);
			return r.IsMatch(email);
		}

		/// <summary>
		/// Check if E-mail only contains one E-mail address.
		/// </summary>
		private void ToSingleEmailAddress(System.ComponentModel.CancelEventArgs e) {
			// On Next from the link page, the uploader's own address must match the pattern. If it
			// does, the link is sent only to that address, with no message, no sender name and no
			// extra recipients.
			e.Cancel = ! ValidateEmailAddress(this.tbxEmailAddress.Text);
			lblErrorEmails.Visible = e.Cancel;
			if (lblErrorEmails.Visible) { 
				tbxEmailAddress.Focus(); 
			}
			else {
				ProcessEmailLink(
					this.m_uploadedBy,
					string.Empty,
					m_information.Variant,
					this.tbxEmailAddress.Text,
					string.Empty,
					m_information.BaseName,
					m_information.Locale,
					String.Empty
				);
			}
		}
		/// <summary>
		/// A non-empty string returned by the service counts as an error text, and so does an
		/// exception's message. On error a dialog is shown, and only if the user answers OK is a
		/// MAPI mail opened with the same arguments. An empty result means success, and nothing
		/// more is shown.
		/// </summary>
		private void ProcessEmailLink(string uploadedBy, string message, string linkMessage, string emailAddress, string senderName, string link, string hiveLink, string recipients) {
			String emailMsg = String.Empty;
			try {
				emailMsg = Ixrorio.AppAndViews.Services.EmailHiveLink(uploadedBy, message, linkMessage, emailAddress, senderName, link, hiveLink, recipients);
			}
			catch (Exception e) {
				emailMsg = e.Message;
			}
			if (emailMsg != String.Empty){
				if(this.m_view.App.InstanceServices.Dialogs.ShowError(Resources.EMAILCHECK_unabletosend, emailMsg) == Ixrorio.AppAndViews.Interfaces.IxrorioDialogResult.OK){
					SendEmailMapi(uploadedBy, message, linkMessage, emailAddress, senderName, link, hiveLink, recipients);
				}
			}
		}

		/// <summary>
		/// Builds one mail. When both the uploader address and other recipients are given, the
		/// second block adds the others to the same recipient list and overwrites the subject and
		/// body set by the first block.
		/// </summary>
		void SendEmailMapi(string uploadedBy, string message, string linkMessage, string emailAddress, string senderName, string link, string hiveLink, string recipients) {
			try {
				Ixrorio.GUI.MapiMailMessage mapiMailMsg = new Ixrorio.GUI.MapiMailMessage() ;					
				if(emailAddress != String.Empty){
					mapiMailMsg.Recipients.Add(emailAddress);
					mapiMailMsg.Subject = Resources.EMAILLINKSUMMARY_uploadassist;
					// If there is no link message, the body fills that slot with the "none"
					// resource.
					mapiMailMsg.Body = string.Format(
						Resources.EMAILLINKSUMMARY_uploadassist_INFO,
						uploadedBy,
						link,
						linkMessage!=String.Empty ? linkMessage : Resources.EMAILLINKSUMMARY_unabletosend_NONE,
						hiveLink
					);
				}
				// The mail to others goes to the uploader too, with the message to the others.
				if (recipients != String.Empty){
					foreach(String step in recipients.Split(new Char [] {' ',',',';'}, StringSplitOptions.RemoveEmptyEntries)) {
						mapiMailMsg.Recipients.Add(step);
					}
					mapiMailMsg.Subject = Resources.EMAILCHECK_linkto;
					mapiMailMsg.Body = string.Format(
						Resources.EMAILCHECK_linkto_INFO, 
						uploadedBy,
						link,
						(linkMessage != String.Empty) ? Resources.EMAILCHECK_uploaededby + linkMessage : String.Empty,
						(message != String.Empty) ? Resources.EMAILCHECK_comments + Environment.NewLine + message + Environment.NewLine : String.Empty
						);
				}
				// Any exception raised while building or showing the mail is reported as a warning
				// instead of propagating.
				DBC.Ensure(mapiMailMsg.Recipients.Count>0);
				mapiMailMsg.ShowDialog();
			} 
			catch (Exception e) {
				this.m_view.App.InstanceServices.Dialogs.ShowWarning(Resources.EMAILCHECK_notwritten, e.Message);
			}
		}
		/// <summary>
		/// Password options apply only to private maps, so panel2 is enabled only while cbxPrivate
		/// is checked.
		/// </summary>
		private void cbxPrivate_CheckedChanged(object sender, System.EventArgs e) {
			this.panel2.SuspendLayout();
			this.panel2.Enabled = cbxPrivate.Checked ;
			this.panel2.ResumeLayout() ;
		}		
		private void cbxProtectWithPassword_CheckedChanged(object sender, EventArgs e) {
			this.UpdatePasswordEnabled () ;
		}
		private void cbxNoPassword_CheckedChanged(object sender, EventArgs e) {
			this.UpdatePasswordEnabled () ;
		}
		/// <summary>
		/// Only the protect option enables the password box; both radio handlers call this method,
		/// so the box follows whichever radio was toggled.
		/// </summary>
		private void UpdatePasswordEnabled() {
			this.tbxPasswordOptional.Enabled = cbxProtectWithPassword.Checked;
		}
		private void cbxUseMapName_CheckedChanged(object sender, EventArgs e) {
			this.UpdateUploadedByEnabled ();
		}
		private void cbxUploadedBy_CheckedChanged(object sender, EventArgs e) {
			this.UpdateUploadedByEnabled ();
		}
		/// <summary>
		/// Only the custom-name option enables the name box; both radio handlers route here.
		/// </summary>
		private void UpdateUploadedByEnabled(){
			this.tbxUploadedBy.Enabled = cbxUploadedBy.Checked ;
		}
		private void btnCopyLinkToClipboard_Click(object sender, EventArgs e) {
			// Copies BaseName, the same text shown in lnkLink.
			Clipboard.SetText(this.m_information.BaseName);
		}

		private void btnOpenLinkInWebBrowser_Click(object sender, EventArgs e) {
			// Opens GetFullName of the reply rather than BaseName; btnOpenLink is wired to this
			// handler too.
			Ixrorio.App.ProcessStarter.OpenURL(this.m_information.GetFullName());
		}
		private void btnOpenHiveInWebBrowser_Click(object sender, EventArgs e) {
			Ixrorio.App.ProcessStarter.OpenURL(this.m_information.GetLocalizedName());
		}
		private void btnClose_Click(object sender, System.ComponentModel.CancelEventArgs e) {
			// Cancel only hides the form; the instance is not disposed here.
			this.Hide();
		}

		private void Label_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e) {
			// Markup links with an empty target are ignored.
			if (e.HRef != String.Empty) {
				Ixrorio.App.ProcessStarter.OpenURL(e.HRef);
			}
		}
		private void lblInstructions_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e) {
			Ixrorio.App.ProcessStarter.OpenURL(e.HRef);
		}
		private void cbxAgreeToTerms_CheckedChanged(object sender, System.EventArgs e) {
			lblErrorAgreeToTerms.Visible = ! cbxAgreeToTerms.Checked;
		}
		private void lblToggleAdvancedOptions_Click(object sender, System.EventArgs e) {
			// Flips the panel and swaps the label text between two resources to match the panel's
			// new state.
			this.pnlAdvancedOptions.Visible = ! pnlAdvancedOptions.Visible;
			if (this.pnlAdvancedOptions.Visible) 
				lblToggleAdvancedOptions.Text = Resources.CENTRALSERVER_Hive_LINKWANT ;
			else
				lblToggleAdvancedOptions.Text = Resources.CENTRALSERVER_Hive_LINK ;
		}
		private void cbxEmailLinkToOthers_CheckedChanged(object sender, System.EventArgs e) {
			this.pnlEmailLinkToOthers.Enabled = cbxEmailLinkToOthers.Checked ;
		}
		private void lnkLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			Ixrorio.App.ProcessStarter.OpenURL(m_information.GetFullName()); 
		}
		private void lnkHiveLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			Ixrorio.App.ProcessStarter.OpenURL(m_information.GetLocalizedName()); 
		}
		/// <summary>
		/// Acts according to the current page, and each branch may set e.Cancel to hold the wizard
		/// on that page. Pages without a branch, such as pageFinish, advance with no checks.
		/// </summary>
		private void wvMain_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e) {
			if (wvMain.SelectedPage == this.pageUploadToHive) {
				UploadMapToHive(e);
			}
			else if (wvMain.SelectedPage == this.pageHiveLink) {
				ToSingleEmailAddress(e);
			}
			else if (wvMain.SelectedPage == this.pageEmailLinkToOthers) {
				// Email a link to others.
				EmailLinkToOthers(e);
			}
		}

		private void wvMain_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e) {
			// Finish also just hides the form, leaving disposal to the caller.
			Hide();
		}
		#endregion
		#region Other Public Methods
		/// <summary>
		/// Clean up the resources used.
		/// </summary>
		protected override void Dispose( bool disposing) {
			// Designer components are disposed only on explicit disposal, not when called from a
			// finalizer.
			if( disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Set up the GUI controls and their events.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUploadToHiveWizard));
			this.wvMain = new DevComponents.DotNetBar.Wizard();
			this.pageUploadToHive = new DevComponents.DotNetBar.WizardPage();
			this.lblIntro = new DevComponents.DotNetBar.LabelX();
			this.cbxAgreeToTerms = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cbxPrivate = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblPrivate = new DevComponents.DotNetBar.LabelX();
			this.cbxPublic = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblPublic = new DevComponents.DotNetBar.LabelX();
			this.lblErrorAgreeToTerms = new DevComponents.DotNetBar.LabelX();
			this.lblToggleAdvancedOptions = new DevComponents.DotNetBar.LabelX();
			this.pnlAdvancedOptions = new DevComponents.DotNetBar.PanelEx();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblErrorMsgUploadedBy = new DevComponents.DotNetBar.LabelX();
			this.cbxUseMapName = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.tbxUploadedBy = new System.Windows.Forms.TextBox();
			this.cbxUploadedBy = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblErrorPasswordOptional = new DevComponents.DotNetBar.LabelX();
			this.cbxNoPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.tbxPasswordOptional = new System.Windows.Forms.TextBox();
			this.cbxProtectWithPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblUploadedBy = new DevComponents.DotNetBar.LabelX();
			this.lblPasswordOptional = new DevComponents.DotNetBar.LabelX();
			this.lblInstructions = new DevComponents.DotNetBar.LabelX();
			this.pageHiveLink = new DevComponents.DotNetBar.WizardPage();
			this.lblEmailAddress = new DevComponents.DotNetBar.LabelX();
			this.lblErrorEmails = new DevComponents.DotNetBar.LabelX();
			this.tbxHiveLinkMessage = new System.Windows.Forms.TextBox();
			this.tbxEmailAddress = new System.Windows.Forms.TextBox();
			this.lblMessageToEnterToUserAccessingLink = new DevComponents.DotNetBar.LabelX();
			this.btnCopyLinkToClipboard = new DevComponents.DotNetBar.ButtonX();
			this.lnkHiveLink = new System.Windows.Forms.LinkLabel();
			this.btnOpenLink = new DevComponents.DotNetBar.ButtonX();
			this.lblHiveIDLabel = new DevComponents.DotNetBar.LabelX();
			this.lblHiveFolderLabel = new DevComponents.DotNetBar.LabelX();
			this.lblOpenBrowser = new DevComponents.DotNetBar.LabelX();
			this.lbl1 = new DevComponents.DotNetBar.LabelX();
			this.lblExpiry = new DevComponents.DotNetBar.LabelX();
			this.lnkLink = new System.Windows.Forms.LinkLabel();
			this.lblHiveLinkMessage = new DevComponents.DotNetBar.LabelX();
			this.lblLink = new DevComponents.DotNetBar.LabelX();
			this.lblHiveLink = new DevComponents.DotNetBar.LabelX();
			this.tbxPreferredFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.pageEmailLinkToOthers = new DevComponents.DotNetBar.WizardPage();
			this.cbxEmailLinkToOthers = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.pnlEmailLinkToOthers = new DevComponents.DotNetBar.PanelEx();
			this.lblSenderName = new DevComponents.DotNetBar.LabelX();
			this.lblEmailAddressesOfOthers = new DevComponents.DotNetBar.LabelX();
			this.tbxSenderName = new System.Windows.Forms.TextBox();
			this.tbxEmailAddressesOfOthers = new System.Windows.Forms.TextBox();
			this.tbxMessage = new System.Windows.Forms.TextBox();
			this.lblEmailFromAddress = new DevComponents.DotNetBar.LabelX();
			this.lblMessageOptional = new DevComponents.DotNetBar.LabelX();
			this.lblEmailAddressSeparatedBySemiColons = new DevComponents.DotNetBar.LabelX();
			this.pageFinish = new DevComponents.DotNetBar.WizardPage();
			this.btnOpenLinkInWebBrowser = new DevComponents.DotNetBar.ButtonX();
			this.btnOpenHiveInWebBrowser = new DevComponents.DotNetBar.ButtonX();
			this.pageDone = new DevComponents.DotNetBar.WizardPage();
			this.lblMapUploaded = new DevComponents.DotNetBar.LabelX();
			this.lblUploadToHiveCancelled = new DevComponents.DotNetBar.LabelX();
			this.lblEmailsNotSent = new DevComponents.DotNetBar.LabelX();
			this.lblSendingInfoLabel = new DevComponents.DotNetBar.LabelX();
			this.wvMain.SuspendLayout();
			this.pageUploadToHive.SuspendLayout();
			this.pnlAdvancedOptions.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pageHiveLink.SuspendLayout();
			this.pageEmailLinkToOthers.SuspendLayout();
			this.pnlEmailLinkToOthers.SuspendLayout();
			this.pageFinish.SuspendLayout();
			this.SuspendLayout();
			// 
			// wvMain
			// 
			resources.ApplyResources(this.wvMain, "wvMain");
			this.wvMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
			this.wvMain.BackgroundImage = ((System.Drawing.Image)(ImageResources.HiveWizardBackground()));
			this.wvMain.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
			this.wvMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.wvMain.FinishButtonTabIndex = 3;
			this.wvMain.FooterHeight = 30;
			this.wvMain.FooterStyle.BackColor = System.Drawing.Color.Transparent;
			this.wvMain.ForeColor = System.Drawing.Color.FromArgb(15,57,129);
			this.wvMain.HeaderCaptionFont = new System.Drawing.Font(Ixrorio.GUI.Properties.Resources.FORM_Wizards_FONT, 12F, System.Drawing.FontStyle.Bold);
			this.wvMain.HeaderDescriptionVisible = false;
			this.wvMain.HeaderHeight = 55;
			this.wvMain.HeaderImage = ((System.Drawing.Image)(ImageResources.HiveWizardImage()));
			this.wvMain.HeaderImageAlignment = DevComponents.DotNetBar.eWizardTitleImageAlignment.Left;
			this.wvMain.HeaderImageSize = new System.Drawing.Size(32, 32);
			this.wvMain.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
			this.wvMain.HeaderStyle.BackColorGradientAngle = 90;
			this.wvMain.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.wvMain.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
			this.wvMain.HeaderStyle.BorderBottomWidth = 1;
			this.wvMain.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
			this.wvMain.HeaderStyle.BorderLeftWidth = 1;
			this.wvMain.HeaderStyle.BorderRightWidth = 1;
			this.wvMain.HeaderStyle.BorderTopWidth = 1;
			this.wvMain.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.wvMain.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.wvMain.HeaderTitleIndent = 46;
			this.wvMain.HelpButtonVisible = false;
			this.wvMain.LicenseKey = Ixrorio.GUI.Properties.Resources.LICENSE_key;
			this.wvMain.Name = "wvMain";
			this.wvMain.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.pageUploadToHive,
            this.pageHiveLink,
            this.pageEmailLinkToOthers,
            this.pageFinish,
            this.pageDone});
			this.wvMain.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.WizardPageChanged);
			this.wvMain.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.btnClose_Click);
			this.wvMain.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wvMain_NextButtonClick);
			this.wvMain.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wvMain_FinishButtonClick);
			// 
			// pageUploadToHive
			// 
			resources.ApplyResources(this.pageUploadToHive, "pageUploadToHive");
			this.pageUploadToHive.BackColor = System.Drawing.Color.Transparent;
			this.pageUploadToHive.Controls.Add(this.lblIntro);
			this.pageUploadToHive.Controls.Add(this.cbxAgreeToTerms);
			this.pageUploadToHive.Controls.Add(this.cbxPrivate);
			this.pageUploadToHive.Controls.Add(this.lblPrivate);
			this.pageUploadToHive.Controls.Add(this.cbxPublic);
			this.pageUploadToHive.Controls.Add(this.lblPublic);
			this.pageUploadToHive.Controls.Add(this.lblErrorAgreeToTerms);
			this.pageUploadToHive.Controls.Add(this.lblToggleAdvancedOptions);
			this.pageUploadToHive.Controls.Add(this.pnlAdvancedOptions);
			this.pageUploadToHive.Controls.Add(this.lblInstructions);
			this.pageUploadToHive.Name = "pageUploadToHive";
			// 
			// lblIntro
			// 
			resources.ApplyResources(this.lblIntro, "lblIntro");
			this.lblIntro.Name = "lblIntro";
			this.lblIntro.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.Label_MarkupLinkClick);
			// 
			// cbxAgreeToTerms
			// 
			resources.ApplyResources(this.cbxAgreeToTerms, "cbxAgreeToTerms");
			this.cbxAgreeToTerms.Name = "cbxAgreeToTerms";
			this.cbxAgreeToTerms.CheckedChanged += new System.EventHandler(this.cbxAgreeToTerms_CheckedChanged);
			// 
			// cbxPrivate
			// 
			resources.ApplyResources(this.cbxPrivate, "cbxPrivate");
			this.cbxPrivate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.cbxPrivate.Name = "cbxPrivate";
			this.cbxPrivate.CheckedChanged += new System.EventHandler(this.cbxPrivate_CheckedChanged);
			// 
			// lblPrivate
			// 
			resources.ApplyResources(this.lblPrivate, "lblPrivate");
			this.lblPrivate.ForeColor = System.Drawing.Color.FromArgb(15,57,129);
			this.lblPrivate.Name = "lblPrivate";
			this.lblPrivate.TextLineAlignment = System.Drawing.StringAlignment.Far;
			// 
			// cbxPublic
			// 
			resources.ApplyResources(this.cbxPublic, "cbxPublic");
			this.cbxPublic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.cbxPublic.Checked = true;
			this.cbxPublic.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxPublic.CheckValue = "Y";
			this.cbxPublic.Name = "cbxPublic";
			// 
			// lblPublic
			// 
			resources.ApplyResources(this.lblPublic, "lblPublic");
			this.lblPublic.Name = "lblPublic";
			// 
			// lblErrorAgreeToTerms
			// 
			resources.ApplyResources(this.lblErrorAgreeToTerms, "lblErrorAgreeToTerms");
			this.lblErrorAgreeToTerms.ForeColor = System.Drawing.Color.Red;
			this.lblErrorAgreeToTerms.Name = "lblErrorAgreeToTerms";
			this.lblErrorAgreeToTerms.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblErrorAgreeToTerms.WordWrap = true;
			this.lblErrorAgreeToTerms.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.Label_MarkupLinkClick);
			// 
			// lblToggleAdvancedOptions
			// 
			this.lblToggleAdvancedOptions.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblToggleAdvancedOptions.FocusCuesEnabled = true;
			resources.ApplyResources(this.lblToggleAdvancedOptions, "lblToggleAdvancedOptions");
			this.lblToggleAdvancedOptions.Name = "lblToggleAdvancedOptions";
			this.lblToggleAdvancedOptions.TextLineAlignment = System.Drawing.StringAlignment.Far;
			this.lblToggleAdvancedOptions.Click += new System.EventHandler(this.lblToggleAdvancedOptions_Click);
			// 
			// pnlAdvancedOptions
			// 
			this.pnlAdvancedOptions.CanvasColor = System.Drawing.Color.Transparent;
			this.pnlAdvancedOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlAdvancedOptions.Controls.Add(this.panel1);
			this.pnlAdvancedOptions.Controls.Add(this.panel2);
			this.pnlAdvancedOptions.Controls.Add(this.lblUploadedBy);
			this.pnlAdvancedOptions.Controls.Add(this.lblPasswordOptional);
			resources.ApplyResources(this.pnlAdvancedOptions, "pnlAdvancedOptions");
			this.pnlAdvancedOptions.Name = "pnlAdvancedOptions";
			this.pnlAdvancedOptions.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlAdvancedOptions.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlAdvancedOptions.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlAdvancedOptions.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.pnlAdvancedOptions.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlAdvancedOptions.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlAdvancedOptions.Style.GradientAngle = 90;
			this.pnlAdvancedOptions.TabStop = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblErrorMsgUploadedBy);
			this.panel1.Controls.Add(this.cbxUseMapName);
			this.panel1.Controls.Add(this.tbxUploadedBy);
			this.panel1.Controls.Add(this.cbxUploadedBy);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lblErrorMsgUploadedBy
			// 
			resources.ApplyResources(this.lblErrorMsgUploadedBy, "lblErrorMsgUploadedBy");
			this.lblErrorMsgUploadedBy.ForeColor = System.Drawing.Color.Red;
			this.lblErrorMsgUploadedBy.Name = "lblErrorMsgUploadedBy";
			this.lblErrorMsgUploadedBy.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblErrorMsgUploadedBy.WordWrap = true;
			// 
			// cbxUseMapName
			// 
			resources.ApplyResources(this.cbxUseMapName, "cbxUseMapName");
			this.cbxUseMapName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.cbxUseMapName.Checked = true;
			this.cbxUseMapName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxUseMapName.CheckValue = "Y";
			this.cbxUseMapName.FocusCuesEnabled = false;
			this.cbxUseMapName.Name = "cbxUseMapName";
			this.cbxUseMapName.CheckedChanged += new System.EventHandler(this.cbxUseMapName_CheckedChanged);
			// 
			// tbxUploadedBy
			// 
			resources.ApplyResources(this.tbxUploadedBy, "tbxUploadedBy");
			this.tbxUploadedBy.Name = "tbxUploadedBy";
			// 
			// cbxUploadedBy
			// 
			resources.ApplyResources(this.cbxUploadedBy, "cbxUploadedBy");
			this.cbxUploadedBy.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.cbxUploadedBy.FocusCuesEnabled = false;
			this.cbxUploadedBy.Name = "cbxUploadedBy";
			this.cbxUploadedBy.CheckedChanged += new System.EventHandler(this.cbxUploadedBy_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblErrorPasswordOptional);
			this.panel2.Controls.Add(this.cbxNoPassword);
			this.panel2.Controls.Add(this.tbxPasswordOptional);
			this.panel2.Controls.Add(this.cbxProtectWithPassword);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// lblErrorPasswordOptional
			// 
			resources.ApplyResources(this.lblErrorPasswordOptional, "lblErrorPasswordOptional");
			this.lblErrorPasswordOptional.ForeColor = System.Drawing.Color.Red;
			this.lblErrorPasswordOptional.Name = "lblErrorPasswordOptional";
			this.lblErrorPasswordOptional.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblErrorPasswordOptional.WordWrap = true;
			// 
			// cbxNoPassword
			// 
			resources.ApplyResources(this.cbxNoPassword, "cbxNoPassword");
			this.cbxNoPassword.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.cbxNoPassword.Checked = true;
			this.cbxNoPassword.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxNoPassword.CheckValue = "Y";
			this.cbxNoPassword.FocusCuesEnabled = false;
			this.cbxNoPassword.Name = "cbxNoPassword";
			this.cbxNoPassword.CheckedChanged += new System.EventHandler(this.cbxNoPassword_CheckedChanged);
			// 
			// tbxPasswordOptional
			// 
			resources.ApplyResources(this.tbxPasswordOptional, "tbxPasswordOptional");
			this.tbxPasswordOptional.Name = "tbxPasswordOptional";
			// 
			// cbxProtectWithPassword
			// 
			resources.ApplyResources(this.cbxProtectWithPassword, "cbxProtectWithPassword");
			this.cbxProtectWithPassword.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.cbxProtectWithPassword.FocusCuesEnabled = false;
			this.cbxProtectWithPassword.Name = "cbxProtectWithPassword";
			this.cbxProtectWithPassword.CheckedChanged += new System.EventHandler(this.cbxProtectWithPassword_CheckedChanged);
			// 
			// lblUploadedBy
			// 
			resources.ApplyResources(this.lblUploadedBy, "lblUploadedBy");
			this.lblUploadedBy.ForeColor = System.Drawing.Color.Black;
			this.lblUploadedBy.Name = "lblUploadedBy";
			// 
			// lblPasswordOptional
			// 
			resources.ApplyResources(this.lblPasswordOptional, "lblPasswordOptional");
			this.lblPasswordOptional.ForeColor = System.Drawing.Color.Black;
			this.lblPasswordOptional.Name = "lblPasswordOptional";
			// 
			// lblInstructions
			// 
			resources.ApplyResources(this.lblInstructions, "lblInstructions");
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblInstructions.WordWrap = true;
			this.lblInstructions.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.Label_MarkupLinkClick);
			// 
			// pageHiveLink
			// 
			resources.ApplyResources(this.pageHiveLink, "pageHiveLink");
			this.pageHiveLink.AntiAlias = false;
			this.pageHiveLink.BackColor = System.Drawing.Color.Transparent;
			this.pageHiveLink.Controls.Add(this.lblEmailAddress);
			this.pageHiveLink.Controls.Add(this.lblErrorEmails);
			this.pageHiveLink.Controls.Add(this.tbxHiveLinkMessage);
			this.pageHiveLink.Controls.Add(this.tbxEmailAddress);
			this.pageHiveLink.Controls.Add(this.lblMessageToEnterToUserAccessingLink);
			this.pageHiveLink.Controls.Add(this.btnCopyLinkToClipboard);
			this.pageHiveLink.Controls.Add(this.lnkHiveLink);
			this.pageHiveLink.Controls.Add(this.btnOpenLink);
			this.pageHiveLink.Controls.Add(this.lblHiveIDLabel);
			this.pageHiveLink.Controls.Add(this.lblHiveFolderLabel);
			this.pageHiveLink.Controls.Add(this.lblOpenBrowser);
			this.pageHiveLink.Controls.Add(this.lbl1);
			this.pageHiveLink.Controls.Add(this.lblExpiry);
			this.pageHiveLink.Controls.Add(this.lnkLink);
			this.pageHiveLink.Controls.Add(this.lblHiveLinkMessage);
			this.pageHiveLink.Controls.Add(this.lblLink);
			this.pageHiveLink.Controls.Add(this.lblHiveLink);
			this.pageHiveLink.Controls.Add(this.tbxPreferredFolder);
			this.pageHiveLink.Name = "pageHiveLink";
			// 
			// lblEmailAddress
			// 
			resources.ApplyResources(this.lblEmailAddress, "lblEmailAddress");
			this.lblEmailAddress.ForeColor = System.Drawing.Color.FromArgb(15,57,129);
			this.lblEmailAddress.Name = "lblEmailAddress";
			// 
			// lblErrorEmails
			// 
			resources.ApplyResources(this.lblErrorEmails, "lblErrorEmails");
			this.lblErrorEmails.ForeColor = System.Drawing.Color.Red;
			this.lblErrorEmails.Name = "lblErrorEmails";
			this.lblErrorEmails.TextAlignment = System.Drawing.StringAlignment.Far;
			this.lblErrorEmails.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblErrorEmails.WordWrap = true;
			// 
			// tbxHiveLinkMessage
			// 
			this.tbxHiveLinkMessage.BackColor = System.Drawing.Color.White;
			this.tbxHiveLinkMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tbxHiveLinkMessage, "tbxHiveLinkMessage");
			this.tbxHiveLinkMessage.Name = "tbxHiveLinkMessage";
			this.tbxHiveLinkMessage.ReadOnly = true;
			// 
			// tbxEmailAddress
			// 
			resources.ApplyResources(this.tbxEmailAddress, "tbxEmailAddress");
			this.tbxEmailAddress.Name = "tbxEmailAddress";
			// 
			// lblMessageToEnterToUserAccessingLink
			// 
			resources.ApplyResources(this.lblMessageToEnterToUserAccessingLink, "lblMessageToEnterToUserAccessingLink");
			this.lblMessageToEnterToUserAccessingLink.ForeColor = System.Drawing.Color.FromArgb(15,57,129);
			this.lblMessageToEnterToUserAccessingLink.Name = "lblMessageToEnterToUserAccessingLink";
			this.lblMessageToEnterToUserAccessingLink.TextAlignment = System.Drawing.StringAlignment.Far;
			this.lblMessageToEnterToUserAccessingLink.TextLineAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btnCopyLinkToClipboard
			// 
			this.btnCopyLinkToClipboard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCopyLinkToClipboard.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(this.btnCopyLinkToClipboard, "btnCopyLinkToClipboard");
			this.btnCopyLinkToClipboard.Name = "btnCopyLinkToClipboard";
			this.btnCopyLinkToClipboard.Click += new System.EventHandler(this.btnCopyLinkToClipboard_Click);
			// 
			// lnkHiveLink
			// 
			resources.ApplyResources(this.lnkHiveLink, "lnkHiveLink");
			this.lnkHiveLink.Name = "lnkHiveLink";
			this.lnkHiveLink.TabStop = true;
			this.lnkHiveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHiveLink_LinkClicked);
			// 
			// btnOpenLink
			// 
			this.btnOpenLink.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOpenLink.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(this.btnOpenLink, "btnOpenLink");
			this.btnOpenLink.Name = "btnOpenLink";
			this.btnOpenLink.Click += new System.EventHandler(this.btnOpenLinkInWebBrowser_Click);
			// 
			// lblHiveIDLabel
			// 
			resources.ApplyResources(this.lblHiveIDLabel, "lblHiveIDLabel");
			this.lblHiveIDLabel.Name = "lblHiveIDLabel";
			// 
			// lblHiveFolderLabel
			// 
			resources.ApplyResources(this.lblHiveFolderLabel, "lblHiveFolderLabel");
			this.lblHiveFolderLabel.Name = "lblHiveFolderLabel";
			// 
			// lblOpenBrowser
			// 
			resources.ApplyResources(this.lblOpenBrowser, "lblOpenBrowser");
			this.lblOpenBrowser.Name = "lblOpenBrowser";
			// 
			// lbl1
			// 
			resources.ApplyResources(this.lbl1, "lbl1");
			this.lbl1.Name = "lbl1";
			this.lbl1.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lbl1.WordWrap = true;
			// 
			// lblExpiry
			// 
			resources.ApplyResources(this.lblExpiry, "lblExpiry");
			this.lblExpiry.Name = "lblExpiry";
			this.lblExpiry.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblExpiry.WordWrap = true;
			// 
			// lnkLink
			// 
			resources.ApplyResources(this.lnkLink, "lnkLink");
			this.lnkLink.Name = "lnkLink";
			this.lnkLink.TabStop = true;
			this.lnkLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLink_LinkClicked);
			// 
			// lblHiveLinkMessage
			// 
			resources.ApplyResources(this.lblHiveLinkMessage, "lblHiveLinkMessage");
			this.lblHiveLinkMessage.Name = "lblHiveLinkMessage";
			// 
			// lblLink
			// 
			resources.ApplyResources(this.lblLink, "lblLink");
			this.lblLink.Name = "lblLink";
			// 
			// lblHiveLink
			// 
			resources.ApplyResources(this.lblHiveLink, "lblHiveLink");
			this.lblHiveLink.Name = "lblHiveLink";
			// 
			// tbxPreferredFolder
			// 
			// 
			// 
			// 
			this.tbxPreferredFolder.Border.Class = "TextBoxBorder";
			resources.ApplyResources(this.tbxPreferredFolder, "tbxPreferredFolder");
			this.tbxPreferredFolder.Name = "tbxPreferredFolder";
			this.tbxPreferredFolder.ReadOnly = true;
			// 
			// pageEmailLinkToOthers
			// 
			resources.ApplyResources(this.pageEmailLinkToOthers, "pageEmailLinkToOthers");
			this.pageEmailLinkToOthers.AntiAlias = false;
			this.pageEmailLinkToOthers.BackColor = System.Drawing.Color.Transparent;
			this.pageEmailLinkToOthers.Controls.Add(this.cbxEmailLinkToOthers);
			this.pageEmailLinkToOthers.Controls.Add(this.pnlEmailLinkToOthers);
			this.pageEmailLinkToOthers.Name = "pageEmailLinkToOthers";
			// 
			// cbxEmailLinkToOthers
			// 
			this.cbxEmailLinkToOthers.Checked = true;
			this.cbxEmailLinkToOthers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxEmailLinkToOthers.CheckValue = "Y";
			resources.ApplyResources(this.cbxEmailLinkToOthers, "cbxEmailLinkToOthers");
			this.cbxEmailLinkToOthers.Name = "cbxEmailLinkToOthers";
			this.cbxEmailLinkToOthers.CheckedChanged += new System.EventHandler(this.cbxEmailLinkToOthers_CheckedChanged);
			// 
			// pnlEmailLinkToOthers
			// 
			this.pnlEmailLinkToOthers.CanvasColor = System.Drawing.Color.Transparent;
			this.pnlEmailLinkToOthers.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlEmailLinkToOthers.Controls.Add(this.lblSenderName);
			this.pnlEmailLinkToOthers.Controls.Add(this.lblEmailAddressesOfOthers);
			this.pnlEmailLinkToOthers.Controls.Add(this.tbxSenderName);
			this.pnlEmailLinkToOthers.Controls.Add(this.tbxEmailAddressesOfOthers);
			this.pnlEmailLinkToOthers.Controls.Add(this.tbxMessage);
			this.pnlEmailLinkToOthers.Controls.Add(this.lblEmailFromAddress);
			this.pnlEmailLinkToOthers.Controls.Add(this.lblMessageOptional);
			this.pnlEmailLinkToOthers.Controls.Add(this.lblEmailAddressSeparatedBySemiColons);
			resources.ApplyResources(this.pnlEmailLinkToOthers, "pnlEmailLinkToOthers");
			this.pnlEmailLinkToOthers.Name = "pnlEmailLinkToOthers";
			this.pnlEmailLinkToOthers.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlEmailLinkToOthers.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlEmailLinkToOthers.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlEmailLinkToOthers.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.pnlEmailLinkToOthers.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlEmailLinkToOthers.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlEmailLinkToOthers.Style.GradientAngle = 90;
			// 
			// lblSenderName
			// 
			resources.ApplyResources(this.lblSenderName, "lblSenderName");
			this.lblSenderName.ForeColor = System.Drawing.Color.Black;
			this.lblSenderName.Name = "lblSenderName";
			this.lblSenderName.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblSenderName.WordWrap = true;
			// 
			// lblEmailAddressesOfOthers
			// 
			resources.ApplyResources(this.lblEmailAddressesOfOthers, "lblEmailAddressesOfOthers");
			this.lblEmailAddressesOfOthers.ForeColor = System.Drawing.Color.Black;
			this.lblEmailAddressesOfOthers.Name = "lblEmailAddressesOfOthers";
			this.lblEmailAddressesOfOthers.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblEmailAddressesOfOthers.WordWrap = true;
			// 
			// tbxSenderName
			// 
			resources.ApplyResources(this.tbxSenderName, "tbxSenderName");
			this.tbxSenderName.Name = "tbxSenderName";
			// 
			// tbxEmailAddressesOfOthers
			// 
			resources.ApplyResources(this.tbxEmailAddressesOfOthers, "tbxEmailAddressesOfOthers");
			this.tbxEmailAddressesOfOthers.Name = "tbxEmailAddressesOfOthers";
			// 
			// tbxMessage
			// 
			this.tbxMessage.AcceptsReturn = true;
			resources.ApplyResources(this.tbxMessage, "tbxMessage");
			this.tbxMessage.Name = "tbxMessage";
			// 
			// lblEmailFromAddress
			// 
			resources.ApplyResources(this.lblEmailFromAddress, "lblEmailFromAddress");
			this.lblEmailFromAddress.ForeColor = System.Drawing.Color.Black;
			this.lblEmailFromAddress.Name = "lblEmailFromAddress";
			// 
			// lblMessageOptional
			// 
			resources.ApplyResources(this.lblMessageOptional, "lblMessageOptional");
			this.lblMessageOptional.ForeColor = System.Drawing.Color.Black;
			this.lblMessageOptional.Name = "lblMessageOptional";
			this.lblMessageOptional.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblMessageOptional.WordWrap = true;
			// 
			// lblEmailAddressSeparatedBySemiColons
			// 
			resources.ApplyResources(this.lblEmailAddressSeparatedBySemiColons, "lblEmailAddressSeparatedBySemiColons");
			this.lblEmailAddressSeparatedBySemiColons.ForeColor = System.Drawing.Color.Black;
			this.lblEmailAddressSeparatedBySemiColons.Name = "lblEmailAddressSeparatedBySemiColons";
			// 
			// pageFinish
			// 
			resources.ApplyResources(this.pageFinish, "pageFinish");
			this.pageFinish.AntiAlias = false;
			this.pageFinish.BackColor = System.Drawing.Color.Transparent;
			this.pageFinish.Controls.Add(this.btnOpenLinkInWebBrowser);
			this.pageFinish.Controls.Add(this.btnOpenHiveInWebBrowser);
			this.pageFinish.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			this.pageFinish.Name = "pageFinish";
			this.pageFinish.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			// 
			// btnOpenLinkInWebBrowser
			// 
			this.btnOpenLinkInWebBrowser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOpenLinkInWebBrowser.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOpenLinkInWebBrowser.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenLinkInWebBrowser.Image")));
			resources.ApplyResources(this.btnOpenLinkInWebBrowser, "btnOpenLinkInWebBrowser");
			this.btnOpenLinkInWebBrowser.Name = "btnOpenLinkInWebBrowser";
			this.btnOpenLinkInWebBrowser.Click += new System.EventHandler(this.btnOpenLinkInWebBrowser_Click);
			// 
			// btnOpenHiveInWebBrowser
			// 
			this.btnOpenHiveInWebBrowser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOpenHiveInWebBrowser.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOpenHiveInWebBrowser.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenHiveInWebBrowser.Image")));
			resources.ApplyResources(this.btnOpenHiveInWebBrowser, "btnOpenHiveInWebBrowser");
			this.btnOpenHiveInWebBrowser.Name = "btnOpenHiveInWebBrowser";
			this.btnOpenHiveInWebBrowser.Click += new System.EventHandler(this.btnOpenHiveInWebBrowser_Click);
			// 
			// pageDone
			// 
			resources.ApplyResources(this.pageDone, "pageDone");
			this.pageDone.AntiAlias = false;
			this.pageDone.BackColor = System.Drawing.Color.Transparent;
			this.pageDone.InteriorPage = false;
			this.pageDone.Name = "pageDone";
			// 
			// lblMapUploaded
			// 
			resources.ApplyResources(this.lblMapUploaded, "lblMapUploaded");
			this.lblMapUploaded.BackColor = System.Drawing.Color.FromArgb(205,229,253);
			this.lblMapUploaded.Name = "lblMapUploaded";
			this.lblMapUploaded.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.Label_MarkupLinkClick);
			// 
			// lblUploadToHiveCancelled
			// 
			resources.ApplyResources(this.lblUploadToHiveCancelled, "lblUploadToHiveCancelled");
			this.lblUploadToHiveCancelled.BackColor = System.Drawing.Color.FromArgb(205,229,253);
			this.lblUploadToHiveCancelled.Name = "lblUploadToHiveCancelled";
			this.lblUploadToHiveCancelled.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.Label_MarkupLinkClick);
			// 
			// lblEmailsNotSent
			// 
			resources.ApplyResources(this.lblEmailsNotSent, "lblEmailsNotSent");
			this.lblEmailsNotSent.BackColor = System.Drawing.Color.FromArgb(205,229,253);
			this.lblEmailsNotSent.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.lblEmailsNotSent.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
			this.lblEmailsNotSent.Name = "lblEmailsNotSent";
			this.lblEmailsNotSent.TextAlignment = System.Drawing.StringAlignment.Far;
			this.lblEmailsNotSent.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.Label_MarkupLinkClick);
			// 
			// lblSendingInfoLabel
			// 
			resources.ApplyResources(this.lblSendingInfoLabel, "lblSendingInfoLabel");
			this.lblSendingInfoLabel.BackColor = System.Drawing.Color.FromArgb(205,229,253);
			this.lblSendingInfoLabel.Name = "lblSendingInfoLabel";
			this.lblSendingInfoLabel.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.Label_MarkupLinkClick);
			// 
			// FormUploadToHiveWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblUploadToHiveCancelled);
			this.Controls.Add(this.lblSendingInfoLabel);
			this.Controls.Add(this.lblEmailsNotSent);
			this.Controls.Add(this.lblMapUploaded);
			this.Controls.Add(this.wvMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUploadToHiveWizard";
			this.ShowInTaskbar = false;
			this.wvMain.ResumeLayout(false);
			this.pageUploadToHive.ResumeLayout(false);
			this.pageUploadToHive.PerformLayout();
			this.pnlAdvancedOptions.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.pageHiveLink.ResumeLayout(false);
			this.pageHiveLink.PerformLayout();
			this.pageEmailLinkToOthers.ResumeLayout(false);
			this.pnlEmailLinkToOthers.ResumeLayout(false);
			this.pnlEmailLinkToOthers.PerformLayout();
			this.pageFinish.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
