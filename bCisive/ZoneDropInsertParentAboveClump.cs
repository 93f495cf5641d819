using System;
using System.Collections.Generic;
using System.Drawing;

using Ixrorio.Views.Fern;
using Ixrorio.Fern;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.bCisive
{
	/// <summary>
	/// A zone for dropping a box above another one, which might have a clump attached on the left.
	/// </summary>
	public class ZoneDropInsertParentAboveClump : ZoneDropInsertParent
	{
		private readonly ControllerNode lastClumpNode;
		
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="controller">Controller for the target node, the owner of this drop zone. </param>
		/// <param name="dragged">Representation for node (clump) being dragged; could be
		/// the target itself or one of its children.</param>
		/// <param name="orientation">Side of node for dropping; this is normally the
		/// top or bottom of a target node, unless the node is a horizontal substructure 
		/// node, in which case it is the left or right. </param>
		public ZoneDropInsertParentAboveClump(ControllerNode controller, Shape dragged, NodeOrientation orientation)
			: base(controller, dragged, orientation)
		{
			this.lastClumpNode = controller;
			while ( ! lastClumpNode.IsYoungestSibling  &&  lastClumpNode.YoungerSibling.Abstraction.ClumpLeft )
			{
				lastClumpNode = lastClumpNode.YoungerSibling;
			}
		}
		
		
		/// <summary>
		/// Create a rectangle (in screen coordinates) representing the dropzone, 
		/// based on our configuration.
		/// Note: the z-side of the zone is not drawn: for a top t drop, we want
		/// the shadow drawn below the controller anyway, hence the shadow extends
		/// into the node's representation.
		/// </summary>
		/// <returns>The zone rectangle in screen coordinates. </returns>
		protected override Rectangle CreateRectangle()
		{
			int ins;
			FernBox p = Controller.Parent.Presentation;
			if (p.IsVisible && p.Flavor != NodeFlavor.Plain && p.GetDropZoneInsertLevel() != null)
				ins = p.GetDropZoneInsertLevel().Side;
			else
			{
				if (Controller.IsHorizontal)
					ins = 150;
				else
					ins = ZoneDrop.InsertionLength + ZoneDrop.VerticalMargin / 2;
			}
			int left = Controller.Presentation.Left;
			int w = lastClumpNode.Presentation.Right - left;
			
			Rectangle r;
			if (Orientation == NodeOrientation.Left)
				r = new Rectangle(left, Shape.Y - ins, w, ins);
			else if (Orientation == NodeOrientation.Right)
				r = new Rectangle(left - ins, Shape.Y, ins, lastClumpNode.Presentation.Bottom - Shape.Top);
			else if (Orientation == NodeOrientation.Below)
				r = new Rectangle(left, Shape.Bottom, w, ins);
			else
				r = new Rectangle(Shape.Right, Shape.Y, ins, lastClumpNode.Presentation.Bottom - Shape.Top);
			return r;
		}
		
		
		/// <summary>
		/// In this subclass, the insertion marker is drawn centred over the top
		/// or bottom of the target node, not over the middle of the vertical join 
		/// between the target and its parent (as in the ZoneDropInsertParent class).
		/// </summary>
		/// <param name="g">Graphics object to use for drawing. </param>
		public override void DrawInsertionPoint(Graphics g, bool mouseOver)
		{
			if (IsValidDropZone)
			{
				MarkerStyle shape;
				if (Controller.IsHorizontal  ^ ChangeMapOrientation)
					shape = MarkerStyle.InsVer;
				else
					shape = MarkerStyle.InsHor;
				
				int x, y;
				if (Orientation == NodeOrientation.Left)
				{
					x = (Shape.Left + lastClumpNode.Presentation.Right) / 2;
					y = Shape.Top - Math.Min(25, GetRectangle().Height / 2 + 5);
				}
				else if (Orientation == NodeOrientation.Right)
				{
					x = Shape.Left - Math.Min(25, GetRectangle().Width / 2);
					y = (Shape.Top + lastClumpNode.Presentation.Bottom) / 2;
				}
				else if (Orientation == NodeOrientation.Below)
				{
					x = (Shape.Left + lastClumpNode.Presentation.Right) / 2;
					y = Shape.Bottom + Math.Min(25, GetRectangle().Height / 2);
				}
				else
				{
					x = Shape.Right + Math.Min(25, GetRectangle().Width / 2);
					y = (Shape.Top + lastClumpNode.Presentation.Bottom) / 2;
				}
				
				DrawInsertionMarker(g, x, y, shape, mouseOver);
			}
		}
		
		
		public override void Drop(List<INode> draggedClump, ControllerNode target)
		{
			List<INode> dc = new List<INode>(draggedClump);
			dc.Reverse(); // we need them in reverse order for step-by-step attaching
			
			FernView cfern = target.FernView;
			
			INode tmpPlace = draggedClump[0].MyRoot;
			foreach (INode n in draggedClump)
			{
				App.DetachFromParent(n, false);
			}
			
			// Need a layout if we dragged an entire map.
			if ( ! tmpPlace.IsIsolated )
				cfern.Execute(new Ixrorio.Views.Fern.Commands.CommandLayout(cfern.GetControllerNode(tmpPlace)));
			
			INode aThis = target.Abstraction;
			List<INode> targetClump = aThis.DragClump; // before the dragged boxes join the target's siblings
			INode d1a = draggedClump[0]; // the first box to be dragged
			// Insert the dragged nodes into the target node's parent, at the target's position.
			int hotSpotIndex = aThis.MyIndex;
			foreach (INode n in dc)
			{
				App.AttachToNewParent(n, aThis.Parent, hotSpotIndex);
			}
			
			// Move the target node's children to the end of the dragged clump.
			foreach (INode oldchild in targetClump)
			{
				App.DetachFromParent(oldchild, false);
				App.AttachToNewParent(oldchild, d1a, d1a.ChildCount);
			}
		}
	}
}
