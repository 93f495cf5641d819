/*
 * Provides a reusable window for editing one TemplateEditor's template and node properties. The
 * second constructor subscribes to the editor's PropertiesUpdated event and fills the type combo
 * from AvailableTemplateTypes. Loading a file binds TemplateProperties to the upper grid and syncs
 * the combo. Changing the combo calls SetType and rebinds that grid. Each editor update rebinds
 * the node grid and sets which buttons are enabled. Closing only hides the form, and each time it
 * is shown again the editor refreshes the current node. ImageEditorWithPath lets a property grid
 * pick an image file, remembering the last path chosen.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Ixrorio.TemplateConverter
{
	public class TemplateEditorForm : Office2007Form
	{
		/// <summary>
		/// The dialogs live as long as the form, so the filters set through the properties below
		/// and the last file name stay across clicks.
		/// </summary>
		OpenFileDialog _ofd;

		SaveFileDialog _sfd;
		
 		// The name of the file loaded
		string _fileName;
		
 		// The template we're editing
		TemplateEditor Editor;
		
 		/// <summary>
		/// Designer variable
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PropertyGrid PG_TemplateProperties;
		private DevComponents.DotNetBar.ButtonX B_Load;
		private DevComponents.DotNetBar.ButtonX B_Save;
		private DevComponents.DotNetBar.ButtonX B_NextNode;
		private System.Windows.Forms.PropertyGrid PG_NodeProperties;
		private DevComponents.DotNetBar.Controls.GroupPanel GP_NodeProperties;
		private DevComponents.DotNetBar.LabelX L_NodeProperties;
		private DevComponents.DotNetBar.Controls.GroupPanel GP_TemplateProperties;
		private DevComponents.DotNetBar.LabelX L_TempateProperties;
		private DevComponents.DotNetBar.ButtonX B_Clear;
		private DevComponents.DotNetBar.Controls.ComboBoxEx CBX_TemplateType;
		
 		/// <summary>
 		/// This constructor leaves Editor null; every handler below uses Editor, so a working form
 		/// needs the other constructor.
 		/// </summary>
 		public TemplateEditorForm()
		{
			InitializeComponent();
			_ofd = new OpenFileDialog();

			_sfd = new SaveFileDialog();
			// A name typed without an extension gets one from the selected filter.
			_sfd.AddExtension = true;
		}
		
 		public TemplateEditorForm(TemplateEditor editor)
			: this()
		{
			Editor = editor;
			Editor.PropertiesUpdated += new PropertiesUpdatedHandler(editor_PropertiesUpdated);
			foreach (string s in Editor.AvailableTemplateTypes)
			{
				DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
				item.Text = s;
				this.CBX_TemplateType.Items.Add(item);
			}
			// Setting the index runs CBX_TemplateType_SelectedIndexChanged, which calls SetType
			// with the first type and binds the template grid; an empty type list makes this line
			// throw.
			CBX_TemplateType.SelectedIndex = 0;
		}

		public string OpenFileDialogFilter
		{
			set { _ofd.Filter = value; }
			get { return _ofd.Filter; }
		}
		public string SaveFileDialogFilter
		{
			set { _sfd.Filter = value; }
			get { return _sfd.Filter; }
		}

		/// <summary>
		/// Runs on every editor update: the node grid is rebound, the template grid redraws its
		/// current object, and Save and NextNode follow TemplateProperties.Enabled; NextNode is
		/// also disabled when SingleNode is set.
		/// </summary>
		void editor_PropertiesUpdated()
		{
			PG_NodeProperties.SelectedObject = Editor.NodeProperties;
			PG_TemplateProperties.Refresh();
			PG_TemplateProperties.Enabled = Editor.TemplateProperties.Enabled;
			B_Save.Enabled = Editor.TemplateProperties.Enabled;
			B_NextNode.Enabled = Editor.TemplateProperties.Enabled && !Editor.SingleNode;
		}

		/// <summary>
		/// Wired to B_Clear; Refresh redraws the grid over the same bound object after Clear
		/// changes it.
		/// </summary>
		void B_New_Click(object sender, System.EventArgs e)
		{
			Editor.Clear();
			PG_TemplateProperties.Refresh();
		}

		void B_Load_Click(object sender, System.EventArgs e)
		{
			if (_ofd.ShowDialog() == DialogResult.OK)
			{
				_fileName = _ofd.FileName;
				Editor.LoadTemplate(_fileName);
				this.PG_TemplateProperties.SelectedObject = Editor.TemplateProperties;
				// Select the right template type
				string templateType = Editor.TemplateProperties.Type;
				// The type is matched by text; with no match, or when the matching item is already
				// selected, no SelectedIndexChanged fires and SetType is not called.
				foreach (DevComponents.Editors.ComboItem item in this.CBX_TemplateType.Items)
				{
					if (item.Text == templateType)
					{
						this.CBX_TemplateType.SelectedItem = item;
						break;
					}
				}
			}
		}
		
 		void B_Save_Click(object sender, System.EventArgs e)
		{
			// Save needs a bound template grid, which only Load or a type selection provides.
			if (PG_TemplateProperties.SelectedObject != null)
			{
				if (_fileName != null)
				{
					// Seeds the dialog with the previous folder and base name, e.g. C:\T\a.rtnlt
					// gives folder C:\T and name a; AddExtension puts the extension back.
					_sfd.InitialDirectory = System.IO.Path.GetDirectoryName(_fileName);
					_sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(_fileName);
				}
				if (_sfd.ShowDialog() == DialogResult.OK)
				{
					Editor.Save(_sfd.FileName);
					// Later saves default to this new location.
					_fileName = _sfd.FileName;
				}
			}
		}

		/// <summary>
		/// Cancelling the close keeps the form alive and only hides it, so the instance and its
		/// PropertiesUpdated subscription are reused when it is shown again.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			base.OnClosing(e);
			this.Hide();
		}

		void B_NextNode_Click(object sender, System.EventArgs e)
		{
			Editor.SelectNext();
		}

		private void TemplateEditorForm_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				// When we become visible it's time to update the current node there
				Editor.UpdateCurrentNodeProperties();
			}
		}

		void CBX_TemplateType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DevComponents.Editors.ComboItem item = this.CBX_TemplateType.SelectedItem as DevComponents.Editors.ComboItem;
			Editor.SetType(item.Text);
			PG_TemplateProperties.SelectedObject = Editor.TemplateProperties;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
 		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditorForm));
			this.PG_TemplateProperties = new System.Windows.Forms.PropertyGrid();
			this.B_Load = new DevComponents.DotNetBar.ButtonX();
			this.B_Save = new DevComponents.DotNetBar.ButtonX();
			this.B_NextNode = new DevComponents.DotNetBar.ButtonX();
			this.PG_NodeProperties = new System.Windows.Forms.PropertyGrid();
			this.GP_NodeProperties = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.L_NodeProperties = new DevComponents.DotNetBar.LabelX();
			this.GP_TemplateProperties = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.CBX_TemplateType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.B_Clear = new DevComponents.DotNetBar.ButtonX();
			this.L_TempateProperties = new DevComponents.DotNetBar.LabelX();
			this.GP_NodeProperties.SuspendLayout();
			this.GP_TemplateProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// PG_TemplateProperties
			// 
			resources.ApplyResources(this.PG_TemplateProperties, "PG_TemplateProperties");
			this.PG_TemplateProperties.Name = "PG_TemplateProperties";
			this.PG_TemplateProperties.ToolbarVisible = false;
			this.PG_TemplateProperties.ViewForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// B_Load
			// 
			this.B_Load.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_Load, "B_Load");
			this.B_Load.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.B_Load.Name = "B_Load";
			this.B_Load.Click += new System.EventHandler(this.B_Load_Click);
			// 
			// B_Save
			// 
			this.B_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_Save, "B_Save");
			this.B_Save.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.B_Save.Name = "B_Save";
			this.B_Save.Click += new System.EventHandler(this.B_Save_Click);
			// 
			// B_NextNode
			// 
			this.B_NextNode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_NextNode, "B_NextNode");
			this.B_NextNode.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.B_NextNode.Name = "B_NextNode";
			this.B_NextNode.Click += new System.EventHandler(this.B_NextNode_Click);
			// 
			// PG_NodeProperties
			// 
			resources.ApplyResources(this.PG_NodeProperties, "PG_NodeProperties");
			this.PG_NodeProperties.Name = "PG_NodeProperties";
			this.PG_NodeProperties.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.PG_NodeProperties.ToolbarVisible = false;
			// 
			// GP_NodeProperties
			// 
			resources.ApplyResources(this.GP_NodeProperties, "GP_NodeProperties");
			this.GP_NodeProperties.CanvasColor = System.Drawing.SystemColors.Control;
			this.GP_NodeProperties.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.GP_NodeProperties.Controls.Add(this.L_NodeProperties);
			this.GP_NodeProperties.Controls.Add(this.PG_NodeProperties);
			this.GP_NodeProperties.Controls.Add(this.B_NextNode);
			this.GP_NodeProperties.IsShadowEnabled = true;
			this.GP_NodeProperties.Name = "GP_NodeProperties";
			// 
			// 
			// 
			this.GP_NodeProperties.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.GP_NodeProperties.Style.BackColorGradientAngle = 90;
			this.GP_NodeProperties.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.GP_NodeProperties.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderBottomWidth = 1;
			this.GP_NodeProperties.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.GP_NodeProperties.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderLeftWidth = 1;
			this.GP_NodeProperties.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderRightWidth = 1;
			this.GP_NodeProperties.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderTopWidth = 1;
			this.GP_NodeProperties.Style.CornerDiameter = 4;
			this.GP_NodeProperties.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.GP_NodeProperties.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.GP_NodeProperties.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.GP_NodeProperties.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// L_NodeProperties
			// 
			this.L_NodeProperties.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.L_NodeProperties, "L_NodeProperties");
			this.L_NodeProperties.Name = "L_NodeProperties";
			// 
			// GP_TemplateProperties
			// 
			resources.ApplyResources(this.GP_TemplateProperties, "GP_TemplateProperties");
			this.GP_TemplateProperties.CanvasColor = System.Drawing.SystemColors.Control;
			this.GP_TemplateProperties.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.GP_TemplateProperties.Controls.Add(this.CBX_TemplateType);
			this.GP_TemplateProperties.Controls.Add(this.B_Clear);
			this.GP_TemplateProperties.Controls.Add(this.L_TempateProperties);
			this.GP_TemplateProperties.Controls.Add(this.PG_TemplateProperties);
			this.GP_TemplateProperties.Controls.Add(this.B_Load);
			this.GP_TemplateProperties.Controls.Add(this.B_Save);
			this.GP_TemplateProperties.IsShadowEnabled = true;
			this.GP_TemplateProperties.Name = "GP_TemplateProperties";
			// 
			// 
			// 
			this.GP_TemplateProperties.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.GP_TemplateProperties.Style.BackColorGradientAngle = 90;
			this.GP_TemplateProperties.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.GP_TemplateProperties.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderBottomWidth = 1;
			this.GP_TemplateProperties.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.GP_TemplateProperties.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderLeftWidth = 1;
			this.GP_TemplateProperties.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderRightWidth = 1;
			this.GP_TemplateProperties.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderTopWidth = 1;
			this.GP_TemplateProperties.Style.CornerDiameter = 4;
			this.GP_TemplateProperties.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.GP_TemplateProperties.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.GP_TemplateProperties.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.GP_TemplateProperties.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// CBX_TemplateType
			// 
			resources.ApplyResources(this.CBX_TemplateType, "CBX_TemplateType");
			this.CBX_TemplateType.DisplayMember = "Text";
			this.CBX_TemplateType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CBX_TemplateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBX_TemplateType.FormattingEnabled = true;
			this.CBX_TemplateType.Name = "CBX_TemplateType";
			this.CBX_TemplateType.PreventEnterBeep = true;
			this.CBX_TemplateType.ValueMember = "Text";
			this.CBX_TemplateType.SelectedIndexChanged += new System.EventHandler(this.CBX_TemplateType_SelectedIndexChanged);
			// 
			// B_Clear
			// 
			this.B_Clear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_Clear, "B_Clear");
			this.B_Clear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.B_Clear.Name = "B_Clear";
			this.B_Clear.Click += new System.EventHandler(this.B_New_Click);
			// 
			// L_TempateProperties
			// 
			this.L_TempateProperties.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.L_TempateProperties, "L_TempateProperties");
			this.L_TempateProperties.Name = "L_TempateProperties";
			// 
			// TemplateEditorForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GP_TemplateProperties);
			this.Controls.Add(this.GP_NodeProperties);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateEditorForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.VisibleChanged += new System.EventHandler(this.TemplateEditorForm_VisibleChanged);
			this.GP_NodeProperties.ResumeLayout(false);
			this.GP_TemplateProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}


	/// <summary>
	/// Editor for image path. Much better than the default one, allows user to browse to find path to image.
	/// </summary>
	internal class ImageEditorWithPath : ImageEditor
	{
		OpenFileDialog ofd = new OpenFileDialog();

		/// <summary>
		/// Static, so every instance of this editor opens its dialog at the last image chosen
		/// anywhere.
		/// </summary>
		static public string LastImagePathSelected = "";

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			ofd.FileName = LastImagePathSelected;
			ofd.Filter = "All image files (*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.ico,*.emf,*.wmf)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico;*.emf;*.wmf" +
				"|Bitmap files (*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.ico)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico" +
				"|Metafiles (*.emf,*.wmf)|*.emf;*.wmf";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				LastImagePathSelected = ofd.FileName;
				// Image.FromFile keeps the file open for as long as the returned image lives.
				return System.Drawing.Image.FromFile(ofd.FileName);
			}
			else
			{
				// Cancelling returns the original value, which leaves the property unchanged.
				return value;
			}
		}
	}
}
