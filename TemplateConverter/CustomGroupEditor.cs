/*
 * Drop-down editor listing the name of every group in CustomGroupManager, in enumeration order,
 * with an empty string as its empty value.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Ixrorio.App;

namespace Ixrorio.TemplateConverter {
	public class CustomGroupEditor : BaseDropDownListTypeEditor {

		protected override void FillInList (System.ComponentModel.ITypeDescriptorContext pContext,
		                                    System.IServiceProvider pProvider,
		                                    System.Windows.Forms.ListBox pListBox)
		{
			foreach (CustomGroup group in CustomGroupManager.Groups)
			{
				pListBox.Items.Add (group.Name);
			}
		}

		protected override object EmptyValue {
			get {return "";}
		}
	}
}
