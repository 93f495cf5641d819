using System.Drawing;
using System.IO;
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
			Raise(view.Canvas, "OnDoubleClick", System.EventArgs.Empty);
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

		[Fact]
		public void ThePanelsFullScreenMapOverviewAndViewsAreToggled()
		{
			NewMap("Plan a party");
			window.Show();
			Control templates = Controls(window).OfType<Ixrorio.bCisive.Gui.TemplatePanelbCisive>().First();
			Run(actions.DisplayTemplatePanelToggle);
			Assert.False(templates.Visible);
			Run(actions.DisplayTemplatePanelToggle);
			Assert.True(templates.Visible);
			Run(actions.FullScreenToggle);
			Assert.Equal(FormBorderStyle.None, window.FormBorderStyle);
			Run(actions.FullScreenToggle);
			Assert.NotEqual(FormBorderStyle.None, window.FormBorderStyle);
			Run(actions.SetMapOverviewOn);
			Assert.Equal(Views.Fern.DisplayOption.On, view.MapOverview);
			int forms = Application.OpenForms.Count;
			Run(actions.AddView);
			Assert.Equal(forms + 1, Application.OpenForms.Count);
			Application.OpenForms[forms].Close();
		}

		[Fact]
		public void AWideMapIsPrintedOnSeveralPagesAtActualSize_OnOneFitted()
		{
			INode claim = NewMap("Tour Asia");
			foreach (string city in new[] { "Tokyo", "Seoul", "Beijing", "Hanoi", "Bangkok", "Delhi" })
				Child(claim, city + " for a week or two");
			ToolStripComboBox zoom = Controls(window).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripComboBox>()).Single();
			zoom.SelectedItem = Views.Fern.PrintZoom.ActualSize;
			Assert.True(Pages() > 1);
			zoom.SelectedItem = Views.Fern.PrintZoom.FitToPage;
			Assert.Equal(1, Pages());
		}

		/// <summary>Prints the workspace as the printing system does, on pages of 300 by 400, and counts them.</summary>
		int Pages()
		{
			System.Drawing.Printing.PrintDocument document = (System.Drawing.Printing.PrintDocument)typeof(Views.Fern.FernPrintManager)
				.GetField("document", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view.PrintManager);
			MethodInfo begin = typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnBeginPrint", BindingFlags.Instance | BindingFlags.NonPublic);
			MethodInfo page = typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
			begin.Invoke(document, new object[] { new System.Drawing.Printing.PrintEventArgs() });
			int pages = 0;
			using (Bitmap paper = new Bitmap(400, 500))
			using (Graphics g = Graphics.FromImage(paper))
			{
				System.Drawing.Printing.PrintPageEventArgs args;
				do
				{
					args = new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(50, 50, 300, 400), new Rectangle(0, 0, 400, 500), null);
					page.Invoke(document, new object[] { args });
					pages++;
				}
				while (args.HasMorePages && pages < 100);
			}
			return pages;
		}

		[Fact]
		public void AMisspeltWordIsOfferedTheDictionarysWords_AndChanged()
		{
			string words = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			File.WriteAllLines(words, new[] { "buy", "a", "car", "care", "cart" });
			ServerStandIn.Setting(typeof(Views.Fern.FernView).Assembly, "Ixrorio.AppAndViews.Interfaces.Properties.Settings", "SpellingDictionary", words);
			INode claim = NewMap("Buy a carr");
			string[] offered = null;
			AnswerForm(dialog => offered = Controls(dialog).OfType<ListBox>().Single().Items.Cast<string>().ToArray(), "Change", "OK");
			Run(actions.CheckSpelling);
			Assert.Equal(new[] { "car", "care", "cart" }, offered);
			Assert.Equal("Buy a car", claim.Text);
		}

		[Fact]
		public void EachBoxKeepsItsNotes_InTheNoteEditor()
		{
			INode claim = NewMap("Adopt a cat");
			INode shelter = Child(claim, "Shelter");
			Run(actions.AppEditPageEditorAction);
			RichTextBox editor = Controls(window).OfType<RTBWithMargin.RTBWithMargin>().First(r => r.Name == "RTB_Editor").Control;
			editor.Text = "Ask about its age";
			view.SetSelection(shelter);
			Assert.DoesNotContain("Ask about", editor.Text);
			view.SetSelection(claim);
			Assert.Equal("Ask about its age", editor.Text.Trim());
			Assert.Contains("Ask about its age", claim.Notes);
		}

		[Fact]
		public void ABoxGetsALinkFromTheHyperlinkEditor_AndLosesIt()
		{
			INode claim = NewMap("Grow roses");
			AnswerForm(dialog =>
			{
				TextBox[] boxes = Controls(dialog).OfType<TextBox>().ToArray();
				boxes[0].Text = "http://www.example.org/roses";
				boxes[1].Text = "Rose guide";
			}, "OK");
			Run(actions.ShowHyperlinkEditor);
			Assert.Equal("http://www.example.org/roses", claim.Hyperlink.Url);
			Assert.Equal("Rose guide", claim.Hyperlink.Description);
			Run(actions.RemoveHyperlink);
			Assert.Equal(string.Empty, claim.Hyperlink.Text);
		}
	}
}
