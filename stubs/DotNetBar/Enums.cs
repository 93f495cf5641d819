/*
 * Stand-in for DevComponents DotNetBar (a commercial Windows Forms control suite): the enums of
 * its styles and states that the program names (and the unnamed defaults that the stand-in's
 * controls read: no border, a plain check box). Looks only; the controls of
 * this stand-in read the few that change behaviour.
 */
using System;

namespace DevComponents.DotNetBar
{
	[Flags]
	public enum eBorderSide { Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
	public enum eBorderType { None, SingleLine }
	public enum eButtonColor { BlueOrb, BlueWithBackground, OrangeWithBackground }
	public enum eButtonImageListSelection { NotSet }
	public enum eButtonTextAlignment { Left }
	public enum eCheckBoxStyle { CheckBox, RadioButton }
	public enum eColorSchemePart { Border, PanelBackground, PanelBackground2, PanelBorder, PanelText }
	public enum eCornerType { Rounded }
	public enum eDotNetBarStyle { Office2007, VS2005 }
	public enum eStyleBorderType { None, Solid }
	public enum eStyleTextAlignment { Near, Center }
	public enum eTabLayoutType { FitContainer }
	public enum eTabStripStyle { Office2007Dock }
	public enum eTooltipColor { Default }
	public enum eWizardButtonState { Auto, True }
	public enum eWizardStyle { Office2007 }
	public enum eWizardTitleImageAlignment { Left }
}

namespace DevComponents.DotNetBar.Rendering
{
	/// <summary>Stand-in for DotNetBar's rendering namespace; the program only imports it.</summary>
	public static class RenderingNamespace
	{
	}
}
