using System;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI
{
    /// <summary>
    /// The template panel at the left of the main window: each template group under a heading
    /// that folds it, with a help button; clicking a template adds its boxes to the map. The
    /// colors and icons are set by the panel of the product.
    /// </summary>
    public class PanelTemplateBase : UserControl
    {
        protected Panel SC_TemplateScrollableControl = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly ToolTip toolTip = new ToolTip();
        private IMasterApp app;
        private ITemplateManager templates;
        private FormMainRibbon gui;

        public PanelTemplateBase()
        {
            Controls.Add(SC_TemplateScrollableControl);
        }

        public Color SubHeadingColor { get; set; }
        public Color BackgroundColor1 { get; set; }
        public Color BackgroundColor2 { get; set; }
        public Color OutlineColor { get; set; }
        public Color HighlightColor { get; set; }
        public Color FontColor { get; set; }
        public Image ExpandedIcon { get; set; }
        public Image CollapsedIcon { get; set; }
        public Image HelpImage { get; set; }

        /// <summary>Shows the groups of the template manager; their templates go into the app.</summary>
        public void Init(FormMainRibbon gui, ITemplateManager templates)
        {
            this.gui = gui;
            app = gui.App;
            this.templates = templates;
            templates.AllGroupsReloaded += delegate { Fill(); };
            Fill();
        }

        /// <summary>Lays out a heading and the template buttons of every group.</summary>
        public void Fill()
        {
            SC_TemplateScrollableControl.SuspendLayout();
            SC_TemplateScrollableControl.Controls.Clear();
            int y = 0;
            int width = Math.Max(120, SC_TemplateScrollableControl.ClientSize.Width - SystemInformation.VerticalScrollBarWidth);
            foreach (IBaseTemplate item in templates.Groups)
            {
                ITemplateGroup group = (ITemplateGroup)item;
                bool expanded = !collapsed.Contains(group.Name);
                Label heading = new Label
                {
                    Text = "   " + group.Name, Bounds = new Rectangle(0, y, width - 24, 24), ForeColor = SubHeadingColor,
                    TextAlign = ContentAlignment.MiddleLeft, Image = expanded ? ExpandedIcon : CollapsedIcon, ImageAlign = ContentAlignment.MiddleLeft,
                    Font = new Font(Font, FontStyle.Bold), Cursor = Cursors.Hand
                };
                heading.Click += delegate
                {
                    if (!collapsed.Remove(group.Name))
                        collapsed.Add(group.Name);
                    Fill();
                };
                Button help = new Button { Image = HelpImage, Bounds = new Rectangle(width - 24, y, 24, 24), FlatStyle = FlatStyle.Flat, BackColor = OutlineColor };
                help.Click += delegate { gui.ShowHelp(group.HelpPath); };
                SC_TemplateScrollableControl.Controls.Add(heading);
                SC_TemplateScrollableControl.Controls.Add(help);
                y += 26;
                if (!expanded)
                    continue;
                foreach (IBaseTemplate t in group.Templates)
                {
                    ITemplate template = (ITemplate)t;
                    Button button = new Button
                    {
                        Text = template.Name, Bounds = new Rectangle(6, y, width - 12, 26), BackColor = BackgroundColor1, ForeColor = FontColor,
                        FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Tag = template
                    };
                    button.FlatAppearance.BorderColor = OutlineColor;
                    button.FlatAppearance.MouseOverBackColor = HighlightColor;
                    toolTip.SetToolTip(button, (template.TooltipHeader + "\n" + template.TooltipBody).Trim());
                    button.Click += delegate { Insert(template); };
                    SC_TemplateScrollableControl.Controls.Add(button);
                    y += 28;
                }
                y += 6;
            }
            SC_TemplateScrollableControl.ResumeLayout();
        }

        private readonly System.Collections.Generic.List<string> collapsed = new System.Collections.Generic.List<string>();

        /// <summary>Adds the template's boxes to the map, as one step to undo; the map then takes the keys.</summary>
        public void Insert(ITemplate template)
        {
            app.StartBlock();
            app.RunTemplateScript(template);
            app.EndBlock();
            gui.GiveFocus();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (templates != null)
                Fill();
        }
    }
}
