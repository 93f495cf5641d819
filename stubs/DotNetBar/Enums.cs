/*
 * Stand-in for DevComponents DotNetBar (a commercial Windows Forms control suite): the enums of
 * its styles and states that the program sets. Looks only; the controls of this stand-in read
 * the few that change behaviour.
 */
using System;

namespace DevComponents.DotNetBar
{
	[Flags]
	public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
	public enum eBorderType { None, SingleLine }
	public enum eButtonColor { Office2007WithBackground, BlueOrb, BlueWithBackground, OrangeWithBackground }
	public enum eButtonImageListSelection { NotSet, Default, Medium, Large }
	public enum eButtonTextAlignment { Left, Center, Right }
	public enum eCheckBoxStyle { CheckBox, RadioButton }
	public enum eColorSchemePart { None, Border, PanelBackground, PanelBackground2, PanelBorder, PanelText }
	public enum eCornerType { Square, Rounded }
	public enum eDotNetBarStyle { Office2007, VS2005 }
	public enum eStyleBorderType { None, Solid }
	public enum eStyleTextAlignment { Near, Center, Far }
	public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
	public enum eTabStripStyle { Office2007Dock, Office2007Document }
	public enum eTooltipColor { Default, Blue, Yellow, Gray }
	public enum eWizardButtonState { Auto, True, False }
	public enum eWizardStyle { Default, Office2007 }
	public enum eWizardTitleImageAlignment { Left, Right }
}

namespace DevComponents.DotNetBar.Rendering
{
	/// <summary>Stand-in for DotNetBar's rendering namespace; the program only imports it.</summary>
	public static class RenderingNamespace
	{
	}
}
