using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using DesignByContract;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Fern;
using Ixrorio.Views.Fern.Commands;

namespace Ixrorio.Views.Fern  {
	public abstract class ZoneDrop : ZoneRectangular, IDropZone {
        public static int HorizontalMargin = 20;
		public static int VerticalMargin = 20;
		public static int InsertionLength = 50;
		protected static int gap = Math.Min(10, (2 * HorizontalMargin) / 3);

		/// <summary>The orientation of the node we'll drop</summary>
		public readonly NodeOrientation Orientation;

		#region Constructors

		private int index;
		private Shape dragged;

        public ZoneDrop (Shape container, Shape dragged, NodeOrientation orientation)
            : base (container)
		{
			this.dragged = dragged;
			if (orientation==NodeOrientation.Unspecified)
				this.Orientation = this.Controller.Orientation;
			else
				this.Orientation = orientation;
		}

        public ZoneDrop(Shape container, Shape dragged)
            : this(container, dragged, NodeOrientation.Unspecified)
		{
		}
		#endregion Constructors

		public virtual void Drop (List<INode> draggedClump, ControllerNode target) {
			INode targetAbs = target.Abstraction;

			// Reverse drag clump to preserve original order when dropping multiple elements
			List<INode> reversedClump = new List<INode>(draggedClump);
			reversedClump.Reverse();

			bool sameParent = (targetAbs == draggedClump[0].Parent);

			// Start inserting at our predefined index
			int insertHere = this.Index;

			// detach, re-attach, etc...
			foreach (INode dragged in reversedClump) {
				if (sameParent) {
					// drop onto same parent takes this slightly special route instead
					App.Push(dragged, insertHere);

					// If we're moving a clump of nodes downward, we need to decrement
					// insertHere for the subsequent nodes
					if (draggedClump[0].MyIndex < insertHere) {
						--insertHere;
					}
                }
                else {
					App.AttachToNewParent (dragged, targetAbs, insertHere);
				}
			}
		}

		public bool CanAttachTo(List<INode> draggedClump, ControllerNode target) {
			bool ok = false;
			if (AppAndViews.Services.CtrlKeyDown) {
				ok = true;
			}
			else {
				foreach (INode node in draggedClump) {
					INode da = node;
					INode ta = target.Abstraction;

					if (ta == da || da.HasDescendant(ta))
						ok = false;
					else
						ok = CanAttach(da, ta);

					if (!ok)
						break;
				}
			}
			return ok;
		}

		protected virtual bool CanAttach (INode da, INode ta) {
			bool ok;
			if (da.Parent == ta)
				ok = da.CanReorder (this.Index);
			else
				ok = ta.CanAttachAsChild (this.Index, da);
			return ok;
		}

		protected bool Debug {
			get {
				return (Control.MouseButtons & MouseButtons.Right) > 0;
			}
		}

		/// <summary>Indicates a position to attach to under our container.
		///		<para>0 and above = attach as child of container at specified position (0-based).</para>
		///		<para>-3 = attach as sibling of our container's only child (which must be a leaf), but
		///          changing our container into an abstraction.</para>
		///		<para>-2 = attach as a child of the container.</para>
		///		<para>-1 = attach as parent of the container.</para></summary>
		public virtual int Index {get{return this.index;} protected set{this.index = value;}}

		#region Properties

		/// <summary><c>true</c> if the drop rectangle contains the dragged point
		///		(or the mouse location if nothing is being dragged).</summary>
		public bool DraggedOver {
			get {
				Point testPoint;
				FernBox fernBox = base.Canvas.DraggedEntity as FernBox;
				if (fernBox != null)
					testPoint = fernBox.DraggedPoint;
				else
					testPoint = base.Canvas.Mouse.Location;

				return this.GetRectangle().Contains (testPoint);
			}
		}

		/// <summary>The shape or entity being dragged (not a drop zone).</summary>
		protected Shape Dragged{get{
			return this.dragged;
		}}

		/// <summary>The shape or entity acting as a potential drop zone (not a drop
		///		zone itself).</summary>
		protected Shape Shape {get {
			return this.Container as Shape;
		}}

		/// <summary>The <see cref="Entity">entity</see> acting as a drop zone (which
		///		is not the entity that would be moved).</summary>
		/// <value>The same value as <see cref="Shape" /> (but that property casts as
		///		a more specific type).</value>
		public Entity DropZoneContainer {get{
			return this.Container;
		}}

		/// <summary>Is this a particular type of drop rectangle that can
		///		attach <see cref="Dragged" /> to <see cref="DropZoneContainer" />?</summary>
		public bool IsValidDropZone {get {
			return this.CanAttachTo (
				( (this.Dragged as FernBox).Controller.Abstraction.DragClump ), this.Controller);
		}}
		#endregion Properties

		#region Misc delegated functions

		public ControllerNode Controller {
			get {
				return (this.Container as FernBox).Controller;
			}
		}

		public IMasterApp App {get{
			return this.Controller.FernView.App;
		}}
		#endregion Misc delegated functions

		#region Drawing

		private Rectangle rectangle = new Rectangle();
		private bool calculatedRectangle = false;

		#region IDropZone Members

		/// <summary>Returns the drop rectangle.</summary>
		/// <remarks>This behaviour is designed to cache the drop rectangle after
		///		calculating it once - the drop rectangle will never change after
		///		calculating it, since there is only one per drag operation.</remarks>
		public override Rectangle GetRectangle() {
			if (!calculatedRectangle) {
				this.rectangle = this.CreateRectangle();
				this.calculatedRectangle = true;
			}

			return this.rectangle;
		}

		/// <summary>Creates the rectangular area that our drop zone covers.
		///		<para>Since subclasses need to use a variety of rectangle calculations,
		///		this method is external and left abstract.</para></summary>
		/// <returns>A rectangle describing the current drop zone, not <c>null</c>.</returns>
		protected abstract Rectangle CreateRectangle();

		public abstract void DrawInsertionPoint (Graphics g, bool mouseOver);

		/// <summary>Fills the drop rectangle on the given surface while the mouse is over it.</summary>
		public void DrawZone(Graphics g, bool mouseOver) {
			if (mouseOver) {
				using (Brush hatch = new HatchBrush(HatchStyle.DottedDiamond, INSERTION_CURSOR_COLOR, Color.Transparent))
					g.FillRectangle(hatch, GetRectangle());
			}
		}
		#endregion IDropZone members

		/// <summary>Returns <c>true</c> if the node being dragged does
		///		not share our orientation.</summary>
		public bool ChangeMapOrientation {
			get {
				return this.Orientation != this.Controller.Orientation;
			}
		}
		#endregion Drawing

		#region Insertion point drawing helpers

		protected int MarkerOffset (ControllerNode c) {
			return 10;
		}

		private Pen InsertionPointPen () {
			return new Pen(AppAndViews.Constants.COLOR_INSERTION_MARKER, 4f);
		}

		/// <param name="x">Coordinate pair {x,y} should represent either the top-
		///		left corner of a horizontal line, or the topmost point of a vertical
		///		line.</param>
		/// <param name="y"></param>
		protected void DrawInsertionMarker (Graphics g, int x, int y, MarkerStyle style, bool mouseOver) {
			if (!AppAndViews.Services.ShiftKeyDown) {
				Pen p = InsertionPointPen();
				if (style == MarkerStyle.Vertical)
					SafeDraw.Line (g, p, x, y, x, y + ZoneDrop.InsertionLength);
				else if (style == MarkerStyle.Horizontal)
					SafeDraw.Line (g, p, x, y, x + ZoneDrop.InsertionLength*2, y);
				else if (style == MarkerStyle.VerticalCenter) {
					int middle = ZoneDrop.InsertionLength/2;
					SafeDraw.Line (g, p, x, y-middle, x, y+middle);
				}
				else if (style ==MarkerStyle.HorizontalCenter) {
					int middle =  ZoneDrop.InsertionLength/2;
					SafeDraw.Line (g, p, x-middle, y, x+middle, y);
				}
				else { // must be MarkerStyle.Box
					p.Width -= 1; // DrawRectangle gives something really, really thick
					g.DrawRectangle (p, x-5, y-5, 10, 10);
				}
				p.Dispose();

				if (this.IsValidDropZone && Debug)
					this.DrawZone(g, mouseOver);
				if (mouseOver)
					this.HighlightOutlines(g);
			}
		}

		protected virtual void HighlightOutlines (Graphics g) {
			Shape.DrawInsertionOutline(g);
		}
		#endregion Insertion point drawing helpers

		#region Utility functions
		/// <summary>Indicates whether two nodes are on the same map.</summary>
		/// <remarks>Returns <c>true</c> if both nodes exist in their views.</remarks>
		public static bool OnSameMap (ControllerNode node, ControllerNode other) {
			return
				node != null && node.InView &&
				other != null && other.InView &&
				node.MyRoot == other.MyRoot; // in same map
		}

		public static ControllerNode LeftNeighbour (ControllerNode node) {
			DBC.Require (node != null);

			ControllerNode left = node.LeftNeighbour;
			if (!OnSameMap(node, left))
				left = null;
			return left;
		}

		public static ControllerNode RightNeighbour (ControllerNode node) {
			DBC.Require (node != null);

			ControllerNode right = node.RightNeighbour;
			if (!OnSameMap(right, node))
				right = null;
			return right;
		}
		#endregion Utility functions
	}

	public class ZoneDropBetween : ZoneDrop {
		protected readonly ControllerNode _before;
		protected readonly ControllerNode _after;

		/// <summary>If true, this drop zone's width will stop
		///		between "arrow" positions rather than between
		///		nodes</summary>
		protected readonly bool _narrow;

		protected bool _centered; // True if arrow should go in middle of gap

		/// <summary>If true, draws the insertion marker flush against the node it follows (so at
		///		<code>node.X + node.Width</code>, <emph>not</emph> at <code>node.X +
		///		node.Width + ZoneDrop.gap</code>.</summary>
		protected bool _flush; // If true, draws insertion marker flush against node it follows.

		public ZoneDropBetween (ControllerNode c, int index, Shape dragged, bool narrow)
            : base (c.Presentation, dragged)
		{
			DBC.Require (index >= 1);
			DBC.Require (index < c.ChildCount);
			this.Index = index;

			this._before = c.GetChild(index-1);
			this._after = c.GetChild(index);
			this._narrow = narrow;

			this._centered = true;
			this._flush = false;
		}

		protected override Rectangle CreateRectangle () {
			Rectangle rectangle;

			if (this.Orientation==NodeOrientation.TopToBottom || this.Orientation==NodeOrientation.BottomToTop) {
				int left, right;
				if (this._narrow) {
					left = this._before.X + 3*this._before.Width/4;
					right = this._after.X + this._after.Width/4;
				} else {
					left = this._before.Presentation.Center.X;
					right = this._after.Presentation.Center.X;
				}

				int top = this._before.Y;
				int height = Math.Min(this._before.Height, this._after.Height);

				rectangle = new Rectangle (left, top, right-left, height);
			} else { // NodeOrientation.LeftToRight or RightToLeft
				int left = this._before.X;
				int width = Math.Min(this._before.Width, this._after.Width);

				int top, bottom;
				if (this._narrow) {
					top = this._before.Y + 3*this._before.Height/4;
					bottom = this._after.Y + this._after.Height/4;
				} else {
					top = this._before.Presentation.Center.Y;
					bottom = this._after.Presentation.Center.Y;
				}

				rectangle = new Rectangle (left, top, width, bottom-top);
			}

			return rectangle;
		}

		public override void DrawInsertionPoint (Graphics g, bool mouseOver) {
			if (this.IsValidDropZone) {
				int x, y;
				MarkerStyle style;

				if (Orientation == NodeOrientation.TopToBottom) {
					x = _before.Presentation.X + _before.Presentation.Width;
					if (_centered)
						x = (x + _after.Presentation.X) / 2;
					else
						x += ZoneDrop.gap;
					y = _before.Presentation.Y - (_flush ? 0 : MarkerOffset(_before));
					style = MarkerStyle.Vertical;
				} else if (Orientation == NodeOrientation.LeftToRight) {
					x = _before.Presentation.X - (_flush ? 0 : MarkerOffset(_before));
					y = _before.Presentation.Y + _before.Presentation.Height;
					if (_centered)
						y = (y + _after.Presentation.Y) / 2;
					else
						y += ZoneDrop.gap;
					style = MarkerStyle.Horizontal;
				} else if (Orientation == NodeOrientation.BottomToTop) {
					x = _before.Presentation.X + _before.Presentation.Width;
					if (_centered)
						x = (x + _after.Presentation.X) / 2;
					else
						x += ZoneDrop.gap;
					y = _before.Presentation.Bottom + (_flush ? 0 : MarkerOffset(_before)) - ZoneDrop.InsertionLength;
					style = MarkerStyle.Vertical;
				} else { // RightToLeft
					x = _before.Presentation.Right + (_flush ? 0 : MarkerOffset(_before)) - ZoneDrop.InsertionLength * 2;
					y = _before.Presentation.Y + _before.Presentation.Height;
					if (_centered)
						y = (y + _after.Presentation.Y) / 2;
					else
						y += ZoneDrop.gap;
					style = MarkerStyle.Horizontal;
				}

				DrawInsertionMarker(g, x, y, style, mouseOver);
			}
		}
	}

	public class ZoneDropFirst : ZoneDrop {
		private readonly bool narrow;

		/// <summary>If true, draws the insertion marker flush against the node it precedes (so at
		///		<code>node.X - zoneLength</code>, <emph>not</emph> at <code>node.X -
		///		zoneLength - ZoneDrop.gap</code>.</summary>
		protected bool _flush; // If true, draws insertion marker flush against node it precedes.

		private readonly ControllerNode firstChild;

		#region Constructors

		public ZoneDropFirst (ControllerNode c, Shape dragged, bool narrow)
            : base (c.Presentation, dragged)
		{
			DBC.Require (c != null);
			this.Index = 0;

			this.firstChild = c.FirstChild;
			this.narrow = narrow;

			this._flush = false;
		}
		#endregion Constructors

		protected override Rectangle CreateRectangle () {
			Rectangle temp;
			if (this.Orientation==NodeOrientation.TopToBottom || this.Orientation==NodeOrientation.BottomToTop) {
				int rightmost = this.First.X, leftmost, height;
				if (this.narrow)
					rightmost += this.First.Width / 4;
				else
					rightmost += this.First.Width / 2;

				leftmost = this.First.X - Shape.DefaultWidth/2;

				// Find the middle between the leftmost position and the
				// rightmost side of the left neighbouring node.
				ControllerNode n = ZoneDrop.LeftNeighbour (First);
				if (n != null)
					leftmost = Math.Max((First.X + n.X + n.Width)/2, leftmost);

				int top = First.Y;
				height = First.Height;

				temp = new Rectangle(
					leftmost, top,
					rightmost - leftmost,
					height
				);
			} else { // LeftToRight or RightToLeft
				int left = this.First.X;
				int width = this.First.Width;

				int bottommost, top;

				if (this.narrow)
					bottommost = this.First.Y + this.First.Height / 4;
				else
					bottommost = this.First.Y + this.First.Height / 2;

				top = this.First.Y - Ixrorio.Fern.Shape.DefaultHeight;

				// Find the middle between the top node and the bottommost side of
				// the neighbouring node above.
				ControllerNode topNeighbour = ZoneDrop.RightNeighbour(this.First);
				if (topNeighbour != null)
					top = Math.Max( (First.Y + topNeighbour.Y + topNeighbour.Height) / 2, top);

				temp = new Rectangle (left, top, width, bottommost-top);
			}
			return temp;
		}

		protected ControllerNode First {get{return firstChild;}}

		public override void DrawInsertionPoint (Graphics g, bool mouseOver) {
			if (this.IsValidDropZone) {
				int x, y;
				MarkerStyle style;
				if (Orientation == NodeOrientation.TopToBottom) { // marker at left
					x = First.Presentation.X - ZoneDrop.gap;
					y = First.Presentation.Y - (_flush ? 0 : MarkerOffset(First));
					style = MarkerStyle.Vertical;
				} else if (Orientation == NodeOrientation.LeftToRight) { // marker @ top
					x = First.Presentation.X - (_flush ? 0 : MarkerOffset(First));
					y = First.Presentation.Y - ZoneDrop.gap;
					style = MarkerStyle.Horizontal;
				} else if (Orientation == NodeOrientation.BottomToTop) { // marker @ bottom
					x = First.Presentation.X - ZoneDrop.gap;
					y = First.Presentation.Bottom + (_flush ? 0 : MarkerOffset(First)) - ZoneDrop.InsertionLength;
					style = MarkerStyle.Vertical;
				} else { // RightToLeft
					x = First.Presentation.Right + (_flush ? 0 : MarkerOffset(First)) - ZoneDrop.InsertionLength*2;
					y = First.Presentation.Y - ZoneDrop.gap;
					style = MarkerStyle.Horizontal;
				}

				DrawInsertionMarker (g, x, y, style, mouseOver);
			}
		}
	}

	public class ZoneDropInsertLevel : ZoneDrop {
		public const int INDEX = -3;

		private readonly int aboveTop;
		private readonly bool coverParent;
		public readonly int Side;

        public ZoneDropInsertLevel (ControllerNode c, Shape dragged, NodeOrientation o, bool coverParent)
            : base (c.Presentation, dragged, o)
		{
			DBC.Require (c != null);
			this.Index = c.IsLeaf ? 0 : -3;

			this.aboveTop = this.Shape.Bottom;

			if (this.Controller.IsLeaf)
				this.Side = ZoneDrop.InsertionLength + ZoneDrop.VerticalMargin/2;
			else {
				int gapSize;
				if (Orientation == NodeOrientation.TopToBottom)
					gapSize = this.Controller.FirstChild.Y - this.aboveTop;
				else if (Orientation == NodeOrientation.LeftToRight)
					gapSize = this.Controller.FirstChild.X - this.Shape.Right;
				else if (Orientation == NodeOrientation.RightToLeft)
					gapSize = this.Shape.Left - this.Controller.FirstChild.Presentation.Right;
				else
					gapSize = this.Shape.Top - this.Controller.FirstChild.Presentation.Bottom;

				if (gapSize > 0)
					this.Side = gapSize / 2;
			}
			this.coverParent = coverParent;
		}

		protected override Rectangle CreateRectangle () {
			Rectangle temp;
			if (Orientation == NodeOrientation.TopToBottom) { // below
				int leftMost = Shape.Left;
				ControllerNode left = ZoneDrop.LeftNeighbour (this.Controller);
				if (left != null && left.Parent == Controller.Parent)
					leftMost = (left.X + left.Width + leftMost) / 2;

				int rightMost = Shape.Right;
				ControllerNode n = ZoneDrop.RightNeighbour(this.Controller);
				if (n != null && n.Parent == Controller.Parent)
					rightMost = (rightMost + n.X) / 2;

				int x, length = this.Side;
				if (coverParent) {
					x = Shape.Y;
					length += Shape.Height;
				} else {
					x = this.aboveTop;
				}

				temp = new Rectangle(
					leftMost, x, rightMost-leftMost,
					length
				);
			} else if (Orientation == NodeOrientation.LeftToRight) { // to the right of
				int x, length = this.Side;
				if (coverParent) {
					x = Shape.Left;
					length += Shape.Width;
				} else {
					x = Shape.Right;
				}

				temp = new Rectangle (x, Shape.Top, length, Shape.Height);
			} else if (Orientation == NodeOrientation.RightToLeft) {
				int length = this.Side;
				if (coverParent)
					length += Shape.Width;

				temp = new Rectangle (
					Shape.Left - this.Side,
					Shape.Top, length, Shape.Height
				);
			} else { // BottomToTop
				int length = this.Side;
				if (coverParent)
					length += Shape.Height;

				temp = new Rectangle(
					Shape.Left, Shape.Top - this.Side,
					Shape.Width, length
				);
			}
			return temp;
		}

		public override void DrawInsertionPoint (Graphics g, bool mouseOver) {
			if (this.IsValidDropZone) {
				int x, y;
				MarkerStyle style;
				if (Orientation == NodeOrientation.TopToBottom) { // insert below
					x = Shape.Center.X;
					y = Shape.Bottom;
					y += Math.Min(25, this.Side/2);
					style = MarkerStyle.HorizontalCenter;
				} else if (Orientation == NodeOrientation.LeftToRight) {
					x = Shape.Right + Math.Min (25, this.Side/2);
					y = Shape.Center.Y;
					style = MarkerStyle.VerticalCenter;
				} else if (Orientation == NodeOrientation.RightToLeft) {
					x = Shape.Left - Math.Min (25, this.Side/2);
					y = Shape.Center.Y;
					style = MarkerStyle.VerticalCenter;
				} else { // insert above
					x = Shape.Center.X;
					y = Shape.Top - Math.Min(25, this.Side / 2);
					style = MarkerStyle.HorizontalCenter;
				}

				DrawInsertionMarker(g, x, y, style, mouseOver);
			}
		}

		public override void Drop (List<INode> draggedClump, ControllerNode target) {
			List<INode> reversedClump = new List<INode>(draggedClump);
			reversedClump.Reverse();

			INode draggedAbstraction = draggedClump[0];
			if (target.Abstraction.IsEffectivelyIsolated) {
				// In this ugly case, we're layering an ugly abstraction on top of
				// an element that had the same parent as the attached element.  The
				// attached element's parent layer will thus vanish.
				INode root = draggedAbstraction.MyRoot;

				foreach (INode dragged in reversedClump)
					this.App.AttachToNewParent (dragged, target.Abstraction, this.Index, false);

				if (root.IsRoot && root != target.MyRoot)
					App.LayoutAllViews (root, Stable.Panel);

				target.FernView.ChangeMapOrientation (target.MyRoot, this.Orientation, Stable.Panel);
			}
			else { // In this scenario, we're simply inserting an abstraction somewhere in our hierarchy
				INode targetAbs = target.Abstraction;

				// the dragged items are the new kids of the target node
				foreach (INode dragged in reversedClump)
					this.App.AttachToNewParent (dragged, targetAbs, 0);

				// the target node gets detached from its old parent and becomes a child of element 1 of the clump
				// (after the target node's old siblings have been moved up to become the children of the draggedClump[0])
				while (targetAbs.ChildCount > draggedClump.Count) {
					INode bump = targetAbs[draggedClump.Count];
					App.DetachFromParent (bump, false);
					INode newParent = draggedAbstraction.Flavor.GetAttachTarget(bump);
					App.AttachToNewParent(bump, newParent, newParent.ChildCount);
				}
				// We don't send a relayout command, so clean up presentation data now
                App.LayoutAllViews(draggedAbstraction.MyRoot);
            }
		}

		protected override bool CanAttach (INode da, INode ta) {
			bool ok = da.Flavor.CanAttachAsChild(ta);
			if (ok && ta == da.Parent)
				// if dragging ourselves, we must be insertlevel into an element with more than one
				// child (which isn't ourself)
				ok = ta.ChildCount > 1;
			return ok;
		}
	}

	public class ZoneDropInsertParent : ZoneDrop {
		public const int INDEX = -1;

		public ZoneDropInsertParent (ControllerNode c, Shape dragged, NodeOrientation o)
            : base (c.Presentation, dragged, o)
		{
			this.Index = ZoneDropInsertParent.INDEX;
		}

		protected override Rectangle CreateRectangle () {
			int space;
			FernBox t = this.Controller.Parent.Presentation;
			if (t.IsVisible && t.Flavor!=NodeFlavor.Default && t.GetDropZoneInsertLevel()!=null)
				space = t.GetDropZoneInsertLevel().Side;
			else if (this.Controller.IsHorizontal)
				space = 150;
			else
				space = ZoneDrop.InsertionLength + ZoneDrop.VerticalMargin/2;

			Rectangle temp;
			if (Orientation == NodeOrientation.TopToBottom)
				temp = new Rectangle(Shape.X, Shape.Y - space, Shape.Width, space);
			else if (Orientation == NodeOrientation.LeftToRight)
				temp = new Rectangle(Shape.X-space, Shape.Y, space, Shape.Height);
			else if (Orientation == NodeOrientation.BottomToTop)
				temp = new Rectangle(Shape.X, Shape.Bottom, Shape.Width, space);
			else
				temp = new Rectangle(Shape.Right, Shape.Y, space, Shape.Height);
			return temp;
		}

		public override void Drop (List<INode> draggedClump, ControllerNode target) {
			List<INode> reversedClump = new List<INode>(draggedClump);
			reversedClump.Reverse();

			FernView fv = target.FernView; // target may move from map to map as we join
			INode targetAbs = target.Abstraction;

			INode targetNewParent = draggedClump[0].MyRoot;

			// detach the AbstractDrag chain from their current parents
			foreach (INode dragged in draggedClump)
				App.DetachFromParent (dragged, false);

			// If we didn't just move the last child in a submap, do a layout:
			if (!targetNewParent.IsIsolated)
				fv.Execute (new CommandLayout (fv.GetControllerNode (targetNewParent)));

			int targetIndex = targetAbs.MyIndex;

			// attach the attached node under the target's parent
			foreach (INode dragged in reversedClump)
				App.AttachToNewParent (dragged, targetAbs.Parent, targetIndex);

			// Moving official point between nodes? Check for official point:
			if (target.Parent.Abstraction.Flavor.Is(NodeFlavor.Default) && draggedClump.Count > 1)
				App.SetTag (target.Parent.Abstraction, Tags.SiblingOfExternal, true);

			App.DetachFromParent (targetAbs, false);
			App.AttachToNewParent (targetAbs, draggedClump[0], draggedClump[0].ChildCount);
		}

		protected override bool CanAttach (INode da, INode ta) {
			return ta.CanAttachAsParent (da);
		}

		public override void DrawInsertionPoint (Graphics g, bool mouseOver) {
			if (this.IsValidDropZone) {
				int x, y;
				MarkerStyle style;

				bool vertical = this.Controller.IsHorizontal ^ this.ChangeMapOrientation;
				if (vertical)
					style = MarkerStyle.VerticalCenter;
				else
					style = MarkerStyle.HorizontalCenter;

				if (Orientation == NodeOrientation.TopToBottom) {
					x = Shape.Center.X;
					y = Shape.Top - Math.Min(25, GetRectangle().Height/2);
				} else if (Orientation == NodeOrientation.LeftToRight) {
					x = Shape.Left - Math.Min(25, GetRectangle().Width/2);
					y = Shape.Center.Y;
				} else if (Orientation == NodeOrientation.BottomToTop) {
					x = Shape.Center.X;
					y = Shape.Bottom + Math.Min(25, GetRectangle().Height/2);
				} else {
					x = Shape.Right + Math.Min(25, GetRectangle().Width/2);
					y = Shape.Center.Y;
				}

				DrawInsertionMarker (g, x, y, style, mouseOver);
			}
		}
	}

	public class ZoneDropLast : ZoneDrop {
		private readonly bool narrow;

		/// <summary>If true, draws the insertion marker flush against the node it follows (so at
		///		<code>node.X + node.Width</code>, <emph>not</emph> at <code>node.X +
		///		node.Width + ZoneDrop.gap</code>.</summary>
		protected bool _flush; // If true, draws insertion marker flush against node it follows.
		private readonly ControllerNode lastChild;

		public ZoneDropLast (ControllerNode c, Shape dragged, bool narrow): base (c.Presentation, dragged) {
			DBC.Require (c != null);
			this.Index = c.ChildCount;

			this.lastChild = c.LastChild;
			this.narrow = narrow;

			this._flush = false;
		}

		protected override Rectangle CreateRectangle () {
			Rectangle temp;

			if (this.Orientation==NodeOrientation.TopToBottom || this.Orientation==NodeOrientation.BottomToTop) {
				int right = this.Last.X + this.Last.Width, rightmost = right + Shape.DefaultWidth/2, leftmost, height;
				int top = this.Last.Y;
				height = this.Last.Height;
				if (this.narrow)
					leftmost = this.Last.X + 3*this.Last.Width / 4;
				else
					leftmost = this.Last.X + this.Last.Width / 2;

				// Find the middle between the rightmost position and the leftmost
				// side of the right neighbouring node.
				ControllerNode n = ZoneDrop.RightNeighbour (Last);
				if (n != null)
					rightmost = Math.Min((right + n.X) / 2, rightmost);

				temp = new Rectangle(leftmost, top, rightmost-leftmost, height);
			} else { // LeftToRight or RightToLeft
				int top = this.Last.Y + this.Last.Height, bottommost, left = Last.X, width = Last.Width;
				if (this.narrow)
					bottommost = this.Last.Y + 3*this.Last.Height / 4;
				else
					bottommost = this.Last.Y + this.Last.Height / 2;

				int bottom = top + Shape.DefaultHeight;

				// Find the middle between the bottom and the topmost side of
				// the neighbouring node below.
				ControllerNode bottomNeighbour = ZoneDrop.LeftNeighbour (this.Last);
				if (bottomNeighbour != null)
					bottom = Math.Min( (top + bottomNeighbour.Y) / 2, bottom);

				temp = new Rectangle(left, bottommost, width, bottom - bottommost);
			}
			return temp;
		}

		protected ControllerNode Last{get{return lastChild;}}

		public override void DrawInsertionPoint (Graphics g, bool mouseOver) {
			if (this.IsValidDropZone) {
				int x, y;
				MarkerStyle style;

				if (Orientation == NodeOrientation.TopToBottom) {
					x = Last.Presentation.Right + ZoneDrop.gap;
					y = Last.Presentation.Y - (this._flush ? 0 : MarkerOffset(Last));
					style = MarkerStyle.Vertical;
				} else if (Orientation == NodeOrientation.LeftToRight) {
					x = Last.Presentation.X - (this._flush ? 0 : MarkerOffset(Last));
					y = Last.Presentation.Bottom + ZoneDrop.gap;
					style = MarkerStyle.Horizontal;
				} else if (Orientation == NodeOrientation.BottomToTop) {
					x = Last.Presentation.Right + ZoneDrop.gap;
					y = Last.Presentation.Bottom + (this._flush ? 0 : MarkerOffset(Last)) - ZoneDrop.InsertionLength;
					style = MarkerStyle.Vertical;
				} else { // RightToLeft
					x = Last.Presentation.Right + (_flush ? 0 : MarkerOffset(Last)) - ZoneDrop.InsertionLength*2;
					y = Last.Presentation.Bottom + gap;
					style = MarkerStyle.Horizontal;
				}

				DrawInsertionMarker (g, x, y, style, mouseOver);
			}
		}
	}

	public class ZoneDropOn : ZoneDrop {
		public const int INDEX = -2;

		private readonly Rectangle rectangle;
		private readonly bool showInsertion;

        public ZoneDropOn (ControllerNode c, Shape dragged, bool narrow, bool showInsertion)
            : base (c.Presentation, dragged)
		{
			this.Index = ZoneDropOn.INDEX;
			Rectangle r = c.Presentation.Rectangle;
			if (narrow) {
				if (c.IsHorizontal)
					this.rectangle = new Rectangle(r.X, r.Y+r.Height/4, r.Width, r.Height/2);
				else
					this.rectangle = new Rectangle(r.X + r.Width/4, r.Y, r.Width/2, r.Height);
			} else
				this.rectangle = r;

			this.showInsertion = showInsertion;
		}

		public override void Drop (List<INode> draggedClump, ControllerNode target) {
			INode draggedAbstraction = draggedClump[0];
			INode targetAbstraction = target.Abstraction;

			if (draggedAbstraction.CanAnnotate (targetAbstraction))
				App.Annotate (targetAbstraction, draggedAbstraction);
			else
				target.FernView.GetControllerNode(draggedAbstraction).
					Combine (targetAbstraction);
		}

		protected override bool CanAttach (INode da, INode ta) {
			return true;
		}

		protected override Rectangle CreateRectangle () {
			return this.rectangle;
		}

		public override void DrawInsertionPoint (Graphics g, bool mouseOver) {
			if (this.IsValidDropZone) {
				if (this.showInsertion) {
					int x = Shape.X + Shape.Width / 2;
					int y = Shape.Y + Shape.Height / 2;
					DrawInsertionMarker (g, x, y, MarkerStyle.Box, mouseOver);
				}
				else {
					this.HighlightOutlines(g);
				}
			}
		}
	}
}
