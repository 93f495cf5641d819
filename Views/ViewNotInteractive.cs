/*
 * Base for views that take no direct editing. Key handlers and OnExit do nothing, and the Can
 * queries and InEditMode report false. Selection, copy, paste, edit, move and pan actions throw a
 * plain Exception. SelectedAbstraction is null and PerformingInvolvedAction is true.
 */
using System;
using System.Windows.Forms;
using DesignByContract;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Commands;
namespace Ixrorio.Views
{
	public abstract class ViewNotInteractive : View
	{
		public ViewNotInteractive (IMasterApp app, string name)
			: base (app, name)
		{
		}
		public override void KeyDown (KeyEventArgs e)
		{
		}
		public override void KeyPress (object sender, KeyPressEventArgs e)
		{
		}
		public override void KeyUp (object sender, KeyEventArgs e)
		{
		}
		/// <summary>
		/// Throws at once. CanDeleteSelection returns false here, so callers that check it first do
		/// not get here.
		/// </summary>
		public override void DeleteSelectionInEdit ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void EditSelection ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void ReenterEditMode ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		/// <summary>
		/// Throws. CanCopyOrDelete returns false, so callers that check it first do not get here.
		/// </summary>
		public override void Copy (bool recursive, bool structuredText)
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override Boolean CanCopyOrDelete (bool recursive)
		{
			return false;
		}
		public override Boolean CanDeleteSelection (bool recursive)
		{
			return false;
		}
		public override Boolean CanEditSelection ()
		{
			return false;
		}
		public override bool InEditMode
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// The four selection moves and the four pans below all throw the same plain Exception.
		/// </summary>
		public override void MoveSelectionDown ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void MoveSelectionLeft ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void MoveSelectionRight ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void MoveSelectionUp ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		/// <summary>
		/// Does nothing, so when View.MakeCurrent switches away from this view, leaving it has no
		/// side effects.
		/// </summary>
		public override void OnExit ()
		{
		}
		public override void PanDown ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void PanLeft ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void PanRight ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		public override void PanUp ()
		{
			throw new Exception ("This method should not be called in the current context");
		}
		/// <summary>
		/// Throws, whatever value atDefaultLocation has.
		/// </summary>
		public override void PasteAsDuplicate (bool atDefaultLocation)
		{
			throw new Exception ("This method should not be called in the current context");
		}
		/// <summary>
		/// Null: this view never holds a selected node, so callers must handle a null result.
		/// </summary>
		public override INode SelectedAbstraction
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// True for every instance.
		/// </summary>
		public override bool PerformingInvolvedAction
		{
			get
			{
				return true;
			}
		}
	}
}
