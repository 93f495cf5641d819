using System.IO;
using System.Linq;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	public class MasterAppTests
	{
		static MasterApp NewApp()
		{
			return new MasterApp(new bCisiveFlavorFactory(), new bCisiveFileFactory(),
				new FileFormatDetails(100, 3, ScriptFile.HeaderPrefix));
		}

		static INode Map(MasterApp app, out INode claim, out INode reason)
		{
			claim = app.Create(NodeFlavor.Custom, true);
			app.SetText(claim, "Hire more staff");
			reason = app.CreateChild(claim, NodeFlavor.Custom);
			app.SetText(reason, "Orders \"doubled\"\nlast year");
			app.SetEvaluation(reason, Rating.Accept);
			app.SetBoxFill(reason, System.Drawing.Color.Khaki.ToArgb(), true);
			INode note = app.CreateAnnotation(reason, NodeFlavor.Note);
			app.SetText(note, "check the figures");
			return claim.Parent;
		}

		[Fact]
		public void SavedDocumentLoadsBackIntoTheSameTree()
		{
			MasterApp app = NewApp();
			INode claim, reason;
			Map(app, out claim, out reason);
			string path = Path.GetTempFileName();
			app.SaveTo(path);
			Assert.False(app.CommandManager.IsDirty);
			Assert.StartsWith(ScriptFile.HeaderPrefix + "100.03", File.ReadAllText(path));

			MasterApp loaded = NewApp();
			ILoadFileMessage message = loaded.LoadFile(path);
			Assert.Equal(OnLoadMessage.NoMessage, message.OnLoadMessage);
			INode map = loaded.GetRoots().Single();
			Assert.True(map.Flavor.Is(NodeFlavor.MapNode));
			INode claim2 = map.GetFirstChild();
			INode reason2 = claim2.GetFirstChild();
			Assert.Equal("Hire more staff", claim2.Text);
			Assert.Equal(reason.Text, reason2.Text);
			Assert.Equal(Rating.Accept, reason2.Flavor.Rating);
			Assert.Equal(System.Drawing.Color.Khaki.ToArgb(), reason2.Flavor.FillStyle.Color.ToArgb());
			Assert.Equal("check the figures", reason2.Annotations.Single().Text);
			Assert.False(loaded.CanUndo());
			File.Delete(path);
		}

		[Fact]
		public void EachChangeIsUndoneAsOneStep()
		{
			MasterApp app = NewApp();
			INode claim, reason;
			INode map = Map(app, out claim, out reason);
			int nodes = app.Count;

			app.StartBlock();
			app.DeleteAll();
			app.EndBlock();
			Assert.Equal(0, app.Count);
			app.Undo();
			Assert.Equal(nodes, app.Count);
			Assert.Same(map, claim.Parent);

			// Undo the note's text, the note, the fill, then the rating.
			app.CommandManager.Undo(4);
			Assert.Empty(reason.Annotations);
			Assert.Equal(Rating.Unrated, reason.Flavor.Rating);
			app.Redo();
			Assert.Equal(Rating.Accept, reason.Flavor.Rating);
		}

		[Fact]
		public void DeletingABoxAloneGivesItsChildrenToItsParentAndAnEmptiedMapGoes()
		{
			MasterApp app = NewApp();
			INode claim, reason;
			INode map = Map(app, out claim, out reason);
			INode second = app.CreateChild(claim, NodeFlavor.Custom);
			INode deeper = app.CreateChild(reason, NodeFlavor.Custom);

			app.Delete(reason, false);
			Assert.Equal(new[] { deeper, second }, claim.GetChildren());

			app.Delete(claim, true);
			Assert.False(app.Contains(map));
			Assert.True(app.IsWorkspaceEmpty);
		}

		[Fact]
		public void OlderFormatsAreUpgradedAndNewerOnesRefused()
		{
			string old = Path.GetTempFileName();
			File.WriteAllText(old, ScriptFile.HeaderPrefix + "100.00\nm_0 = same_page(\"MapNode\")\n"
				+ "m_1 = svc_node_flavor(m_0, \"Custom\")\nsvc_node_property(\"Text\", \"old text\")\nsvc_node_rating(2)\n");
			MasterApp app = NewApp();
			Assert.Equal(OnLoadMessage.NoMessage, app.LoadFile(old).OnLoadMessage);
			INode box = app.GetRoots().Single().GetFirstChild();
			Assert.Equal("old text", box.Text);
			Assert.Equal(Rating.Accept, box.Flavor.Rating);

			File.WriteAllText(old, ScriptFile.HeaderPrefix + "101.00 backto 100.09 usesfuturefeaturesfrom 101.00\n");
			ILoadFileMessage message = app.LoadFile(old);
			Assert.Equal(OnLoadMessage.ErrorEncountered, message.OnLoadMessage);
			Assert.Contains("100.09", message.ErrorMessage);

			File.WriteAllText(old, ScriptFile.HeaderPrefix + "100.03\nm_0 = same_page(\"MapNode\")\nsvc_no_such_call()\n");
			Assert.Equal(OnLoadMessage.ErrorEncountered, app.LoadFile(old).OnLoadMessage);
			File.Delete(old);
		}
	}
}
