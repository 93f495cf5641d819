using System;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar.Controls;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive.Gui;
using Ixrorio.PowerPoint.Model;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>The jobs that send the map out: slides, and the upload against the server stand-in.</summary>
	public class OutputJobTests : WindowTest
	{
		[Fact]
		public void SlidesAreSavedWithTheMapAndComeBack_AndAreWrittenAsAPresentation()
		{
			INode claim = NewMap("Open a cafe");
			Child(claim, "Coffee");
			using (MemoryStream png = new MemoryStream())
			{
				using (System.Drawing.Bitmap picture = view.Render(view.Extent(Specificity.Map), 1f))
					picture.Save(png, ImageFormat.Png);
				app.PowerPoint.AddSlide("Open a cafe", Content.TextOutline, "Open a cafe\r\n  Coffee\r\n", png);
			}
			// Undone and redone, the slide keeps its outline and follows the footer and its layout.
			app.CommandManager.Undo();
			Assert.Equal(0, app.PowerPoint.Length);
			app.CommandManager.Redo();
			Slide slide = app.PowerPoint.Presentation[0];
			int height = slide.ContentArea.Height;
			app.PowerPoint.Presentation.SetFooter("Plan", false);
			Assert.True(slide.ContentArea.Height < height);
			app.PowerPoint.SetSlideLayout(0, SlideLayout.ContentRight);
			Assert.Equal(slide.TitleArea.X + slide.TitleArea.Width / 2, slide.ContentArea.X);
			string folder = NewFolder();
			string pptx = Path.Combine(folder, "cafe.pptx");
			Assert.True(app.PowerPoint.Save(pptx));
			using (ZipArchive zip = ZipFile.OpenRead(pptx))
				Assert.Contains("Coffee", new StreamReader(zip.Entries.First(e => e.FullName.StartsWith("ppt/slides/slide")).Open()).ReadToEnd());

			string map = Path.Combine(folder, "cafe.bmap");
			((MasterApp)app).SaveTo(map);
			Assert.True(window.InstanceServices.CloseAndOpen(map));
			Assert.Equal(1, app.PowerPoint.Length);
			Assert.Equal("Open a cafe", app.PowerPoint.Presentation[0].Title);
		}

		[Fact]
		public void AnUploadedMapGetsItsLinks_AndTheMailGoesToTheUploaderAndTheOthers()
		{
			using (ServerStandIn server = new ServerStandIn())
			{
				NewMap("Share a garden");
				using (FormUploadToHiveWizard wizard = new FormUploadToHiveWizard(view))
				{
					wizard.Show();
					Button next = Controls(wizard).OfType<Button>().First(b => b.Text == "Next >");
					Controls(wizard).OfType<CheckBoxX>().First(c => c.Name == "cbxAgreeToTerms").Checked = true;
					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxPasswordOptional").Text = "typed, then no password chosen";
					next.PerformClick();
					Assert.Equal(string.Empty, server.Sent("UploadToHive").Elements().Single(e => e.Name.LocalName == "password").Value);
					string link = Controls(wizard).OfType<LinkLabel>().First(l => l.Name == "lnkLink").Text;
					Assert.StartsWith(server.Url + "hive/", link);
					Assert.True(new WebClient().DownloadData(link).Length > 0);

					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxEmailAddress").Text = "jane@example.com";
					next.PerformClick();
					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxSenderName").Text = "Jane";
					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxEmailAddressesOfOthers").Text = "bob@example.com; carol@example.org";
					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxMessage").Text = "Have a look";
					next.PerformClick();
				}
				XElement mail = server.Sent("EmailFromHive");
				Assert.Equal(new[] { "jane@example.com", "bob@example.com; carol@example.org", "Have a look" },
					new[] { "emailAddress", "recipients", "message" }.Select(field => mail.Elements().Single(e => e.Name.LocalName == field).Value));
			}
		}

		[Fact]
		public void TheWebBundleWizardOffersAttachmentsForLinkedFilesAlone_AndAMailThatFailsIsReportedNotStored()
		{
			INode claim = NewMap("Plan a trip");
			using (FormbCisiveBundleWizard wizard = new FormbCisiveBundleWizard((IAppGui)app))
			{
				wizard.Show();
				Assert.Equal("wizardPageInfo", Controls(wizard).OfType<DevComponents.DotNetBar.Wizard>().Single().SelectedPage.Name);
			}

			string linked = Path.Combine(NewFolder(), "route.txt");
			File.WriteAllText(linked, "north");
			app.SetHyperlink(claim, string.Empty, linked, "Route", false);
			IUserPreferences preferences = app.InstanceManager.UserPreferences;
			preferences[UserPreferences.EXPORT_BUNDLE_OPTION_KEY] = "rbSaveToDisk";
			string outbox = Ixrorio.GUI.MapiMailMessage.Outbox, aside = outbox + ".aside";
			bool hadOutbox = Directory.Exists(outbox);
			if (hadOutbox)
				Directory.Move(outbox, aside);
			File.WriteAllText(outbox, "a file where the mail folder goes");
			try
			{
				using (FormbCisiveBundleWizard wizard = new FormbCisiveBundleWizard((IAppGui)app))
				{
					wizard.Show();
					DevComponents.DotNetBar.Wizard pages = Controls(wizard).OfType<DevComponents.DotNetBar.Wizard>().Single();
					Assert.Equal("wizardPageAttachments", pages.SelectedPage.Name);
					Button next = Controls(wizard).OfType<Button>().First(b => b.Text == "Next >");
					next.PerformClick();
					Assert.Equal("wizardPageInfo", pages.SelectedPage.Name);
					next.PerformClick();
					Controls(wizard).OfType<CheckBoxX>().First(c => c.Name == "rbEmail").Checked = true;
					Answer("OK");
					Controls(wizard).OfType<Button>().First(b => b.Text == "Finish").PerformClick();
				}
				Assert.Equal("rbSaveToDisk", preferences[UserPreferences.EXPORT_BUNDLE_OPTION_KEY]);
			}
			finally
			{
				File.Delete(outbox);
				if (hadOutbox)
					Directory.Move(aside, outbox);
			}
		}

		[Fact]
		public void TheLicenceServiceStandInRefusesActivationAndTheVersionCheck()
		{
			using (ServerStandIn server = new ServerStandIn())
			{
				Ixrorio.Licensing.IxrorioLicenseManager licence = app.InstanceManager.LicenseManager;
				licence.ActivationUrl = server.Url + "LicenceService";
				AnswerForm(form => Controls(form).OfType<TextBox>().First().Text = "ABCD-EFGH-1234", "Activate", "OK", "Cancel");
				Run(actions.ShowActivationPage);
				Assert.False(licence.IsActivated);
				Answer("OK");
				Run(actions.CheckForLatestVersion);
				Assert.Equal(2, server.Received("POST /LicenceService"));
			}
		}

		[Fact]
		public void TheMapIsExportedAsAPictureOfItsSize_AsATextOutlineAndAsHtml()
		{
			INode claim = NewMap("Run a race");
			Child(claim, "Train");
			string folder = NewFolder();
			string png = Path.Combine(folder, "race.png"), text = Path.Combine(folder, "race.txt");
			System.Drawing.Rectangle map = view.Extent(Specificity.Map);
			AnswerDialogs(Step("OK"), Step("Save", FileName(png)));
			Run(actions.ExportAsImage);
			using (System.Drawing.Image picture = System.Drawing.Image.FromFile(png))
				Assert.Equal(map.Width + 32, picture.Width);

			AnswerFileDialog("Save", text);
			Run(actions.ExportAsTextOutline);
			Assert.Equal("Run a race" + Environment.NewLine + "\tTrain" + Environment.NewLine, File.ReadAllText(text));

			Run(actions.CopyAsHtml);
			Assert.Contains("<li>Train</li>", (string)Clipboard.GetData(DataFormats.Html));
		}

		[Fact]
		public void ASlideDraggedUpOrDownTheListTakesItsNewPlace()
		{
			NewMap("Write a book");
			window.Show();
			foreach (string title in new[] { "One", "Two", "Three" })
				using (MemoryStream png = new MemoryStream())
				{
					using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(40, 30))
						picture.Save(png, ImageFormat.Png);
					app.PowerPoint.AddSlide(title, Content.Image, title, png);
				}
			Ixrorio.PowerPoint.View.PowerPointListView list = Controls(window).OfType<Ixrorio.PowerPoint.View.PowerPointListView>().Single();
			DragSlide(list, 2, 0);
			Assert.Equal(new[] { "Three", "One", "Two" }, Enumerable.Range(0, 3).Select(i => app.PowerPoint.Presentation[i].Title));
			DragSlide(list, 0, 3);
			Assert.Equal(new[] { "One", "Two", "Three" }, Enumerable.Range(0, 3).Select(i => app.PowerPoint.Presentation[i].Title));
		}

		/// <summary>Drags the slide at from over the gap before the slide at gap (or after the last one) and drops it there.</summary>
		static void DragSlide(ListView list, int from, int gap)
		{
			System.Drawing.Rectangle target = list.GetItemRect(Math.Min(gap, list.Items.Count - 1));
			System.Drawing.Point at = list.PointToScreen(new System.Drawing.Point(target.X + 5, gap < list.Items.Count ? target.Top + 2 : target.Bottom - 2));
			DragEventArgs drag = new DragEventArgs(new DataObject(list.Items[from]), 1, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
			foreach (string step in new[] { "OnDragOver", "OnDragDrop" })
				Raise(list, step, drag);
		}
	}
}
