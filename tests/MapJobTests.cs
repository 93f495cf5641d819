using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>The jobs of the map canvas: types of box, layout and spacing, images.</summary>
	public class MapJobTests : WindowTest
	{
		int MapWidth(INode claim)
		{
			return claim.DepthFirstOrdered(true).Select(n => view.GetControllerNode(n).Presentation.Rectangle)
				.Aggregate(Rectangle.Union).Width;
		}

		[Fact]
		public void ABoxTurnsIntoANoteAndBack_AndIntoACustomTypeAndBackToAPlainBox()
		{
			INode claim = NewMap("Go abroad");
			INode reason = Child(claim, "Cheaper");
			view.SetSelection(reason);
			Run(actions.ConvertToNextPossible);
			Assert.True(reason.Flavor.Is(NodeFlavor.Note));
			Run(actions.ConvertToNextPossible);
			Assert.Equal(NodeFlavor.Custom, reason.Flavor.AsEnum);

			ChooseFromRibbon(actions.ChangeTypeTo.Text, "Argument: Reason");
			Assert.Equal("Reason", reason.CustomType);
			ChooseFromRibbon(actions.ChangeBoxToTooltip.Text, "Box");
			Assert.Equal(string.Empty, reason.CustomType);
			Run(actions.Undo);
			Assert.Equal("Reason", reason.CustomType);
		}

		[Fact]
		public void ACompactOrTrimmedMapIsNarrowerThanTheNormalOneWhenBranchesAreSpread()
		{
			INode claim = NewMap("Plan a trip");
			foreach (string place in new[] { "Rome", "Oslo", "Lima" })
			{
				INode reason = Child(claim, place);
				Child(reason, "Food");
				Child(reason, "Weather");
			}
			Run(actions.BranchSpacingPlus);
			Run(actions.BranchSpacingPlus);
			int normal = MapWidth(claim);
			Run(actions.LayoutCompact);
			Assert.True(MapWidth(claim) < normal);
			Run(actions.LayoutNormal);
			Assert.Equal(normal, MapWidth(claim));
			Run(actions.TrimCurrentMap);
			Assert.True(MapWidth(claim) < normal);
		}

		[Fact]
		public void LayoutOptionsAreUncheckedInNormalLayout_AndTheFirstClickShowsThem()
		{
			NewMap("Hire a cook");
			actions.LayoutShowChildren.Update();
			Assert.False(actions.LayoutShowChildren.Checked);
			Run(actions.LayoutShowChildren);
			actions.LayoutShowChildren.Update();
			Assert.True(actions.LayoutShowChildren.Checked);
			actions.LayoutContext.Update();
			Assert.True(actions.LayoutContext.Checked);
		}

		[Fact]
		public void AnImageGoesIntoTheSelectedBox_OrWithNothingSelectedMakesAPictureOnlyBox()
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			string picture = Path.Combine(folder, "inserted.png");
			using (Bitmap bitmap = new Bitmap(40, 30))
				bitmap.Save(picture, ImageFormat.Png);
			app.InstanceManager.UserPreferences.DefaultImageDir = folder;
			INode claim = NewMap("Paint the fence");
			AnswerFileDialog("Open", picture);
			Run(actions.InsertImage);
			Assert.NotEqual(string.Empty, claim.ImageKey);
			Assert.False(claim.IsPureImage);

			view.SetSelection(null);
			AnswerFileDialog("Open", picture);
			Run(actions.InsertImage);
			INode image = app.GetRoots().Last().GetFirstChild();
			Assert.True(image.IsPureImage);
			actions.ClearNodeImage.Update();
			Assert.False(actions.ClearNodeImage.Enabled);
		}

		[Fact]
		public void AutoEvaluateRatesTheBoxesFromTheirChildren_NotTheMapItself()
		{
			INode claim = NewMap("Buy a bike");
			INode reason = Child(claim, "Healthy");
			app.SetEvaluation(Child(reason, "Exercise"), Rating.Accept);
			app.SetEvaluation(Child(claim, "Rain"), Rating.Reject);
			Run(actions.AutoEvaluateMap);
			Assert.Equal(Rating.Accept, reason.Flavor.Rating);
			Assert.Equal(Rating.Reject, claim.Flavor.Rating);
			Assert.Equal(Rating.Unrated, claim.Parent.Flavor.Rating);
		}
	}
}
