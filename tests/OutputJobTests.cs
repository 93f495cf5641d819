using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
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
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			string map = Path.Combine(folder, "cafe.bmap");
			((MasterApp)app).SaveTo(map);
			Assert.True(window.InstanceServices.CloseAndOpen(map));
			Assert.Equal(1, app.PowerPoint.Length);
			Assert.Equal("Open a cafe", app.PowerPoint.Presentation[0].Title);

			string pptx = Path.Combine(folder, "cafe.pptx");
			Assert.True(app.PowerPoint.Save(pptx));
			using (ZipArchive zip = ZipFile.OpenRead(pptx))
				Assert.Contains("Coffee", new StreamReader(zip.Entries.First(e => e.FullName.StartsWith("ppt/slides/slide")).Open()).ReadToEnd());
		}

		static bool Listening(int port)
		{
			try
			{
				new TcpClient("127.0.0.1", port).Close();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		[Fact]
		public void AnUploadedMapGetsItsLinks_AndTheMailGoesToTheUploaderAndTheOthers()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Process server = Process.Start(new ProcessStartInfo("mono", "Servers.exe " + port + " " + data)
				{ UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
			ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(Ixrorio.AppAndViews.Services).Assembly
				.GetType("Ixrorio.AppAndViews.Interfaces.Properties.Settings").GetProperty("Default").GetValue(null);
			settings["IApp_Bickr_BickrAPI"] = "http://127.0.0.1:" + port + "/BickrAPI";
			try
			{
				for (int i = 0; i < 100 && !Listening(port); i++)
					System.Threading.Thread.Sleep(100);
				NewMap("Share a garden");
				using (FormUploadToHiveWizard wizard = new FormUploadToHiveWizard(view))
				{
					wizard.Show();
					Button next = Controls(wizard).OfType<Button>().First(b => b.Text == "Next >");
					Controls(wizard).OfType<CheckBoxX>().First(c => c.Name == "cbxAgreeToTerms").Checked = true;
					next.PerformClick();
					string link = Controls(wizard).OfType<LinkLabel>().First(l => l.Name == "lnkLink").Text;
					Assert.StartsWith("http://127.0.0.1:" + port + "/hive/", link);
					Assert.True(new WebClient().DownloadData(link).Length > 0);

					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxEmailAddress").Text = "jane@example.com";
					next.PerformClick();
					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxSenderName").Text = "Jane";
					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxEmailAddressesOfOthers").Text = "bob@example.com; carol@example.org";
					Controls(wizard).OfType<TextBox>().First(t => t.Name == "tbxMessage").Text = "Have a look";
					next.PerformClick();
				}
				string mail = Directory.GetFiles(Path.Combine(data, "mail")).Select(File.ReadAllText).Single(m => m.Contains("bob@"));
				Assert.Contains("To: jane@example.com, bob@example.com, carol@example.org", mail);
				Assert.Contains("Have a look", mail);
			}
			finally
			{
				server.Kill();
			}
		}
	}
}
