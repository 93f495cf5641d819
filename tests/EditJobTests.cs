using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>The jobs of editing the map: the clipboard, dragging, the keys and boxes of custom types.</summary>
	public class EditJobTests : WindowTest
	{
		/// <summary>Drags a box with the mouse to a point of the world.</summary>
		void Drag(INode node, Point to)
		{
			Point from = view.Canvas.ToScreen(view.GetControllerNode(node).Presentation.Center);
			Point at = view.Canvas.ToScreen(to);
			view.MouseDown(view.Canvas, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
			view.MouseMove(view.Canvas, new MouseEventArgs(MouseButtons.Left, 0, from.X + 8, from.Y + 8, 0));
			view.MouseMove(view.Canvas, new MouseEventArgs(MouseButtons.Left, 0, at.X, at.Y, 0));
			view.MouseUp(view.Canvas, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
		}

		[Fact]
		public void ABoxDraggedOntoAnotherGoesBelowIt_OrBesideTheTopBoxAboveIt()
		{
			INode claim = NewMap("Get a dog");
			INode walks = Child(claim, "Walks");
			INode vet = Child(claim, "Vet bills");
			window.Show();
			Drag(vet, view.GetControllerNode(walks).Presentation.Center);
			Assert.Same(walks, vet.Parent);
			INode food = Child(claim, "Food");
			app.SetTag(food, "ClumpLeft", true);
			Rectangle top = view.GetControllerNode(claim).Presentation.Rectangle;
			Drag(walks, new Point(top.X + top.Width / 2, top.Top - 10));
			// The clump of the dragged box goes above, and the top box under its first box.
			Assert.Same(walks, claim.Parent);
			Assert.Same(walks.Parent, food.Parent);
		}

		[Fact]
		public void BoxesAreCopiedAndPastedAsANewMapOrBelow_AndCut_EvenASecondTopBox()
		{
			INode claim = NewMap("Hire a nanny");
			Run(actions.ExtendRight);
			INode second = app.CurrentAbstraction;
			app.SetText(second, "Ask grandma");
			Child(second, "Free");
			app.SetEvaluation(second, Rating.Accept);
			Assert.Same(claim.Parent, second.Parent);
			Run(actions.Copy);
			Run(actions.Paste);
			INode pasted = app.CurrentAbstraction;
			Assert.NotSame(second, pasted);
			Assert.Equal("Ask grandma", pasted.PlainText);
			Assert.Equal("Free", pasted.GetFirstChild().PlainText);
			Assert.Equal(Rating.Accept, pasted.Flavor.Rating);
			view.SetSelection(claim);
			Run(actions.PasteBelow);
			Assert.Equal("Ask grandma", claim.GetFirstChild().PlainText);
			view.SetSelection(pasted);
			Run(actions.Cut);
			Assert.False(app.Contains(pasted));
		}

		[Fact]
		public void PlainTextIsPastedAsANewMap_WhoseTopBoxIsSelectedInView()
		{
			INode claim = NewMap("Buy a bike");
			foreach (string kind in new[] { "Road", "Mountain", "Folding", "Cargo", "Tandem", "Electric", "Gravel", "Touring", "Racing", "Kids" })
				Child(claim, kind + " bike");
			window.Show();
			Clipboard.SetText("Sell the car\r\n\tBus pass\r\n\tTrain pass\r\n");
			Run(actions.Paste);
			INode pasted = app.CurrentAbstraction;
			Assert.Equal(new[] { "Bus pass", "Train pass" }, pasted.GetChildren().Select(c => c.PlainText));
			Assert.True(view.Canvas.ClientRectangle.Contains(view.Canvas.ToScreen(view.GetControllerNode(pasted).Presentation.Rectangle)));
		}

		[Fact]
		public void WhileABoxsTextIsEditedTheClipboardTakesText_ReturnKeepsIt_ClearEmptiesIt()
		{
			INode claim = NewMap("Plant tomatoes");
			Run(actions.Edit);
			RichTextBox editor = Controls(view.Canvas).OfType<RichTextBox>().Single();
			editor.Select(6, 8);
			Run(actions.Copy);
			Assert.Equal("tomatoes", Clipboard.GetText());
			editor.Select(0, 0);
			Run(actions.Paste);
			Run(actions.EditExit);
			Assert.Equal("tomatoesPlant tomatoes", claim.Text);
			Assert.Single(app.GetRoots());
			Run(actions.ClearNodeText);
			Assert.Equal(string.Empty, claim.Text);
		}

		[Fact]
		public void ArrowsMoveTheSelection_ButAnArrowWithCtrlOnlyRunsItsAction()
		{
			INode claim = NewMap("Go camping");
			INode tent = Child(claim, "Tent");
			INode stove = Child(claim, "Stove");
			Child(tent, "Pegs");
			INode gas = Child(stove, "Gas");
			view.SetSelection(tent);
			app.KeyDown(view.Canvas, new KeyEventArgs(Keys.Right));
			Assert.Same(stove, app.CurrentAbstraction);
			view.SetSelection(gas);
			app.KeyDown(view.Canvas, new KeyEventArgs(Keys.Control | Keys.Left));
			Assert.Same(gas, app.CurrentAbstraction);
			Run(actions.NavigateUp);
			Assert.Same(stove, app.CurrentAbstraction);
		}

		/// <summary>A key pressed in the window, as its key preview gets it.</summary>
		void Press(Keys key, char typed)
		{
			Raise(window, "OnKeyDown", new KeyEventArgs(key));
			Raise(window, "OnKeyPress", new KeyPressEventArgs(typed));
		}

		[Fact]
		public void KeysBesideTheCanvasGoToTheMap_ATemplateGivesItTheKeys_AComboBoxKeepsItsOwn_AndTheShortcutsRunBesideIt()
		{
			INode claim = NewMap("Paint the hall");
			window.Show();
			Controls(window).OfType<Button>().First(b => b.Text == "Steps").PerformClick();
			Assert.True(view.Canvas.ContainsFocus);
			view.SetSelection(claim);
			Controls(window).OfType<SplitContainer>().First().Focus();
			Press(Keys.Insert, '\0');
			Press(Keys.S, 'S');
			Assert.Equal(1, claim.ChildCount);
			Assert.True(view.InEditMode);
			Run(actions.EditExit);
			view.SetSelection(claim);
			RibbonControl ribbon = Controls(window).OfType<RibbonControl>().Last();
			ribbon.SelectedRibbonTabItem = (RibbonTabItem)ribbon.Items[0];
			Assert.True(Controls(window).OfType<ComboBox>().First().Focus());
			Press(Keys.Insert, '\0');
			Assert.Equal(1, claim.ChildCount);
			view.SetSelection(claim.GetFirstChild());
			Press(Keys.Delete, '\0');
			Assert.Equal(1, claim.ChildCount);
			Press(Keys.F11, '\0');
			Assert.Equal(FormBorderStyle.None, window.FormBorderStyle);
			Press(Keys.F11, '\0');
			string map = Path.Combine(NewFolder(), "Hall.bmap");
			AnswerFileDialog("Save", map);
			Press(Keys.Control | Keys.S, '\x13');
			Assert.True(File.Exists(map));
		}

		[Fact]
		public void InsertOnABoxOfACustomTypeAddsABoxOfItsChildType()
		{
			INode claim = NewMap("Learn to swim");
			ChooseFromRibbon(actions.ChangeTypeTo.Text, "Argument: Reason");
			Run(actions.ExtendDown);
			INode reason = claim.GetChildren().Single();
			Assert.Same(reason, app.CurrentAbstraction);
			Assert.Equal("Reason", reason.CustomType);
		}

		[Fact]
		public void ANoteLiesBesideItsBoxWithoutCoveringTheNextBox_AndTheBoxStaysOverItsChildren()
		{
			INode claim = NewMap("Bake a cake");
			INode eggs = Child(claim, "Eggs");
			ControllerNode[] under = { view.GetControllerNode(Child(eggs, "Brown")), view.GetControllerNode(Child(eggs, "White")) };
			INode flour = Child(claim, "Flour");
			app.SetText(app.CreateAnnotation(eggs, NodeFlavor.Note), "Free range, from the farm down the road");
			view.Layout(claim, AppAndViews.Interfaces.Stable.MapNode);
			Rectangle note = view.GetControllerNode(eggs.Annotations.Single()).Presentation.Rectangle;
			Assert.False(note.IntersectsWith(view.GetControllerNode(flour).Presentation.Rectangle));
			Rectangle box = view.GetControllerNode(eggs).Presentation.Rectangle;
			Assert.InRange((under[0].Presentation.Center.X + under[1].Presentation.Center.X) / 2 - (box.Left + box.Width / 2), -1, 1);
			Assert.All(under, child => Assert.InRange(child.EdgeToPoint.X, box.Left + 1, box.Right - 1));
		}
	}
}
