/*
 * Lists types from the template's DefaultSiblingGroup, or from its CustomGroup when that is empty.
 */
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Ixrorio.TemplateConverter {
	public class CustomSiblingTypeEditor : CustomTypeEditor {
		protected override string GetGroup (CustomTemplateProperties template) {
			return template.DefaultSiblingGroup;
		}
	}
}
