using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Ixrorio.Actions;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.GUI.Components;

namespace Ixrorio.GUI.Forms
{
    /// <summary>
    /// The output panel at the right of the main window: tabs of a browser (explore), the text
    /// outline of the selected map and a scratchpad with its clear and reset buttons. Init binds
    /// it to its window.
    /// </summary>
    public class OutputPanelBase : UserControl
    {
        protected RibbonControl RC_OutputMain = new RibbonControl { Dock = DockStyle.Fill };
        protected RibbonPanel RP_Explore = new RibbonPanel();
        protected RibbonPanel RP_Outline = new RibbonPanel();
        protected RibbonPanel RP_Scratchpad = new RibbonPanel();
        protected Panel P_Scratchpad = new Panel { Dock = DockStyle.Fill };
        protected PanelEx PX_Scratchpad = new PanelEx { Dock = DockStyle.Bottom, Height = 32 };
        protected WebBrowser Browser = new WebBrowser { Dock = DockStyle.Fill };
        protected TextOutlineView TextViewControl = new TextOutlineView { Dock = DockStyle.Fill };
        protected RTBWithMargin.RTBWithMargin RTB_Scratchpad = new RTBWithMargin.RTBWithMargin { Dock = DockStyle.Fill };
        protected ButtonX BX_Clear = new ButtonX { Dock = DockStyle.Left, Width = 80 };
        protected ButtonX BX_Reset = new ButtonX { Dock = DockStyle.Left, Width = 80 };
        protected SuperTooltip TabPanel_SuperTooltip = new SuperTooltip();
        protected RibbonTabItem RTI_Explore = new RibbonTabItem { Name = "RTI_Explore", Text = "Explore" };
        protected RibbonTabItem RTI_TextOutline = new RibbonTabItem { Name = "RTI_TextOutline", Text = "Outline" };
        protected RibbonTabItem RTI_Scratchpad = new RibbonTabItem { Name = "RTI_Scratchpad", Text = "Scratchpad" };

        public OutputPanelBase()
        {
            RP_Explore.Controls.Add(Browser);
            RP_Outline.Controls.Add(TextViewControl);
            PX_Scratchpad.Controls.Add(BX_Reset);
            PX_Scratchpad.Controls.Add(BX_Clear);
            P_Scratchpad.Controls.Add(RTB_Scratchpad);
            RP_Scratchpad.Controls.Add(P_Scratchpad);
            RP_Scratchpad.Controls.Add(PX_Scratchpad);
            RTI_Explore.Panel = RP_Explore;
            RTI_TextOutline.Panel = RP_Outline;
            RTI_Scratchpad.Panel = RP_Scratchpad;
            RC_OutputMain.Controls.Add(RP_Explore);
            RC_OutputMain.Controls.Add(RP_Outline);
            RC_OutputMain.Controls.Add(RP_Scratchpad);
            RC_OutputMain.Items.AddRange(new BaseItem[] { RTI_Explore, RTI_TextOutline, RTI_Scratchpad });
            Controls.Add(RC_OutputMain);
        }

        [Browsable(false)]
        public FormMainRibbon Gui { get; private set; }

        protected IMasterApp App { get { return Gui.App; } }
        protected ActionManager Actions { get { return Gui.Actions; } }

        /// <summary>The text outline of the selected map.</summary>
        public ITextView TextView { get { return TextViewControl; } }

        /// <summary>The scratchpad's text; set as rich text or plain.</summary>
        public string ScratchpadText
        {
            get { return RTB_Scratchpad.Text; }
            set { RTB_Scratchpad.RTF = value; }
        }

        /// <summary>
        /// Binds the panel to its window: the text outline follows the app, the scratchpad buttons run their
        /// actions, and Reset is offered as soon as the scratchpad's text changes.
        /// </summary>
        public virtual void Init(FormMainRibbon gui)
        {
            Gui = gui;
            TextViewControl.App = gui.App;
            Actions.UIActionList.SetAction(BX_Clear, Actions.ClearScratchpadText);
            Actions.UIActionList.SetAction(BX_Reset, Actions.ResetScratchpadText);
            RTB_Scratchpad.Control.TextChanged += delegate { Actions.ResetScratchpadText.Update(); };
        }

        /// <summary>Shows a page in the explore tab.</summary>
        public void ShowExplore(string url)
        {
            RC_OutputMain.SelectedRibbonTabItem = RTI_Explore;
            Browser.Navigate(url);
        }

        /// <summary>Selects the tab whose name or text is given.</summary>
        public void SelectTab(string tab)
        {
            foreach (BaseItem item in RC_OutputMain.Items)
                if (item is RibbonTabItem && (item.Name == tab || item.Text == tab))
                {
                    item.Visible = true;
                    RC_OutputMain.SelectedRibbonTabItem = (RibbonTabItem)item;
                }
        }
    }
}
