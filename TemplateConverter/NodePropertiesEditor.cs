/*
 * Exposes the selected node's edit prompt and heading lock to a property grid, writing each change
 * straight to the node's controller and refreshing its view. Both values are read only once, in
 * the constructor, so each new selection needs a new instance; TemplateEditor builds one on every
 * action refresh.
 */
using System;
using System.Drawing.Design;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.Views;
using Ixrorio.Views.Fern;
using System.ComponentModel;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// Provides a way to edit the properties of the currently selected node.
	/// </summary>
	public class NodePropertiesEditor
	{
        public ControllerNode Controller;

        private string _editPrompt;
        private bool _lockHeading;

        public NodePropertiesEditor(ControllerNode c)
        {
            // A null controller fails the contract check here, before any member is read.
            DBC.Require(c != null);
            Controller = c;
            _editPrompt = GetEditPromptText();
            _lockHeading = Controller.Presentation.HeadingLocked;
        }

		#region Custom properties

        [DisplayName("Custom Edit Prompt")]
        [Description("This will appear as the edit prompt text")]
        [Category("Current Node Properties")]
        public string EditPrompt
        {
            get
            {
                return _editPrompt;
            }
            set
            {
                // A blank or whitespace-only value sets the node's prompt to null and then reads
                // it back through GetEditPromptText, which turns null into an empty string.
                if (value.Trim().Length == 0) {
                    Controller.Abstraction.EditPrompt = null;
                    _editPrompt = GetEditPromptText();
                } else {
                    Controller.Abstraction.EditPrompt = value;
                    _editPrompt = value;
                }
                Controller.View.Refresh();
            }
        }

        private string GetEditPromptText()
        {
            return Controller.Abstraction.EditPrompt ?? "";
        }
		
        [Category("Current Node Properties")]
        [DisplayName("Lock heading")]
        [Description("Lock heading so that it cannot be edited while editing box text")]
        public bool LockHeading {
            get
            {
                return _lockHeading;
            }
            set
            {
                _lockHeading = value;
                // The field is assigned first, so the grid and the node's presentation hold the
                // same value before the view redraws.
                Controller.Presentation.HeadingLocked = _lockHeading;
                Controller.View.Refresh();
            }
        }
		#endregion
	}
}
