/*
 * Base class for views that show the INode model inside an app given as IMasterApp and a name,
 * both passed on to BasicView. Switching views goes through MakeCurrent, which calls OnExit on the
 * previous current view before setting App.CurrentView. Commands are passed on to App.Execute.
 * Input, selection, editing and copy members that every view must handle are abstract. Zoom,
 * layout, search, mouse, drag and styling members are virtual with empty bodies or fixed defaults,
 * so a subclass overrides only what it supports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DesignByContract;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Commands;

namespace Ixrorio.Views
{
	public abstract class View : BasicView, IView
	{
		public View (IMasterApp app, string name)
			: base (app, name)
		{
		}

		/// <summary>
		/// If this view is already current, nothing happens, so it never gets OnExit called on
		/// itself. The null check covers the first switch, when no view is current yet. OnExit runs
		/// before App.CurrentView changes, so the old view still sees itself as current while it
		/// shuts down.
		/// </summary>
		public void MakeCurrent ()
		{
			if (App.CurrentView != this)
			{
				if (App.CurrentView != null)
				{
					App.CurrentView.OnExit ();
				}
				App.CurrentView = this;
			}
		}

		public abstract void OnExit ();
		public abstract INode SelectedAbstraction { get; }
		public abstract void DeleteItem (INode node);
		public abstract void Add (INode node, SelectAfterAdd select, bool atDefaultLocation);
		public virtual void RefreshText (INode item)
		{
		}
		public abstract void Update (INode node);
		public virtual void Layout (INode root, Stable stable)
		{
		}
		public virtual void Layout (INode root, Stable stable, bool repulse)
		{
		}
		public virtual void LayoutOnce (INode root)
		{
		}
		public virtual void Detach (INode idea)
		{
		}
		public virtual void Attach (INode idea)
		{
		}
		public abstract void KeyDown (KeyEventArgs e);
		public abstract void KeyUp (object sender, KeyEventArgs e);
		public abstract void KeyPress (object sender, KeyPressEventArgs e);
		public virtual void RefreshForLogging (Graphics g)
		{
		}
		/// <summary>
		/// The default ignores child and the target point. It adds the node through Add with
		/// SelectAfterAdd.INEDIT and atDefaultLocation false.
		/// </summary>
		public virtual void AddMapNode (INode node, INode child, Point to)
		{
			Add (node, SelectAfterAdd.INEDIT, false);
		}
		/// <summary>
		/// A null command breaks the DBC precondition before App.Execute is reached.
		/// </summary>
		public void Execute (ICommand c)
		{
			DBC.Require (c != null);
			App.Execute (c);
		}
		public abstract void Copy (bool recursive, bool structuredText);
		public abstract bool CanCopyOrDelete (bool recursive);
		public abstract void PasteAsDuplicate (bool atDefaultLocation);
		public abstract bool CanDeleteSelection (bool recursive);
		public abstract void DeleteSelectionInEdit ();
		public abstract void EditSelection ();
		public abstract bool CanEditSelection ();
		public abstract bool InEditMode { get; }
		public abstract void ReenterEditMode ();
		public abstract String TypeName { get; }

		public virtual void MouseDown (object sender, MouseEventArgs e)
		{
		}
		public virtual void MouseMove (object sender, MouseEventArgs e)
		{
		}
		public virtual void MouseUp (object sender, MouseEventArgs e)
		{
		}
		public virtual void MouseWheel (object sender, MouseEventArgs e)
		{
		}
		public virtual void DragEnter (object sender, DragEventArgs e)
		{
		}
		public virtual void DragDrop (object sender, DragEventArgs e)
		{
		}
		public virtual void DragOver (object sender, DragEventArgs e)
		{
		}
		public virtual void DragLeave (object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Zoom is off unless a subclass overrides this. RelativeZoom, ZoomToFitWorkspace and
		/// SetZoom below do nothing by default.
		/// </summary>
		public virtual Boolean CanZoom ()
		{
			return false;
		}
		public virtual void RelativeZoom (float zoomStep)
		{
		}
		public virtual void ZoomToFitWorkspace (bool animate)
		{
		}
		public virtual void SetZoom (float z)
		{
		}
		public virtual void CopyAsImage(Specificity spec)
		{
		}
		public virtual void CopyAsBitmap(Specificity spec, bool forEssay)
		{
		}
		public abstract void MoveSelectionLeft();
		public abstract void MoveSelectionRight();
		public abstract void MoveSelectionUp();
		public abstract void MoveSelectionDown();
		public abstract void PanLeft();
		public abstract void PanRight();
		public abstract void PanUp();
		public abstract void PanDown();
		/// <summary>
		/// Views that do not override this report an empty string, not null.
		/// </summary>
		public virtual string SelectedText
		{
			get { return String.Empty; }
		}
		public virtual void EditSelection(int caretPosition)
		{}
		/// <summary>
		/// The default leaves edit mode with result 0, whatever the view's state.
		/// </summary>
		public virtual int ExitEditMode()
		{
			return 0;
		}
		/// <summary>
		/// An empty string is the default persisted form, for views that keep no state of their
		/// own.
		/// </summary>
		public virtual string ToPersistance()
		{
			return string.Empty;
		}
		public virtual string GetScriptForCopyPaste(INode node, bool recursive)
		{
			return string.Empty;
		}
		/// <summary>
		/// Reads the bc field. It stays null until a subclass assigns it through the protected
		/// setter, which rejects null, so once set it cannot be cleared.
		/// </summary>
		public IPrintManager PrintManager
		{
			get
			{
				return bc;
			}
			protected set
			{
				DBC.Require(value != null);
				bc = value;
			}
		}
		public virtual void PostLoadAction()
		{}
		/// <summary>
		/// Point.Empty is boxed as Object, so callers get a value even from views without
		/// positions. MoveNodeToLocation below ignores the object it receives.
		/// </summary>
		public virtual Object GetLocation(INode node)
		{ 
			return System.Drawing.Point.Empty;
		}
		public virtual void MoveNodeToLocation(INode node,Object loc)
		{ }
		public virtual void SetSelection(INode item)
		{ }
		public virtual void SetSelectionOnce(INode item)
		{ }
		public virtual void UndoInEdit()
		{ }
		/// <summary>
		/// False by default, so callers that check this before UndoInEdit see no undo in views that
		/// do not override it.
		/// </summary>
		public virtual bool CanUndoInEdit
		{
			get { return false; }
		}
		public virtual void RedoInEdit()
		{ }
		/// <summary>
		/// False by default, matching RedoInEdit, which does nothing.
		/// </summary>
		public virtual bool CanRedoInEdit
		{
			get { return false; }
		}
		public virtual void SetBackgroundImage(EmbeddableImage image, bool animate)
		{ }
		public virtual void SetOpacity(float opacity)
		{ }
		public abstract bool PerformingInvolvedAction { get; }
		public virtual void ShowPrintPagePreview(bool show, bool animate)
		{ }
		/// <summary>
		/// Backing field for PrintManager. It is written only through that property's setter.
		/// </summary>
		private IPrintManager bc;

		public virtual void SetVisibility(double visibility)
		{}

		public virtual void ApplyUserPreferences(IUserPreferences u)
		{ }

		public virtual void SetShowOutline(INode node,bool show)
		{ }
		public virtual void SetLockHeading(INode node, bool lockHeading)
		{ }
		public virtual void SetOrientation(INode node, string orientation)
		{ }
		public virtual void HideChildren(INode node)
		{}
		public virtual void Minimize(INode node)
		{ }
		public virtual void MoveNextTo(INode node, INode targetNode, Displacement d)
		{ }
		public virtual void Find(string searchString,bool matchCase, bool next)
		{ }
		public virtual void HighlightAll(string searchString, bool matchCase)
		{ }
		public virtual void ClearHighlight()
		{ }

		/// <summary>
		/// The separation setters do nothing by default. Layout views override the ones they
		/// support.
		/// </summary>
		public virtual void SetSeparation(INode node, MapSeparation m, int val)
		{ }
		public virtual void SetNodeHorizontalSeparation(INode node, int val)
		{ }
		public virtual void SetBranchHorizontalSeparation(INode node, int val)
		{ }
		public virtual void SetVerticalSeparation(INode node, int val)
		{ }

	}
}
