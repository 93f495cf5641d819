using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive.Gui;
using Ixrorio.PowerPoint.Model;
using Ixrorio.TemplateConverter;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>The jobs of styles, templates and the output panel.</summary>
	public class StyleJobTests : WindowTest
	{
		[Fact]
		public void TheStylesDialogAppliesToABoxOrBranch_AndShowsTheBoxsStylesAgainAfterUndo()
		{
			INode claim = NewMap("Rent a flat");
			INode reason = Child(claim, "Near work");
			Click("Box Style...");
			CustomStyles dialog = Application.OpenForms.OfType<CustomStyles>().Last();
			CheckBoxX fill = Controls(dialog).OfType<CheckBoxX>().First(c => c.Text == "Fill box");
			ButtonX ok = Controls(dialog).OfType<ButtonX>().First(b => b.Text == "OK");
			ComboBoxEx width = Controls(dialog).OfType<ComboBoxEx>().First(c => c.Name == "cmbWidth");
			Assert.Equal("1.0", ((ButtonItem)width.SelectedItem).Text);
			fill.Checked = true;
			width.SelectedIndex = 3;
			ok.PerformClick();
			Assert.True(claim.Flavor.FillStyle.Show);
			Assert.Equal(4f, claim.Flavor.BoxStyle.PenWidth);
			Assert.False(reason.Flavor.FillStyle.Show);

			Controls(dialog).OfType<ButtonX>().First(b => b.Text == "Undo").PerformClick();
			Assert.False(claim.Flavor.FillStyle.Show);
			Assert.False(fill.Checked);

			Click("Branch Style...");
			fill.Checked = true;
			ok.PerformClick();
			Assert.True(reason.Flavor.FillStyle.Show);
			view.SetSelection(Child(claim, "Cheap"));
			Assert.False(fill.Checked);
		}

		[Fact]
		public void ATemplateOfThePanelGoesIntoTheMap()
		{
			NewMap("Bake bread");
			window.Show();
			Controls(window).OfType<Button>().First(b => b.Text == "Steps").PerformClick();
			Assert.Equal(2, app.GetRoots().Count());
			Assert.Equal("Goal", app.GetRoots().Last().GetFirstChild().PlainText);
		}

		[Fact]
		public void TheTemplateEditorAsksBeforeLoadingATemplate_AndSavesOneThatLoadsBack_WithoutTheSlides()
		{
			INode claim = NewMap("Plan a garden");
			Run(actions.AppEditThemesAction);
			TemplateEditorForm editor = Application.OpenForms.OfType<TemplateEditorForm>().Last();
			ButtonX load = Controls(editor).OfType<ButtonX>().First(b => b.Text == "Load");
			string steps = Path.Combine(ShippedTemplates, "SequentialGroup", "1_Steps.bmapt");
			AnswerFileDialog("Open", steps, "Cancel");
			load.PerformClick();
			Assert.Same(claim, app.GetRoots().Single().GetFirstChild());
			AnswerFileDialog("Open", steps, "No");
			load.PerformClick();
			Assert.Equal("Goal", app.GetRoots().Single().GetFirstChild().PlainText);

			// The caption typed stays when the next Load is cancelled; the slides stay out of the template.
			TemplateProperties typed = (TemplateProperties)Controls(editor).OfType<PropertyGrid>().First(g => g.Name == "PG_TemplateProperties").SelectedObject;
			typed.Caption = "Garden steps";
			Child(app.GetRoots().Single().GetFirstChild(), "Dig the beds");
			using (MemoryStream png = new MemoryStream())
			{
				new Bitmap(8, 8).Save(png, ImageFormat.Png);
				app.PowerPoint.AddSlide("Goal", Content.Image, "Goal", png);
			}
			AnswerFileDialog("Open", steps, "Cancel");
			load.PerformClick();
			Assert.Equal("Garden steps", typed.Caption);
			string folder = NewFolder();
			AnswerFileDialog("Save", Path.Combine(folder, "Mine.bmapt"));
			Controls(editor).OfType<ButtonX>().First(b => b.Text == "Save").PerformClick();
			LoadShippedTemplates();
			TemplateGroup group = new TemplateGroup(app, folder, new MockFileDialogMgmt());
			group.LoadTemplates();
			((MasterApp)app).RunTemplateScript(group.FindByName("Garden steps"));
			Assert.Equal("Step 3", app.GetRoots().Last().GetFirstChild().GetFirstChild().GetFirstChild().GetFirstChild().PlainText);
			Assert.Equal(1, app.PowerPoint.Length);
		}

		[Fact]
		public void TheTemplateEditorsLoadOfAMapAsksFirst_CancelLeavesAll_ElseTheMapOpensAndNamesTheTemplate()
		{
			INode claim = NewMap("Plant a tree");
			string map = Path.Combine(NewFolder(), "Orchard.bmap");
			((MasterApp)app).SaveTo(map);
			Child(claim, "Dig a hole");
			Run(actions.AppEditThemesAction);
			TemplateEditorForm editor = Application.OpenForms.OfType<TemplateEditorForm>().Last();
			ButtonX load = Controls(editor).OfType<ButtonX>().First(b => b.Text == "Load");
			TemplateProperties properties = (TemplateProperties)Controls(editor).OfType<PropertyGrid>().First(g => g.Name == "PG_TemplateProperties").SelectedObject;
			AnswerFileDialog("Open", map, "Cancel");
			load.PerformClick();
			Assert.Same(claim, app.GetRoots().Single().GetFirstChild());
			Assert.Equal(string.Empty, properties.Caption);
			AnswerFileDialog("Open", map, "No");
			load.PerformClick();
			Assert.Equal(0, app.GetRoots().Single().GetFirstChild().ChildCount);
			Assert.Equal("Orchard", properties.Caption);
		}

		[Fact]
		public void CopyAllPutsTheSummaryOnTheClipboardAHeadingOrItemALine_WithTheTickedAnalysis()
		{
			INode claim = NewMap("Which car?");
			INode small = Child(claim, "Small car");
			app.SetEvaluation(small, Rating.Accept);
			Child(small, "Easy to park");
			Run(actions.DecisionSummaryCopyAll);
			Assert.Equal(new[] { "Which car?", "Options", "Small car (Accept)", "Easy to park" },
				Clipboard.GetText().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None));
		}
	}
}
