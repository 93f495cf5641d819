using System.IO;
using System.IO.Compression;
using System.Linq;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>The jobs of a main window: adding, deleting, evaluating, summaries, bundles, templates.</summary>
	public class WindowJobTests : WindowTest
	{
		[Fact]
		public void BoxesAreAddedBelowBesideAndAsNotes_AndEachAdditionIsUndoneAlone()
		{
			INode claim = NewMap("Open a shop");
			Run(actions.ExtendDown);
			INode reason = app.CurrentAbstraction;
			Assert.Same(claim, reason.Parent);
			Run(actions.ExtendRight);
			Assert.Equal(2, claim.ChildCount);
			Assert.Same(claim, app.CurrentAbstraction.Parent);
			view.SetSelection(reason);
			Run(actions.CreateNote);
			Assert.Single(reason.Annotations);
			Run(actions.AddNote);
			Assert.Contains(app.GetRoots().Last().DepthFirstOrdered(true), n => n.Flavor.AsEnum == NodeFlavor.Note);

			Run(actions.Undo);
			Assert.Single(app.GetRoots());
			Run(actions.Undo);
			Assert.Empty(reason.Annotations);
			Run(actions.Undo);
			Assert.Equal(1, claim.ChildCount);
			Run(actions.Redo);
			Assert.Equal(2, claim.ChildCount);
		}

		[Fact]
		public void DeletingTakesTheBranch_DetachingMakesItAMapOfItsOwn()
		{
			INode claim = NewMap("Move house");
			INode reason = app.CreateChild(claim, NodeFlavor.Custom);
			INode evidence = app.CreateChild(reason, NodeFlavor.Custom);
			view.SetSelection(reason);
			Run(actions.Detach);
			Assert.Equal(0, claim.ChildCount);
			Assert.Same(reason, evidence.Parent);
			Assert.Equal(2, app.GetRoots().Count());

			view.SetSelection(reason);
			Run(actions.DeleteSelection);
			Assert.Same(app.GetRoots().Last(), evidence.Parent);
			Run(actions.Undo);
			Assert.Same(reason, evidence.Parent);
		}

		[Fact]
		public void EvaluationsAreSetAndClearedOverTheMap()
		{
			INode claim = NewMap("Buy a van");
			INode reason = app.CreateChild(claim, NodeFlavor.Custom);
			INode objection = app.CreateChild(claim, NodeFlavor.Custom);
			view.SetSelection(reason);
			Run(actions.EvaluateAsAccept);
			view.SetSelection(objection);
			Run(actions.EvaluateAsReject);
			Assert.Equal(Rating.Accept, reason.Flavor.Rating);
			Assert.Equal(Rating.Reject, objection.Flavor.Rating);

			Run(actions.Unevaluate);
			Assert.Equal(Rating.Unrated, objection.Flavor.Rating);
			Run(actions.ClearAllEvaluationsOnMap);
			Assert.Equal(Rating.Unrated, reason.Flavor.Rating);
		}

		[Fact]
		public void DecisionSummaryListsTheOptionsWithTheirEvaluationsAndAnalysis()
		{
			INode claim = NewMap("Which city?");
			INode paris = app.CreateChild(claim, NodeFlavor.Custom);
			app.SetText(paris, "Paris");
			app.SetEvaluation(paris, Rating.Accept);
			app.SetText(app.CreateChild(paris, NodeFlavor.Custom), "Museums");
			MasterApp master = (MasterApp)app;

			master.GenerateDecisionSummary(claim, false, true);
			Assert.Contains("<li><b>Paris</b> <i>(Accept)</i>", master.LastDecisionSummary);
			Assert.DoesNotContain("Museums", master.LastDecisionSummary);
			master.GenerateDecisionSummary(paris, true, true);
			Assert.Contains("<h2>Which city?</h2>", master.LastDecisionSummary);
			Assert.Contains("Museums", master.LastDecisionSummary);
		}

		[Fact]
		public void WebBundleHoldsThePagePictureAndAMapThatLoadsBack()
		{
			INode claim = NewMap("Learn to sail");
			app.SetText(app.CreateChild(claim, NodeFlavor.Custom), "Summer & sea");
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
			new bMapBundleExporter(view, file, true).Export();

			using (ZipArchive zip = ZipFile.OpenRead(file))
			{
				Assert.Contains("Summer &amp; sea", new StreamReader(zip.GetEntry("index.html").Open()).ReadToEnd());
				Assert.True(zip.GetEntry("map.png").Length > 0);
				string map = Path.GetTempFileName();
				zip.GetEntry("map.bmap").ExtractToFile(map, true);
				MasterApp loaded = new MasterApp(new bCisiveFlavorFactory(), new bCisiveFileFactory(), new FileFormatDetails(100, 3, ScriptFile.HeaderPrefix));
				Assert.Equal(OnLoadMessage.NoMessage, loaded.LoadFile(map).OnLoadMessage);
				Assert.Equal("Summer & sea", loaded.GetRoots().Single().GetChildren().Single().GetChildren().Single().PlainText);
			}
			File.Delete(file);
		}

		[Fact]
		public void BranchesAreHiddenAndShown_ReorderedAndFramesGrabbed()
		{
			INode claim = NewMap("Change job");
			INode first = app.CreateChild(claim, NodeFlavor.Custom);
			INode second = app.CreateChild(claim, NodeFlavor.Custom);
			view.SetSelection(claim);
			Run(actions.HideChildren);
			Assert.False(view.GetControllerNode(claim).VisibleChildren);
			Run(actions.ShowChildren);
			Assert.True(view.GetControllerNode(claim).VisibleChildren);

			view.SetSelection(first);
			Run(actions.ReorderRight);
			Assert.Equal(new[] { second, first }, claim.GetChildren());

			Run(actions.FrameGrab);
			Assert.Equal(1, view.Presentation.Count);
			Run(actions.FramesClearAll);
			Assert.Equal(0, view.Presentation.Count);
		}
	}
}
