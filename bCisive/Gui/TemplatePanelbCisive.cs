/*
 * Holds template metadata and styles the template browser panel. TemplateInfo is an immutable
 * record of a template's group, name, display name and description. TemplatePanelbCisive takes its
 * layout and drawing from PanelTemplateBase and only sets that base's size, colors and icons.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrorio.bCisive.Gui
{
    /// <summary>
    /// All fields are readonly and set only in the constructor, so an instance never changes after
    /// creation.
    /// </summary>
    public class TemplateInfo
    {
        public readonly string DisplayName;
        public readonly string Group;
        public readonly string TemplateName;
        public readonly string TemplateDescription;

        /// <summary>
        /// Argument order is group, name, display name, description. Swapping name and displayName
        /// puts the label into TemplateName.
        /// </summary>
        public TemplateInfo( string group, string name, string displayName, string description )
        {
            Group               = group;
            TemplateName        = name;
            DisplayName         = displayName;
            TemplateDescription = description;
        }
    }

    public class TemplatePanelbCisive : Ixrorio.GUI.PanelTemplateBase
    {
        private IContainer components;

        /// <summary>
        /// ConstructTemplatePanelbCisive runs first, so the size and layout are set before the
        /// base's colors and icons are assigned.
        /// </summary>
        public TemplatePanelbCisive()
        {

            ConstructTemplatePanelbCisive();

            // Dark gray behind the scrollable list, with white subheadings and a
            // white-to-light-gray background pair.
            SC_TemplateScrollableControl.BackColor	= Color.FromArgb( 83, 83, 83 );
            SubHeadingColor			                = Color.White;
            BackgroundColor1		                = Color.White;
            BackgroundColor2		                = Color.FromArgb( 204, 204, 204 );

            // Outline, highlight and font colors are all shades of gray.
            OutlineColor            				= Color.FromArgb( 128, 130, 133 );
            HighlightColor			                = Color.FromArgb( 198, 198, 198 );
            FontColor			                    = Color.FromArgb( 88,  88,  88  );

            ExpandedIcon                            = ImageResources.ExpandedIcon();
            CollapsedIcon                           = ImageResources.CollapseIcon();
            HelpImage                               = ImageResources.HelpIcon();
        }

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

        #region Windows Forms Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void ConstructTemplatePanelbCisive()
        {

            this.SuspendLayout();

            // The scrollable control is given the panel's own size, 551 by 521.
            SC_TemplateScrollableControl.Size = new System.Drawing.Size(551, 521);

            //
            // TemplatePanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered      = true;
            this.Name                = "TemplatePanel";
            this.Size                = new System.Drawing.Size(551, 521);
          	this.ResumeLayout( false );
        }

        #endregion

    }
}
