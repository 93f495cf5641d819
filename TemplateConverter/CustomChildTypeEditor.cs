/*
 * Drop-down editors that list the custom types of one group held by CustomGroupManager. Each
 * subclass picks which group property of the edited CustomTemplateProperties to read.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Ixrorio.TemplateConverter {
	public abstract class CustomTypeEditor : BaseDropDownListTypeEditor {

		protected abstract string GetGroup (CustomTemplateProperties template);

		protected override void FillInList (System.ComponentModel.ITypeDescriptorContext pContext,
		                                    System.IServiceProvider pProvider,
		                                    System.Windows.Forms.ListBox pListBox)
		{
			string groupName = GetGroup (pContext.Instance as CustomTemplateProperties);
			// An empty child or sibling group falls back to the instance's own CustomGroup.
			if (groupName == "")
				groupName = (pContext.Instance as CustomTemplateProperties).CustomGroup;
			// An unknown group name leaves the list empty instead of throwing.
			if (Ixrorio.App.CustomGroupManager.Contains (groupName)) {
				pListBox.Items.AddRange (Ixrorio.App.CustomGroupManager.GetGroup (groupName).CustomTypes.ToArray());
			}
		}

		protected override object EmptyValue {
			get {return "";}
		}
	}

	public class CustomChildTypeEditor : CustomTypeEditor {
		protected override string GetGroup (CustomTemplateProperties template) {
			return template.DefaultChildGroup;
		}
	}

}
