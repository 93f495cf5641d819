/*
 * Base for property-grid editors that pick a value from a drop-down list. GetEditStyle asks for a
 * drop-down only when the grid supplies an instance. EditValue takes the editor service, builds a
 * ListBox, lets the subclass fill it through FillInList, and preselects the current value.
 * DropDownControl then waits until a click in List_Click closes the list. The selected item is
 * returned, or EmptyValue when nothing is selected. The service field is set only during
 * EditValue.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevComponents.DotNetBar;
using System.Drawing.Design;
using System.ComponentModel;

namespace Ixrorio.TemplateConverter
{
	public abstract class BaseDropDownListTypeEditor : UITypeEditor 
	{


		#region Private Variables



		  /// <summary>
		  /// Non-null only while EditValue runs; List_Click relies on it to close the drop-down.
		  /// </summary>
		  private System.Windows.Forms.Design.IWindowsFormsEditorService	fEdSvc = null;



		#endregion

		

		#region Abstract Members



		  /// <summary>

		  /// Fill the drop-down list with a set of objects, and set the currently selected object

		  /// </summary>
		  /// <param name="pContext">context type</param>
		  /// <param name="pProvider">context instance</param>
		  /// <param name="pListBox">list that needs to be loaded</param>
		  protected abstract void FillInList(ITypeDescriptorContext pContext, IServiceProvider pProvider, ListBox pListBox);



		  /// <summary>

		  /// Gets the value to return if the user does not make a selection.

		  /// </summary>

		  protected abstract Object EmptyValue { get; }



		#endregion

		

		#region Public Methods



		

		  /// <summary>

		  /// Edits the specified object's value using the editor style indicated by the GetEditStyle method. 

		  /// </summary>

		  /// <param name="pContext">An ITypeDescriptorContext that can be used to gain additional context information.</param>

		  /// <param name="pProvider">An IServiceProvider that this editor can use to obtain services.</param>

		  /// <param name="pValue">The object to edit.</param>

		  /// <returns>The new value of the object. If the value of the object hasn't changed, this method should return the same object it was passed.</returns>

		  public override object EditValue(ITypeDescriptorContext pContext, IServiceProvider pProvider, Object pValue) 

		  {

			// Without a context, an instance or a provider, no list is shown and the value comes
			// back unchanged.
			if ((pContext != null) && (pContext.Instance != null) && (pProvider != null)) 

			{

			  // The finally block clears the service even when FillInList or DropDownControl
			  // throws.
			  try 

			  {

				fEdSvc = (IWindowsFormsEditorService)pProvider.GetService(typeof(IWindowsFormsEditorService));



				// A new list is built on each edit, so FillInList always starts from an empty
				// list.
				ListBox lb = new ListBox();

				// Any click closes the list, so one click both selects and commits.
				lb.Click += new System.EventHandler(this.List_Click);

				// Fill the list with the appropriate values

				FillInList(pContext, pProvider, lb);



				// Predetermine the selected item in the list based on the value defined in properties window

				lb.SelectedItem = pValue;

				

				// Drop down the list

				fEdSvc.DropDownControl(lb);

				

				// Set the Value of the currently selected item as the bitmap value that will be selected in the properties window.

				return ((lb.SelectedItem != null) ? lb.SelectedItem : this.EmptyValue);

			  }

			  finally 

			  {

				// Release the edit service to avoid keeping the form in memory.

				fEdSvc = null;

			  }

			} 

			else

			  return pValue;

		  }



		  /// <summary>
		  /// Gets the editing style of the Edit method.

		  /// </summary>

		  /// <param name="pContext">An ITypeDescriptorContext that can be used to gain additional context information.</param>

		  /// <returns>A UITypeEditorEditStyle value that indicates the style of editor used by the EditValue method. If the UITypeEditor does not support this method, then GetEditStyle will return UITypeEditorEditStyle.None.</returns>

		  public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext pContext) 

		  {

			// A grid editing a real instance gets the drop-down arrow.
			if ((pContext != null) && (pContext.Instance != null)) 

			  return UITypeEditorEditStyle.DropDown;

			// Otherwise the base style is used, so the grid shows no drop-down button.
			return base.GetEditStyle(pContext);

		  }



		#endregion



		#region Public Event Handlers



		  /// <summary>

		  /// This event is called when the user clicks the listbox. It then closes DropDown list.

		  /// </summary>

		  /// <param name="pSender"></param>

		  /// <param name="pArgs"></param>

		  protected void List_Click(object pSender, EventArgs pArgs)

		  {

			// Closing returns control to DropDownControl in EditValue, which then reads
			// SelectedItem: clicking "B" returns "B". If the current value is missing from the
			// list, nothing is preselected, and closing without a choice returns EmptyValue.
			fEdSvc.CloseDropDown();

		  }



		#endregion

	}

}
