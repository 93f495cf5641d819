/*
 * The actions the program adds to the common ones: the intro video and the getting-started templates
 * of the startup screen, and the decision summary of the output panel.
 */
using System;
using Ixrorio.Actions;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Action = Ixrorio.Actions.Action;

namespace Ixrorio.bCisive
{
	public class ActionManagerbCisive : ActionManager
	{
		public Action ShowIntroVideo;
		public Action GettingStarted;
		public Action DecisionSummaryRefresh;
		public Action DecisionSummaryCopyAll;
		public Action DecisionSummaryIncludeAnalysis;

		public ActionManagerbCisive(IMasterApp app)
			: base(app)
		{
			ShowIntroVideo = Add("ShowIntroVideo", "Intro Video", delegate
			{
				using (VideoViewer viewer = new VideoViewer())
					viewer.Show(App.Gui, 640, 480, new Uri(Constants.BROWSER_ERROR_PAGE));
			});
			GettingStarted = Add("GettingStarted", "Getting Started", StartFromTemplate);
			GettingStarted.UpdateAction += delegate { GettingStarted.Enabled = ViewNotNull; };
			DecisionSummaryIncludeAnalysis = Add("DecisionSummaryIncludeAnalysis", "Include Analysis", delegate
			{
				DecisionSummaryIncludeAnalysis.Checked = !DecisionSummaryIncludeAnalysis.Checked;
				RefreshSummary();
			});
			DecisionSummaryIncludeAnalysis.Checked = true;
			DecisionSummaryRefresh = Add("DecisionSummaryRefresh", "Refresh", delegate { RefreshSummary(); });
			DecisionSummaryCopyAll = Add("DecisionSummaryCopyAll", "Copy All", delegate
			{
				// Before any Refresh, the summary copied is made as the ticked options ask.
				if (string.IsNullOrEmpty(App.LastDecisionSummary))
					App.GenerateDecisionSummary(CurrentAbstraction, DecisionSummaryIncludeAnalysis.Checked, true);
				App.CopyDecisionSummary();
			});
		}

		private Action Add(string name, string text, EventHandler execute)
		{
			Action action = new Action(null) { ActionName = name, Text = text };
			action.ExecuteAction += execute;
			UIActionList.Actions.Add(action);
			return action;
		}

		private void RefreshSummary()
		{
			App.GenerateDecisionSummary(CurrentAbstraction, DecisionSummaryIncludeAnalysis.Checked, false);
		}

		/// <summary>
		/// Adds the template the item names ("group$template") to the workspace; a template that is
		/// not there (the blank ones have no name) starts an empty box instead.
		/// </summary>
		private void StartFromTemplate(object sender, EventArgs e)
		{
			string[] names = Convert.ToString(TagOf(sender)).Split('$');
			ITemplateGroup group = names.Length == 2 ? App.InstanceServices.DocumentType.TemplateManager.Item(names[0]) : null;
			ITemplate template = group == null || names[1] == string.Empty ? null : group.FindByName(names[1]);
			App.StartBlock();
			if (template != null)
				App.RunTemplateScript(template);
			else
				App.Create(NodeFlavor.Custom, true);
			App.EndBlock();
			WorkspaceView.ZoomToFitWorkspace(true);
		}
	}
}
