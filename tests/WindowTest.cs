using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive;
using Ixrorio.bCisive.Gui;
using Ixrorio.GUI;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;
using Action = Ixrorio.Actions.Action;

// Mono's Windows Forms and GDI+ are not safe to use from several threads at once: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixrorio.Tests
{
	/// <summary>
	/// A main window as the program joins it: the application registers the document type, a
	/// window holds its app, view and actions, and the actions run on the selection.
	/// </summary>
	public abstract class WindowTest : IDisposable
	{
		static WindowTest()
		{
			bCisiveApplication.Instance.Initialize(new string[0]);
			LoadShippedTemplates();
		}

		protected static string ShippedTemplates
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Default", "Templates"); }
		}

		/// <summary>The test host starts in the SDK's folder, where the program finds no template groups: the shipped ones are loaded.</summary>
		protected static void LoadShippedTemplates()
		{
			ITemplateManager templates = bCisiveApplication.Instance.Manager.GetTemplateManager(bCisiveApplication.DocumentTypeName);
			foreach (string folder in Directory.GetDirectories(ShippedTemplates))
				templates.ReloadGroup(folder);
		}

		/// <summary>A new empty folder for the files a test writes.</summary>
		protected static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		protected readonly FormMainRibbon window;
		protected readonly IMasterApp app;
		protected readonly ActionManagerbCisive actions;
		protected readonly FernView view;

		protected WindowTest()
		{
			window = new FormMainRibbon(bCisiveApplication.Instance.Manager, bCisiveApplication.DocumentTypeName, null);
			app = window.App;
			actions = (ActionManagerbCisive)window.Actions;
			view = (FernView)app.CurrentView;
		}

		protected INode NewMap(string text)
		{
			INode claim = app.Create(NodeFlavor.Custom, true);
			app.SetText(claim, text);
			view.SetSelection(claim);
			return claim;
		}

		protected INode Child(INode parent, string text)
		{
			INode child = app.CreateChild(parent, NodeFlavor.Custom);
			app.SetText(child, text);
			return child;
		}

		protected void Run(Action action)
		{
			action.Update();
			Assert.True(action.Enabled, action.ActionName + " is not enabled");
			action.Execute(null);
		}

		protected static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in Controls(c))
					yield return d;
			}
		}

		/// <summary>The window's ribbon button with the text.</summary>
		protected ToolStripButton RibbonButton(string text)
		{
			return Controls(window).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripButton>()).First(b => b.Text == text);
		}

		/// <summary>Raises a control's event as the window system does, through its protected On... method.</summary>
		protected static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		/// <summary>Clicks the window's ribbon button with the text.</summary>
		protected void Click(string text)
		{
			RibbonButton(text).PerformClick();
		}

		/// <summary>Clicks the item of the window's ribbon menu with the menu's text.</summary>
		protected void ChooseFromRibbon(string menu, string item)
		{
			ToolStripDropDownButton button = Controls(window).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripDropDownButton>())
				.First(b => b.Text == menu);
			button.ShowDropDown();
			button.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
			button.HideDropDown();
		}

		/// <summary>Answers the next modal windows (message boxes), one button each, as a user would.</summary>
		protected static void Answer(params string[] buttons)
		{
			AnswerDialogs(buttons.Select(b => Step(b)).ToArray());
		}

		/// <summary>Answers the next file dialog (types the file name and clicks the button), then the message boxes after it.</summary>
		protected static void AnswerFileDialog(string button, string fileName, params string[] thenButtons)
		{
			AnswerForm(FileName(fileName), button, thenButtons);
		}

		/// <summary>Types the file name into a file dialog.</summary>
		protected static Action<Form> FileName(string path)
		{
			return dialog => Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
		}

		/// <summary>Answers the next modal window (fills it in and clicks the button), then the message boxes after it.</summary>
		protected static void AnswerForm(Action<Form> fill, string button, params string[] thenButtons)
		{
			AnswerDialogs(new[] { Step(button, fill) }.Concat(thenButtons.Select(b => Step(b))).ToArray());
		}

		/// <summary>An answer to a modal window: what is filled in, and the button clicked.</summary>
		protected static KeyValuePair<Action<Form>, string> Step(string button, Action<Form> fill = null)
		{
			return new KeyValuePair<Action<Form>, string>(fill, button);
		}

		protected static void AnswerDialogs(params KeyValuePair<Action<Form>, string>[] answers)
		{
			Queue<KeyValuePair<Action<Form>, string>> left = new Queue<KeyValuePair<Action<Form>, string>>(answers);
			Timer timer = new Timer { Interval = 100 };
			Form seen = null, answered = null;
			timer.Tick += delegate
			{
				// The window answered last is passed by until another one is answered: it may still be
				// closing, or stay open for a second answer after the message its answer brought.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != answered);
				if (dialog == null || dialog != seen)
				{
					seen = dialog; // answered on the next tick, once it has been shown
					return;
				}
				answered = dialog;
				KeyValuePair<Action<Form>, string> answer = left.Dequeue();
				if (left.Count == 0)
					timer.Dispose();
				if (answer.Key != null)
					answer.Key(dialog);
				Button button = Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == answer.Value);
				// Clicked after the tick: a window the click opens must not wait on this timer.
				dialog.BeginInvoke(new MethodInvoker(button.PerformClick));
			};
			timer.Start();
		}

		/// <summary>The window is gone: it no longer counts among the program's windows.</summary>
		public void Dispose()
		{
			IInstance instance = (IInstance)window.InstanceServices;
			if (bCisiveApplication.Instance.Manager.Contains(instance))
				((InstanceServices)instance).OnFormClosed(window, EventArgs.Empty);
			window.Dispose();
		}
	}
}
