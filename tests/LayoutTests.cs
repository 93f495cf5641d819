using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ixrorio.Layout;
using Ixrorio.Layout.Secondary.VerticalAlignment;
using Xunit;

namespace Ixrorio.Tests
{
	public class LayoutTests
	{
		const int NodeSeparation = 13, BranchSeparation = 30;

		static LayoutNode Child(LayoutNode parent, int width, bool isInternal = false)
		{
			return new LayoutNode(parent, isInternal, width, isInternal ? 10 : 30, 0);
		}

		/// <summary>root → a (a1 a2 a3), group (b1 b2), c (c1 (c11) c2)</summary>
		static LayoutNode Tree(out LayoutNode c)
		{
			LayoutNode root = new LayoutNode(new Point(100, 50), 80, 30, 0);
			root.NodeHorizontalSeparation = NodeSeparation;
			root.BranchHorizontalSeparation = BranchSeparation;
			root.InternalHorizontalSeparation = 50;
			LayoutNode a = Child(root, 60);
			LayoutNode group = Child(root, 20, true);
			c = Child(root, 60);
			for (int i = 0; i < 3; i++)
				Child(a, 100);
			Child(group, 70);
			Child(group, 70);
			Child(Child(c, 100), 40);
			Child(c, 100);
			return root;
		}

		static Dictionary<LayoutNode, Rectangle> Places(LayoutNode root)
		{
			return root.Descendants.ToDictionary(n => n, n => new Rectangle(n.X, n.Y, n.Width, n.Height));
		}

		[Theory]
		[InlineData(LayoutModeEnum.Grouping, false)]
		[InlineData(LayoutModeEnum.Reasoning, false)]
		[InlineData(LayoutModeEnum.Analysis, false)]
		[InlineData(LayoutModeEnum.Grouping, true)]
		[InlineData(LayoutModeEnum.Phantom, false)]
		public void EachModePlacesATreeWithoutOverlapsAndTheSameWayTwice(LayoutModeEnum mode, bool compress)
		{
			LayoutNode c;
			LayoutNode root = Tree(out c);
			int count = root.Descendants.Count();
			new LayoutAlgorithm { LayoutMode = mode, EnableCompression = compress }.Execute(root);
			var first = Places(root);

			Assert.Equal(count, first.Count);
			foreach (LayoutNode node in root.Descendants)
			{
				if (!node.IsLeaf && (mode != LayoutModeEnum.Phantom || node != root))
				{
					LayoutNode left = node.Children[0], right = node.Children[node.Children.Count - 1];
					Assert.InRange(Operation.Middle(node) - Operation.Middle(left, right), -1, 1);
				}
				for (int i = 1; i < node.Children.Count; i++)
					Assert.True(node.Children[i].X - node.Children[i - 1].X - node.Children[i - 1].Width >= NodeSeparation);
				if (!node.IsRoot)
					Assert.True(node.Y >= node.Parent.Y + node.Parent.Height);
			}
			var rectangles = first.Values.ToList();
			for (int i = 0; i < rectangles.Count; i++)
				for (int j = i + 1; j < rectangles.Count; j++)
					Assert.False(rectangles[i].IntersectsWith(rectangles[j]), rectangles[i] + " overlaps " + rectangles[j]);
			// The diagram keeps its top left corner; the branches keep the branch separation.
			Assert.Equal(new Point(0, 0), Engine.GetDiagramPosition(root));

			new LayoutAlgorithm { LayoutMode = mode, EnableCompression = compress }.Execute(root);
			Assert.Equal(first, Places(root));
		}

		[Fact]
		public void CousinsKeepTheBranchSeparation_PhantomDuplicatesAreRemoved()
		{
			LayoutNode c;
			LayoutNode root = Tree(out c);
			c.Context = Contextification.Parent;
			var algorithm = new LayoutAlgorithm { LayoutMode = LayoutModeEnum.Phantom };
			algorithm.Execute(root);

			Assert.Equal(2, c.Children.Count);
			Assert.DoesNotContain(root.Descendants, n => n.IsDummyRoot);
			LayoutNode a3 = root.Children[0].Children[2], b1 = root.Children[1].Children[0];
			Assert.True(b1.X - (a3.X + a3.Width) >= BranchSeparation);
			Assert.Null(Ixrorio.Layout.Tree.GetInternalAncestor(root));

			// The same algorithm, set to another mode, places a tree as a new one does.
			LayoutNode again = Tree(out c), fresh = Tree(out c);
			algorithm.LayoutMode = LayoutModeEnum.Grouping;
			algorithm.Execute(again);
			new LayoutAlgorithm { LayoutMode = LayoutModeEnum.Grouping }.Execute(fresh);
			Assert.Equal(Places(fresh).Values, Places(again).Values);
		}

		[Fact]
		public void PathModeLinesThePathUpAboveItsLastNodeAndStillSeparatesBoxes()
		{
			LayoutNode c;
			LayoutNode root = Tree(out c);
			LayoutNode c11 = c.Children[0].Children[0];
			var algorithm = new LayoutAlgorithm();
			algorithm.ShowPathCollection.Add(new VerticalPath(new[] { root, c, c.Children[0], c11 }));
			algorithm.Execute(root);

			Assert.Equal(Operation.Middle(c11), Operation.Middle(c.Children[0]));
			Assert.True(c.Children[0].IsNodeInterest && root.IsLineArgumentNode);
			foreach (var level in new[] { root.Children, c.Children })
				for (int i = 1; i < level.Count; i++)
					Assert.True(level[i].X - level[i - 1].X - level[i - 1].Width >= NodeSeparation);
		}
	}
}
