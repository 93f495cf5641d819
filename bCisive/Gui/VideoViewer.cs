/*
 * A fixed-size modal dialog that shows a page in an embedded browser. Show sizes the form, sets
 * the browser URL and blocks until the user closes the dialog.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;

namespace Ixrorio.bCisive.Gui
{
    /// <summary>
    /// Dialog that shows a video page in an embedded browser.
    /// </summary>
    public class VideoViewer : DevComponents.DotNetBar.Office2007Form
    {
        private IContainer components;
        private WebBrowser B_Browser;

        public VideoViewer( )
        {
            InitializeComponent();
        }
 
        /// <summary>
        /// Width and height set the outer form size, including border and title bar. The URL is
        /// assigned before ShowDialog, so loading begins before the dialog appears, and this call
        /// returns only once the dialog is closed.
        /// </summary>
        public void Show( IWin32Window owner, int width, int height, Uri url )
        {
            Width  = width;
            Height = height;
            B_Browser.Url = url;
            ShowDialog( owner );
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.B_Browser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // B_Browser
            // 
            this.B_Browser.AllowNavigation = false;
            this.B_Browser.AllowWebBrowserDrop = false;
            this.B_Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.B_Browser.IsWebBrowserContextMenuEnabled = false;
            this.B_Browser.Location = new System.Drawing.Point(0, 0);
            this.B_Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.B_Browser.Name = "B_Browser";
            this.B_Browser.ScrollBarsEnabled = false;
            this.B_Browser.Size = new System.Drawing.Size(452, 447);
            this.B_Browser.TabIndex = 0;
            this.B_Browser.WebBrowserShortcutsEnabled = false;
            this.B_Browser.ScriptErrorsSuppressed = false;
            // 
            // frmBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(452, 447);
            this.Controls.Add(this.B_Browser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
        #endregion
    }    
}
