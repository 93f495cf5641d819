using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>The jobs of finding, the scratchpad, the workspace lock and pictures of the map.</summary>
	public class ViewJobTests : WindowTest
	{
		static byte[] Pixels(Bitmap bitmap)
		{
			BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			byte[] bytes = new byte[data.Stride * data.Height];
			Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
			bitmap.UnlockBits(data);
			return bytes;
		}

		[Fact]
		public void FindNextGoesToTheMatchAfterTheSelectedBox_RoundTheMaps()
		{
			INode claim = NewMap("Buy a car");
			INode sell = Child(claim, "Sell the old car");
			Child(claim, "Walk");
			app.Finder.Text = "car";
			Run(actions.FindNext);
			Assert.Same(sell, app.CurrentAbstraction);
			Run(actions.FindNext);
			Assert.Same(claim, app.CurrentAbstraction);
		}

		[Fact]
		public void TheScratchpadOffersResetOnceItsTextChanges_ResetAndClearSetIt()
		{
			NewMap("Move abroad");
			RichTextBox pad = Controls(window).OfType<RTBWithMargin.RTBWithMargin>().First().Control;
			pad.Text = "Call the bank";
			Assert.True(actions.ResetScratchpadText.Enabled);
			Run(actions.ResetScratchpadText);
			Assert.NotEqual("Call the bank", pad.Text);
			Assert.False(actions.ResetScratchpadText.Enabled);
			Run(actions.ClearScratchpadText);
			Assert.Equal(string.Empty, pad.Text);
		}

		[Fact]
		public void ALockedWorkspaceTakesNoNewBoxes()
		{
			INode claim = NewMap("Paint the house");
			Run(actions.ToggleWorkspaceLock);
			actions.ExtendDown.Update();
			Assert.False(actions.ExtendDown.Enabled);
			// A double-click of the user on the empty canvas.
			view.Canvas.GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view.Canvas, new object[] { System.EventArgs.Empty });
			Assert.Single(app.GetRoots());
			Run(actions.ToggleWorkspaceLock);
			Run(actions.ExtendDown);
			Assert.Equal(1, claim.ChildCount);
		}

		[Fact]
		public void APictureOfTheMapIsTheSameWhateverTheScreensZoom()
		{
			INode claim = NewMap("Learn Spanish");
			Child(claim, "Travel");
			Rectangle area = view.Extent(AppAndViews.Interfaces.Specificity.Map);
			view.Canvas.Zoom = 1f;
			using (Bitmap near = view.Render(area, 1f))
			{
				view.Canvas.Zoom = 0.2f;
				using (Bitmap far = view.Render(area, 1f))
					Assert.Equal(Pixels(near), Pixels(far));
			}
		}
	}
}
