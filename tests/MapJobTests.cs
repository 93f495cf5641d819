using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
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
		public void LayoutOptionsAreUncheckedOutsideTheirStyle_AndTheFirstClickShowsThem()
		{
			NewMap("Hire a cook");
			actions.LayoutShowChildren.Update();
			Assert.False(actions.LayoutShowChildren.Checked);
			Run(actions.LayoutShowChildren);
			actions.UIActionList.UpdateAll();
			Assert.True(actions.LayoutShowChildren.Checked && actions.LayoutContext.Checked);
			Assert.False(actions.LayoutShowAncestors.Checked);
			Run(actions.LayoutPath);
			actions.UIActionList.UpdateAll();
			Assert.False(actions.LayoutShowChildren.Checked);
		}

		[Fact]
		public void AnImageGoesIntoTheSelectedBox_OrWithNothingSelectedMakesAPictureOnlyBox_WhoseTextShowsBelowIt()
		{
			string folder = NewFolder();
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
			int pictureHeight = view.GetPresentation(image).Rectangle.Height;
			app.SetText(image, "Sunset");
			Assert.True(image.IsPureImage && view.GetPresentation(image).Rectangle.Height > pictureHeight);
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

		[Fact]
		public void FitMapShowsAllOfIt_AndPanningMovesTheShownPart()
		{
			INode claim = NewMap("Tour Europe");
			foreach (string city in new[] { "Lisbon", "Madrid", "Paris", "Brussels", "Amsterdam", "Berlin", "Prague", "Vienna" })
				Child(claim, city);
			window.Show();
			Run(actions.ZoomStepIn);
			Run(actions.ZoomStepIn);
			Assert.False(view.Canvas.VisibleWorld.Contains(view.Extent(AppAndViews.Interfaces.Specificity.Map)));
			Run(actions.ZoomToFitMap);
			Assert.True(view.Canvas.VisibleWorld.Contains(view.Extent(AppAndViews.Interfaces.Specificity.Map)));
			PointF origin = view.Canvas.Origin;
			view.SetSelection(null);
			Run(actions.PanRight);
			Assert.True(view.Canvas.Origin.X > origin.X);
		}

		[Fact]
		public void ABoxIsTintedItsFontSizedAndItsHeadingLocked()
		{
			INode claim = NewMap("*Budget* Keep it low");
			ChooseFromRibbon(actions.SetTint.Text, "Tint 3");
			Assert.Equal(3, ((SimpleModel.Flavor)claim.Flavor).Tint);
			Run(actions.SetTint);
			Assert.Equal(4, ((SimpleModel.Flavor)claim.Flavor).Tint);
			Run(actions.IncreaseFontSize);
			Assert.True(claim.FontSizeDelta > 0);
			Run(actions.DecreaseFontSize);
			Assert.Equal(0, claim.FontSizeDelta);
			Run(actions.LockHeading);
			Assert.True(view.GetPresentation(claim).HeadingLocked);
		}

		[Fact]
		public void EachEdgeLayoutDrawsItsOwnPath_InEachOrientation()
		{
			INode claim = NewMap("Pick a school");
			Child(claim, "Near");
			Child(claim, "Cheap");
			foreach (NodeOrientation orientation in new[] { NodeOrientation.TopToBottom, NodeOrientation.LeftToRight, NodeOrientation.BottomToTop, NodeOrientation.RightToLeft })
			{
				view.SetOrientation(claim, orientation.ToString());
				var pictures = new System.Collections.Generic.List<string>();
				foreach (EdgeLayout layout in new[] { EdgeLayout.Straight, EdgeLayout.Bezier, EdgeLayout.SquarePipe, EdgeLayout.RoundPipe })
				{
					((App.MasterApp)app).SetEdgeStyleLayout(claim, layout, false);
					pictures.Add(Picture());
				}
				app.SetTag(claim, "TAG_EDITORSEMANTICS_MINTODEDUCTIVE_KEY", true);
				pictures.Add(Picture());
				app.SetTag(claim, "TAG_EDITORSEMANTICS_MINTODEDUCTIVE_KEY", false);
				Assert.Equal(pictures.Count, pictures.Distinct().Count());
			}
		}

		/// <summary>The picture of the selected map, as a digest of its pixels.</summary>
		string Picture()
		{
			using (Bitmap picture = view.Render(view.Extent(AppAndViews.Interfaces.Specificity.Map), 1f))
			using (MemoryStream png = new MemoryStream())
			{
				picture.Save(png, ImageFormat.Png);
				return System.Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(png.ToArray()));
			}
		}

		[Fact]
		public void ABoxIsCopiedAsAPictureOfItsSize()
		{
			INode claim = NewMap("Grow roses");
			Rectangle box = view.GetPresentation(claim).Rectangle;
			Run(actions.CopyBoxAsBitmap);
			using (Image picture = Image.FromStream((Stream)System.Windows.Forms.Clipboard.GetData("PNG")))
				Assert.Equal(new Size((int)((box.Width + 32) * 1.5f), (int)((box.Height + 32) * 1.5f)), picture.Size);
		}
	}
}
