/*
 * A ListView subclass that lets the user reorder its own items by dragging. During a drag,
 * OnDragOver finds the target gap with FindTargetIndex, draws an insertion marker there, and
 * starts a timer that scrolls while the pointer is within 15 pixels of the top or bottom edge.
 * OnDragDrop moves the item and raises ItemIndexChanged with its old index. _targetIndex is the
 * gap index shared between drag-over and drop, and -1 means there is no target. Items are kept
 * sorted by their own Index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Ixrorio.PowerPoint.View
{
	/// <summary>
	/// This is a subclass of list view that supports dragging and dropping items around the display.
  /// It will also scroll vertically if the mouse is hovered near the top or bottom of the control.
	/// </summary>
	public class DragDropListView : ListView
	{
		public delegate void ItemIndexChangedEventHandler(object sender, ItemIndexChangedEventArgs args);

    /// <summary>
    /// This event handler will fire when a list view item's index has been changed.
    /// </summary>
    public event ItemIndexChangedEventHandler ItemIndexChanged;

		private const int WM_VSCROLL = 277;

    /// <summary>
    /// The color of the insertion indicator.
    /// </summary>
    public Color InsertionMarkerColor { get; set; }

		/// <summary>
		/// Marker bounds used when the list is empty or the target is the first gap; in those cases
		/// the marker is drawn at y = 2.
		/// </summary>
		protected virtual Rectangle DefaultItemBounds
		{
			get { return new Rectangle(3, 0, 295, 211); }
		}

		private class ListViewIndexComparer : System.Collections.IComparer
		{
			public int Compare(Object x, Object y)
			{
				// Orders items by their current Index, so sorting never changes the order set by
				// Insert.
				return (((ListViewItem) x).Index - ((ListViewItem) y).Index);
			}
		}

		private Timer VScrollTimer;

		private int _scrollDirection;

		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, int lParam);
		
		// Which ListViewItem index the Drop is going into.
		private int _targetIndex = -1;

		public DragDropListView()
		{
			// Double buffering cuts flicker from the repeated Invalidate calls during a drag.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			AllowDrop = true;
			ListViewItemSorter = new ListViewIndexComparer();
			MultiSelect = false;
			VScrollTimer = new Timer();
			VScrollTimer.Tick += new EventHandler(VScrollTimer_Tick);
			// Each 200 ms tick scrolls one step in _scrollDirection for as long as the timer stays
			// enabled.
			VScrollTimer.Interval = 200;
		}

		#region Overridden Events

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			// The dragged ListViewItem itself is the drag data; DropAllowed and OnDragDrop read it
			// back with GetData(typeof(ListViewItem)), which gives null for drags carrying other
			// data.
			base.OnItemDrag(e);
			//Initiate a Drag/dropped object is the selected item.
			DoDragDrop(e.Item, DragDropEffects.Move);
		}
		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			drgevent.Effect = DragDropEffects.Move;
			base.OnDragEnter(drgevent);
		}
		protected override void OnDragLeave(EventArgs e)
		{
			// Leaving the control clears the target, repaints to erase the marker, and stops any
			// scrolling.
			_targetIndex = -1;
			this.Invalidate();
			base.OnDragLeave(e);
			VScrollTimer.Enabled = false;
		}
		protected override void OnDragOver(DragEventArgs drgevent)
		{
      // The drag coordinates are in screen space, so they are converted to client space before the
      // edge and item tests.
      var targetPoint = PointToClient(new Point(drgevent.X, drgevent.Y));

			if (targetPoint.Y <= 15)
			{
				// Direction 0 is used near the top edge and 1 near the bottom edge; elsewhere the
				// timer stops.
				_scrollDirection = 0;
				VScrollTimer.Enabled = true;
			}
			else if (targetPoint.Y >= ClientSize.Height - 15)
			{
				_scrollDirection = 1;
				VScrollTimer.Enabled = true;
			}
			else
				VScrollTimer.Enabled = false;

			int oldIndex = _targetIndex;
			_targetIndex = FindTargetIndex(targetPoint);
			if (oldIndex != _targetIndex)
			{
				// The marker is painted directly rather than in OnPaint, so invalidating when the
				// target changes is what erases the old marker.
				this.Invalidate();
			}
			if (DropAllowed(drgevent, _targetIndex))
			{
				Rectangle itemBounds;
				int y = 2;

				// For the first gap the marker sits at y = 2; past the end it sits at the bottom
				// of the last item; otherwise it sits 20 pixels above the target item, so a top of
				// 231 gives y = 211.
				if (Items.Count == 0 || _targetIndex == 0)
				{
					itemBounds = DefaultItemBounds;
				}
				else if (_targetIndex >= Items.Count)
				{
					itemBounds = GetItemRect(Items.Count - 1);
					y = itemBounds.Bottom;
				}
				else
				{
					itemBounds = GetItemRect(_targetIndex);
					y = itemBounds.Top - 20;
				}
				// The line is inset 5 pixels from both sides of the item bounds.
				DrawInsertionMarker(itemBounds.X + 5, itemBounds.Right - 5, y);
			}
			base.OnDragOver(drgevent);
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			ListViewItem itemMove = (ListViewItem)drgevent.Data.GetData(typeof(ListViewItem));
			// Before remove at source, Modify index depending
			// on position of dragged item as related to the drop target
			if (itemMove != null && DropAllowed(drgevent, _targetIndex))
			{
				int sourceIndex = itemMove.Index;
				// Removing the item shifts later items up by one, so a target after the source is
				// reduced by one. For example, an item at 1 dropped into gap 4 is inserted at 3,
				// giving the order 0, 2, 3, 1, 4.
				if (_targetIndex > itemMove.Index)
					_targetIndex -= 1;
				Items.Remove(itemMove);
				// Mono's list view sorts on Insert, which would put the item back: the sorter waits until it is in place.
				System.Collections.IComparer sorter = ListViewItemSorter;
				ListViewItemSorter = null;
				Items.Insert(_targetIndex, itemMove);
				ListViewItemSorter = sorter;
				// The target can equal Count, so it is clamped to the last valid index before
				// scrolling into view.
				EnsureVisible(Math.Min(_targetIndex, Items.Count - 1));
				// Listeners get the new position from item.Index and the old position from
				// sourceIndex.
				OnItemIndexChanged(itemMove, sourceIndex);
			}
			base.OnDragDrop(drgevent);
			VScrollTimer.Enabled = false;
		}

		#endregion

		protected virtual void OnItemIndexChanged(ListViewItem item, int previousIndex)
		{
      if(ItemIndexChanged != null)
		    ItemIndexChanged(this, new ItemIndexChangedEventArgs(item, previousIndex));
		}

		private void VScrollTimer_Tick(Object sender, EventArgs e)
		{
			ScrollControl(_scrollDirection);
		}

		private void ScrollControl(int direction)
		{
			// Sends WM_VSCROLL to the control's own window, with the direction as wParam and 0 as
			// lParam.
			SendMessage(Handle, WM_VSCROLL, (IntPtr) direction, 0);
		}

    // This method checks if the item is allowed to be dropped on the destination location
		protected virtual bool DropAllowed(DragEventArgs drgevent, int index)
		{
			ListViewItem itemMove = (ListViewItem)drgevent.Data.GetData(typeof(ListViewItem));
			// Rejects a drop with no dragged item, with no target (-1), or into either gap beside
			// the item, since both leave the order unchanged. For an item at 2, gaps 2 and 3 are
			// refused.
			return (itemMove != null && index != -1 && (itemMove.Index != index) && (itemMove.Index != (index - 1)));
		}

    // This methods draw the insert indicator
    //     --------------------------
    //     /\                      /\
    //     ||                      ||
    //     ||   <= ITEM            ||
    //     ||                      ||
    //     \/                      \/
    //     --------------------------
    //
		private void DrawInsertionMarker(int x1, int x2, int y)
		{
			// Drawn on a temporary Graphics from CreateGraphics, so the marker lasts only until
			// the next repaint.
			using (Graphics g = CreateGraphics())
			{
				using (Pen p = new Pen(InsertionMarkerColor, 2.0f))
				{
					using (Brush fillBrush = new SolidBrush(InsertionMarkerColor))
					{
						g.DrawLine(p, x1, y, x2, y);
						// A 5-pixel triangle at each end points inward along the line.
						g.FillPolygon(fillBrush, new Point[] { new Point(x1, y - 5), new Point(x1 + 5, y), new Point(x1, y + 5) });
						g.FillPolygon(fillBrush, new Point[] { new Point(x2, y - 5), new Point(x2 - 5, y), new Point(x2, y + 5) });
					}
				}
			}
		}

    /// <summary>
    /// This method finds a point that is between two list view items to determine where the inserted item
    /// should be placed.
    /// </summary>
    protected int FindTargetIndex(Point targetPoint)
    {
      // Returns a gap index from 0 to Count, where gap i is before item i: the gap before the first
      // item whose middle lies below the point, or after the last item. (Mono's FindNearestItem does
      // not find the items above and below the point.) An empty list gives 0.
      for (int i = 0; i < this.Items.Count; i++)
      {
        Rectangle targetBounds = this.GetItemRect(i);
        if (targetPoint.Y <= targetBounds.Top + (targetBounds.Height / 2))
          return i;
      }

      return this.Items.Count;
    }
	}

  #region Handler Classes

  /// <summary>
  /// The object that stores ListViewIndex event arguments.
  /// </summary>
  public class ItemIndexChangedEventArgs : EventArgs
  {
    public ItemIndexChangedEventArgs(ListViewItem item, int previousIndex)
    {
      // Item is the moved item, already at its new position; PreviousIndex is where it was before
      // the drop.
      Item = item;
      PreviousIndex = previousIndex;
    }


    public ListViewItem Item;
    public int PreviousIndex;
  }

  #endregion
}
