using System.Collections.Generic;
using System.Linq;
using DesignByContract;
using Ixrorio.bCisive;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	public class ModelTests
	{
		readonly ModelManagerProCon model = new ModelManagerProCon(new bCisiveFlavorFactory());

		INode Box(string text)
		{
			INode node = model.Create(NodeFlavor.Custom);
			node.Text = text;
			return node;
		}

		[Fact]
		public void TreeIsBuiltThroughTheManagerAndTheFlavorFactory()
		{
			INode map = model.Create(NodeFlavor.MapNode);
			INode claim = Box("claim");
			INode reason = Box("reason");
			map.AttachChildLast(claim);
			reason.AttachParent(claim);

			Assert.IsType<MapNode>(map.Flavor);
			Assert.True(map.Flavor.Is(NodeFlavor.Root));
			Assert.Equal(-1, map.Level);
			Assert.True(claim.IsEffectiveRoot);
			Assert.Same(claim, map.MyEffectiveRoot);
			Assert.Same(map, reason.MyRoot);
			Assert.Equal("_0_0", reason.MapIndex);
			Assert.Equal(new[] { map }, model.GetRootNodes());
			Assert.Same(reason, model[reason.Name]);

			reason.DetachFromParent();
			Assert.True(reason.IsRoot);
			Assert.Equal(2, model.RootCount);

			INode note = model.Create(NodeFlavor.Note);
			Assert.IsType<Note>(note.Flavor);
			note.Annotate(claim);
			Assert.True(note.IsAnnotation);
			Assert.Same(note, claim[-1]);
			Assert.Equal(-1, note.MyIndex);

			reason.Morph(NodeFlavor.MapNode);
			Assert.IsType<MapNode>(reason.Flavor);
			Assert.False(reason.Flavor.IncludeInTraversal);
		}

		[Fact]
		public void AttachRulesRefuseCyclesNotesAndBoxesAsAnnotations()
		{
			INode top = Box("top");
			INode middle = Box("middle");
			INode bottom = Box("bottom");
			top.AttachChildLast(middle);
			middle.AttachChildLast(bottom);

			Assert.False(bottom.CanAttachAsChild(0, top));
			Assert.Throws<ContractException>(() => bottom.AttachChildLast(top));
			Assert.Throws<ContractException>(() => middle.AttachChildLast(middle));

			INode note = model.Create(NodeFlavor.Note);
			Assert.False(note.Flavor.CanAttachAsChild(bottom));
			Assert.False(bottom.CanAttachAsParent(note));
			Assert.Throws<ContractException>(() => bottom.AttachParent(note));
			Assert.Throws<ContractException>(() => note.AttachParent(top));

			Assert.False(bottom.CanAnnotate(top));
			Assert.Throws<ContractException>(() => bottom.Annotate(top));

			top.Locked = true;
			Assert.False(top.CanAttachAsChild(0, note));
			Assert.Throws<ContractException>(() => top.DetachChild(middle));
		}

		[Fact]
		public void BoxesTakeEveryRating_NotesNone()
		{
			INode box = Box("box");
			INode note = model.Create(NodeFlavor.Note);

			model.SetEvaluation(box, Rating.Reject);
			Assert.Equal(Rating.Reject, box.Flavor.Rating);
			Assert.True(box.Flavor.CanRate);

			Assert.False(note.Flavor.CanRate);
			Assert.True(note.Flavor.Valid(Rating.Unrated));
			Assert.Throws<ContractException>(() => model.SetEvaluation(note, Rating.Accept));
		}

		[Fact]
		public void BreadthFirstTraversalWrapsAroundAndSkipsTheMapNode()
		{
			INode map = model.Create(NodeFlavor.MapNode);
			INode a = Box("a"), b = Box("b"), a1 = Box("a1"), b1 = Box("b1");
			map.AttachChildLast(a);
			map.AttachChildLast(b);
			a.AttachChildLast(a1);
			b.AttachChildLast(b1);

			var forward = new List<INode> { a };
			for (int i = 0; i < 4; i++)
				forward.Add(forward.Last().GetNextForBreadthFirst());
			Assert.Equal(new[] { a, b, a1, b1, a }, forward);
			Assert.Equal(b1, a.GetPreviousForBreadthFirst());
			Assert.Equal(a1, b1.GetPreviousForBreadthFirst());

			// The traversal follows changes to the tree.
			b1.DetachFromParent();
			a1.AttachChildLast(b1);
			Assert.Equal(b1, a1.GetNextForBreadthFirst());
			Assert.Equal(4, model.NodesToTraverseCount);
		}

		[Fact]
		public void NamesStayUniqueAcrossRenames()
		{
			INode a = Box("a"), b = Box("b");
			string oldName = a.Name;
			a.Name = "first";
			Assert.Same(a, model["first"]);
			Assert.False(model.ContainsName(oldName));
			Assert.NotEqual(b.Name, model.GetNewName());
			Assert.Throws<ContractException>(() => b.Name = "first");
		}

		[Fact]
		public void ScriptOfASmallMapCreatesEachNodeUnderItsParentWithItsContent()
		{
			INode map = model.Create(NodeFlavor.MapNode);
			INode claim = Box("It \"works\"");
			INode reason = Box("because");
			map.AttachChildLast(claim);
			claim.AttachChildLast(reason);
			model.SetEvaluation(reason, Rating.Accept);
			reason.SetTag("ClumpLeft", "false");

			string[] script = map.ToScript("m", false, true).Select(l => l.ToString()).ToArray();

			string custom = "\"" + NodeFlavor.Custom + "\"";
			Assert.Equal(new[]
			{
				"m_0 = same_page(" + custom + ")",
				"svc_box_outline(\"" + OutlineStyle.Rectangle + "\", 1, -16777216, False)",
				"svc_box_fill(-1, False)",
				"svc_edge_style(\"" + EdgeLayout.SquarePipe + "\", \"" + EdgePointer.Arrow + "\", \"" + EdgePointer.None + "\", True)",
				"m_1 = svc_node_flavor(m_0, " + custom + ")",
				"svc_node_text(\"It \\\"works\\\"\")",
				"m_2 = svc_node_flavor(m_1, " + custom + ")",
				"svc_node_text(\"because\")",
				"svc_node_rating(\"Accept\")",
				"svc_node_property(\"ClumpLeft\", \"false\")",
			}, script);

			// A box of a clump gives its own branch; a lone box and an empty map have no essay type of another.
			INode also = Box("also");
			claim.AttachChildLast(also);
			also.SetTag("ClumpLeft", true);
			Assert.Equal("svc_node_text(\"because\")", reason.ToScript("c", false, true).Select(l => l.ToString()).Single(l => l.StartsWith("svc_node_text")));
			also.DetachFromParent();
			Assert.Equal(string.Empty, also.EssayType);
			Assert.StartsWith("e_0 = same_page", model.Create(NodeFlavor.MapNode).ToScript("e", false, true)[0].ToString());
		}
	}
}
