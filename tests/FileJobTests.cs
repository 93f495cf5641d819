using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive.Gui;
using Ixrorio.GUI;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>The jobs of documents and windows, and the web pages.</summary>
	public class FileJobTests : WindowTest
	{
		[Fact]
		public void AClosedDocumentTakesNoEditsUntilNew()
		{
			NewMap("Sell the boat");
			Answer("No");
			Run(actions.Close);
			actions.UIActionList.UpdateAll();
			Assert.False(actions.SaveAs.Enabled);
			Assert.False(actions.Save.Enabled);
			Assert.False(view.Canvas.Enabled);
			Assert.False(actions.AddView.Enabled || actions.GettingStarted.Enabled);
			Assert.False(RibbonButton("Upload...").Enabled);

			Run(actions.NewDocument);
			Assert.True(view.Canvas.Enabled);
			INode claim = NewMap("Buy a canoe");
			Run(actions.ExtendDown);
			Assert.Equal(1, claim.ChildCount);
		}

		[Fact]
		public void ASecondWindowOpens_ClosingOneLeavesTheOther_ExitClosesItsWindowUnlessCancelled_AndTheProgramEndsWithTheLast()
		{
			IInstanceManager manager = app.InstanceManager;
			NewMap("Move to Leeds");
			window.Show();
			((MasterApp)app).SaveTo(Path.Combine(NewFolder(), "leeds.bmap"));
			Run(actions.NewDocument);
			Assert.Equal(2, manager.GetOpenInstances().Length);
			FormMainRibbon second = (FormMainRibbon)manager.GetOpenInstances()[1].Gui;
			Run(second.Actions.Close);
			Assert.Equal(new[] { window }, manager.GetOpenInstances().Select(i => i.Gui));

			Run(actions.NewDocument);
			second = (FormMainRibbon)manager.GetOpenInstances()[1].Gui;
			second.App.Create(NodeFlavor.Custom, true);
			Answer("Cancel");
			Run(second.Actions.Exit);
			Assert.Equal(2, manager.GetOpenInstances().Length);
			Answer("No");
			Run(second.Actions.Exit);
			Assert.Equal(new[] { window }, manager.GetOpenInstances().Select(i => i.Gui));

			// The program's message loop ends when its last window closes, whatever other forms are left.
			Run(actions.NewDocument);
			second = (FormMainRibbon)manager.GetOpenInstances()[1].Gui;
			Run(actions.Close);
			bool ended = false;
			bCisiveApplication.Instance.ApplicationContext.ThreadExit += delegate { ended = true; };
			Run(second.Actions.Exit);
			Assert.True(ended);
		}

		[Fact]
		public void WebPagesAreHandedToTheSystemsOpener()
		{
			string folder = NewFolder();
			string opener = Path.Combine(folder, "xdg-open"), opened = Path.Combine(folder, "opened");
			File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
			Process.Start("chmod", "+x " + opener).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
			try
			{
				Click(actions.ShowSupportPage.Text);
				for (int i = 0; i < 50 && !File.Exists(opened); i++)
					Thread.Sleep(100);
				Assert.Equal((string)actions.ShowSupportPage.Tag, File.ReadAllText(opened).Trim());
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		[Fact]
		public void HelpReachesTheSystemsHelp()
		{
			// The help page is found from the program's folder, and the test host runs from the SDK's:
			// the path, read once when HelpManager is first touched, is pointed at the shipped page.
			int shown = HelpManager.CountHelpShown;
			typeof(HelpManager).GetField("helpFilePath", BindingFlags.Static | BindingFlags.NonPublic)
				.SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Default", f.aj(1930821716)));
			Click(actions.ShowHelp.Text);
			Assert.Equal(shown + 1, HelpManager.CountHelpShown);
		}

		[Fact]
		public void AMapNamedOnTheCommandLineOpensInItsWindow()
		{
			NewMap("Sail away");
			string map = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bmap");
			((MasterApp)app).SaveTo(map);
			bCisiveApplication program = bCisiveApplication.Instance;
			program.Initialize(new[] { map });
			LoadShippedTemplates();
			// What Run does before its message loop: the windows of the files named open.
			typeof(bCisiveApplication).GetMethod("OnCreateMainForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);
			IInstance opened = program.Manager.GetOpenInstances().Single();
			Assert.Equal(map, opened.Path);
			Assert.Equal("Sail away", ((FormMainRibbon)opened.Gui).App.GetRoots().Single().GetFirstChild().PlainText);
			((InstanceServices)opened).OnFormClosed(opened.Gui, EventArgs.Empty);
			((Form)opened.Gui).Dispose();
		}

		[Fact]
		public void AChangedDocumentIsAutoSaved_AndRecoveredAfterACrash()
		{
			NewMap("Fix the roof");
			InstanceServices services = (InstanceServices)window.InstanceServices;
			InstanceManager manager = (InstanceManager)app.InstanceManager;
			services.AutoSaveInterval = 100;
			for (int i = 0; i < 50 && Directory.GetFiles(manager.AutoSaveDirectory).Length == 0; i++)
			{
				Application.DoEvents();
				Thread.Sleep(100);
			}
			services.AutoSaveInterval = 300000;
			// The window goes without closing its document, as in a crash.
			services.OnFormClosed(window, EventArgs.Empty);
			Answer("OK");
			Assert.True(manager.RecoverBackupFiles());
			IInstance recovered = manager.GetOpenInstances().Single();
			Assert.Equal("Fix the roof", ((FormMainRibbon)recovered.Gui).App.GetRoots().Single().GetFirstChild().PlainText);
			Assert.Empty(Directory.GetFiles(manager.AutoSaveDirectory));
			((InstanceServices)recovered).OnFormClosed(recovered.Gui, EventArgs.Empty);
			((Form)recovered.Gui).Dispose();
		}
	}
}
