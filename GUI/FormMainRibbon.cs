using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Ixrorio.Actions;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.bCisive;
using Ixrorio.bCisive.Gui;
using Ixrorio.GUI.Forms;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.TemplateConverter;
using Ixrorio.Views.Fern;
using Action = Ixrorio.Actions.Action;

namespace Ixrorio.GUI
{
    /// <summary>
    /// The main window of a document: the ribbon of the actions, the template panel at the
    /// left, the map canvas, the output panel at the right. It holds the document's app and
    /// instance services and answers what they ask of the window (IGui): dialogs, panels, the
    /// title and closing.
    /// </summary>
    public class FormMainRibbon : Office2007Form, IGui
    {
        private readonly IInstanceManager manager;
        private readonly FileDialogMgmt dialogs;
        private readonly MasterApp app;
        private readonly FernView view;
        private readonly ActionManagerbCisive actions;
        private readonly InstanceServices services;
        private readonly RibbonControl ribbon = new RibbonControl { Dock = DockStyle.Top, Height = 154 };
        // Sized before its splitter is placed, as a splitter beyond a container's width is pulled back: the template panel keeps room for its headings.
        private readonly SplitContainer outer = new SplitContainer { Dock = DockStyle.Fill, Size = new Size(800, 600), SplitterDistance = 210, FixedPanel = FixedPanel.Panel1 };
        private readonly SplitContainer inner = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel2 };
        private readonly OutputPanelbCisive outputPanel = new OutputPanelbCisive { Dock = DockStyle.Fill };
        private readonly TemplatePanelbCisive templatePanel = new TemplatePanelbCisive { Dock = DockStyle.Fill };
        private readonly FutureFeatures future = new FutureFeatures();
        private readonly List<Form> viewForms = new List<Form>();
        private CustomStyles customStyles;
        private TemplateEditorForm templateEditor;
        private bCisiveStartupScreen introWizard;
        private Rectangle windowedBounds;
        private FormWindowState windowedState;

        public FormMainRibbon(IInstanceManager manager, string documentType, string path)
        {
            this.manager = manager;
            Text = Constants.TITLE_NO_FILE;
            dialogs = new FileDialogMgmt(this);
            app = FactoryNoGUI.CreateMasterApp(documentType);
            view = new FernView(app, app.GetNewViewName(), app.ViewParts);
            view.MakeCurrent();
            services = new InstanceServices(manager, this, dialogs, documentType);
            app.AttachGui(this, services);
            actions = new ActionManagerbCisive(app);

            view.Canvas.Dock = DockStyle.Fill;
            inner.Panel1.Controls.Add(view.Canvas);
            inner.Panel2.Controls.Add(outputPanel);
            outer.Panel1.Controls.Add(templatePanel);
            outer.Panel2.Controls.Add(inner);
            Controls.Add(outer);
            Controls.Add(ribbon);
            BuildRibbon();
            KeyPreview = true;

            HookDocument();
            outputPanel.Init(this);
            templatePanel.Init(this, services.DocumentType.TemplateManager);
            app.TextView = outputPanel.TextView;
            app.SelectionChanged += delegate { outputPanel.RefreshNodeNotes(); app.TextView.ForceRegeneration(); UpdateCustomStyles(); };
            app.RefreshGui += delegate(string title) { Text = title; app.TextView.ForceRegeneration(); UpdateCustomStyles(); };
            ApplyUserPreferences(manager.UserPreferences);
            view.ApplyUserPreferences(manager.UserPreferences);
            if (path != null)
                services.Open(path);
            else
                services.InteractiveNew();
            UpdateTitle();
            actions.UIActionList.UpdateAll();
        }

        public IMasterApp App { get { return app; } }
        public ActionManager Actions { get { return actions; } }
        public IInstanceServices InstanceServices { get { return services; } }

        #region The document

        /// <summary>The instance services load, save, renew and auto-save the document through the app.</summary>
        private void HookDocument()
        {
            services.IsDirtyHandler = () => app.CommandManager.IsDirty;
            services.Load = delegate(object sender, LoadEventArgs args)
            {
                ShowDocument(true);
                args.LoadFileMessage = app.LoadFile(args.Path);
            };
            services.Save = delegate(object sender, SaveEventArgs args)
            {
                app.SaveTo(args.Path);
                args.Success = true;
            };
            services.CreateNew = delegate
            {
                ShowDocument(true);
                Renew();
            };
            services.Abandoned = delegate
            {
                Renew();
                ShowDocument(false);
            };
            services.AutoSave += delegate(object sender, SaveEventArgs args)
            {
                if (!services.IsEmpty && services.IsDirty)
                    File.WriteAllText(args.Path, app.ScriptFileFactory.FromLinesAndHeader(app.ToScriptLines(), app.CurrentHeader).ToFileText());
            };
            services.Recovered += delegate { app.CommandManager.MakeDirty(); UpdateTitle(); };
            services.ChangeState += delegate { UpdateTitle(); };
            app.CommandManager.OnManagerUpdate += delegate { UpdateTitle(); };
        }

        /// <summary>An empty workspace with nothing to undo.</summary>
        private void Renew()
        {
            app.StopPostCommandRefresh = true;
            app.DeleteAll();
            app.PowerPoint.Clear();
            app.StopPostCommandRefresh = false;
            app.ResetCommandManager();
            app.OnRefreshAll(false);
        }

        /// <summary>
        /// A closed document leaves the window without a current view, so that its actions and canvas take
        /// no edits until New or Open shows the view again.
        /// </summary>
        private void ShowDocument(bool shown)
        {
            if (shown)
                view.MakeCurrent();
            else
                app.CurrentView = null;
            view.Canvas.Enabled = templatePanel.Enabled = shown;
        }

        private void UpdateTitle()
        {
            Text = services.WindowsMainTitle;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!services.IsEmpty && services.InteractiveClose() == IxrorioDialogResult.UserCancelled)
            {
                e.Cancel = true;
                return;
            }
            IUserPreferences preferences = manager.UserPreferences;
            preferences.WindowState = (int)WindowState;
            if (WindowState == FormWindowState.Normal)
            {
                preferences.FormLocationX = Left;
                preferences.FormLocationY = Top;
                preferences.FormWidth = Width;
                preferences.FormHeight = Height;
            }
            preferences.PanelLeftExpanded = !outer.Panel1Collapsed;
            preferences.PanelRightExpanded = !inner.Panel2Collapsed;
            preferences.Save();
            foreach (Form f in viewForms.ToArray())
                f.Close();
            if (customStyles != null)
                customStyles.Dispose();
            if (templateEditor != null)
                templateEditor.Dispose();
        }

        /// <summary>
        /// Keys that no control of their own takes go to the map, as from its canvas (KeyPreview): after a dialog
        /// or a click beside the canvas, the shortcuts run and typing edits the selected box. The canvas and its
        /// text editor hand their keys to the actions themselves; a text box keeps its keys; a list, combo box or
        /// slider keeps the keys it uses, and the window's Ctrl, Alt and function key shortcuts run beside it.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || view.Canvas.ContainsFocus || FocusedControl() is TextBoxBase)
                return;
            if (MapTakesKeys())
            {
                app.KeyDown(view.Canvas, e);
                e.SuppressKeyPress = e.Handled;
            }
            else if ((e.Control || e.Alt || e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24) && actions.UIActionList.ProcessShortcut(e.KeyData))
                e.Handled = e.SuppressKeyPress = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && MapTakesKeys())
                view.KeyPress(view.Canvas, e);
        }

        private bool MapTakesKeys()
        {
            Control focused = FocusedControl();
            return !view.Canvas.ContainsFocus && !(focused is TextBoxBase || focused is ListControl || focused is ListView || focused is TrackBar);
        }

        private Control FocusedControl()
        {
            Control focused = ActiveControl;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                focused = ((ContainerControl)focused).ActiveControl;
            return focused;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            inner.SplitterDistance = Math.Max(100, inner.Width - manager.UserPreferences.PanelRightWidth);
            view.Canvas.Focus();
            if (manager.GetOpenInstances().Length == 1 && services.IsNewNoChanges && manager.UserPreferences["showOnStartup", true])
                ShowIntroWizard();
        }

        #endregion

        #region The ribbon

        private ToolStrip AddTab(string text)
        {
            RibbonPanel panel = new RibbonPanel();
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, LayoutStyle = ToolStripLayoutStyle.Flow, GripStyle = ToolStripGripStyle.Hidden };
            panel.Controls.Add(strip);
            ribbon.Controls.Add(panel);
            ribbon.Items.Add(new RibbonTabItem { Text = text, Name = text, Panel = panel });
            return strip;
        }

        /// <summary>A button for each action (null: a separator), bound to it.</summary>
        private void Add(ToolStrip strip, params Action[] list)
        {
            foreach (Action action in list)
            {
                if (action == null)
                {
                    strip.Items.Add(new ToolStripSeparator());
                    continue;
                }
                ToolStripButton button = new ToolStripButton(action.Text) { ToolTipText = action.Text + Shortcut(action) };
                actions.UIActionList.SetAction(button, action);
                strip.Items.Add(button);
            }
        }

        private static string Shortcut(Action action)
        {
            return action.ShortcutKey == Keys.None ? string.Empty : " (" + new KeysConverter().ConvertToString(action.ShortcutKey) + ")";
        }

        /// <summary>An item that runs an action with another sender follows the action's state.</summary>
        private void Mirror(ToolStripItem item, Action action)
        {
            EventHandler show = delegate
            {
                item.Enabled = action.Enabled;
                if (item is ToolStripButton)
                    ((ToolStripButton)item).Checked = action.Checked;
            };
            action.StateChanged += show;
            show(null, EventArgs.Empty);
        }

        private ToolStripButton AddButton(ToolStrip strip, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            strip.Items.Add(button);
            return button;
        }

        private ToolStripDropDownButton AddMenu(ToolStrip strip, string text, Func<IEnumerable<ToolStripItem>> items)
        {
            ToolStripDropDownButton menu = new ToolStripDropDownButton(text);
            menu.DropDown.Items.Add("-");
            menu.DropDownOpening += delegate
            {
                menu.DropDown.Items.Clear();
                foreach (ToolStripItem item in items())
                    menu.DropDown.Items.Add(item);
            };
            strip.Items.Add(menu);
            return menu;
        }

        private void AddSlider(ToolStrip strip, string text, Action action)
        {
            Slider slider = new Slider { Minimum = 0, Maximum = 10, TickFrequency = 1, Width = 110, Value = 10, AutoSize = false, Height = 24 };
            strip.Items.Add(new ToolStripLabel(text));
            strip.Items.Add(new ToolStripControlHost(slider));
            actions.UIActionList.SetAction(slider, action);
        }

        private void BuildRibbon()
        {
            ActionManagerbCisive a = actions;
            ToolStrip file = AddTab("File");
            Add(file, a.NewDocument, a.Open, a.OpenInNewWindow);
            AddMenu(file, "Recent", RecentFiles);
            Add(file, a.Save, a.SaveAs, a.Close, a.Exit, null, a.Print, a.PrintPageSetup, a.PrintPagePreviewToggle, a.PrintPortrait, a.PrintLandscape,
                a.PrintRangeWorkspace, a.PrintRangeMap);
            ToolStripComboBox zoom = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, ToolTipText = a.PrintSetZoom.Text };
            zoom.Items.AddRange(new object[] { PrintZoom.FitToPage, PrintZoom.ActualSize, PrintZoom.FitToWidth });
            zoom.SelectedIndexChanged += delegate
            {
                ComboBoxItem item = new ComboBoxItem { SelectedItem = new ComboItem { Text = zoom.Text, Tag = zoom.SelectedItem } };
                a.UIActionList.Run(a.PrintSetZoom, item);
            };
            Mirror(zoom, a.PrintSetZoom);
            file.Items.Add(zoom);
            ToolStripButton guides = new ToolStripButton(a.PrintMultiPageGuides.Text);
            guides.Click += delegate { a.UIActionList.Run(a.PrintMultiPageGuides, new CheckBoxItem { Checked = !a.PrintMultiPageGuides.Checked }); };
            Mirror(guides, a.PrintMultiPageGuides);
            file.Items.Add(guides);
            Add(file, null, a.ExportAsImage, a.ExportAsTextOutline, a.ExportAsBundle, a.CopyAsHtml, a.TextOutlineCopyAll);
            Mirror(AddButton(file, "Upload...", delegate { ShowUploadToHiveWizard(); }), a.ExportAsBundle);
            AddButton(file, "Save Slides...", delegate { SaveSlides(); });
            AddButton(file, "Slide Show", delegate
            {
                if (app.PowerPoint.Presentation.Length > 0)
                    app.PowerPoint.ShowSlideShow(Screen.FromControl(this).Bounds, Math.Max(0, app.PowerPoint.Presentation.SelectedIndex));
            });
            Add(file, a.ResetUserPreferences);

            ToolStrip home = AddTab("Home");
            Add(home, a.Undo, a.Redo, null, a.Cut, a.CutSelection, a.Copy, a.CopySelection, a.Paste, a.PasteBelow, null,
                a.ExtendDown, a.ExtendRight, a.ExtendRightAsOuter_Keyboard, a.CreateNote, a.AddNote, a.Edit, a.ClearNodeText, null,
                a.Delete, a.DeleteSelection, a.Detach, a.DeleteAll, null,
                a.EvaluateAsAccept, a.EvaluateAsReject, a.EvaluateAsTakeNoStand, a.Unevaluate, a.AutoEvaluateMap,
                a.ClearAllEvaluationsOnMap, a.ClearAllEvaluationsOnWorkspace, null, a.ConvertToNextPossible);
            AddMenu(home, a.ChangeBoxTo.Text, () => BoxTypes(a.ChangeBoxTo));
            AddMenu(home, a.ChangeBoxToTooltip.Text, () => BoxTypes(a.ChangeBoxToTooltip));
            AddMenu(home, a.ChangeTypeTo.Text, () => BoxTypes(a.ChangeTypeTo));
            Add(home, a.ChangeTypeToLast, null, a.Find, a.FindNext, a.CheckSpelling);
            AddButton(home, "Scratchpad", delegate { ShowScratchpad(); });

            ToolStrip format = AddTab("Format");
            ToolStripDropDownButton tints = AddMenu(format, a.SetTint.Text, Tints);
            Mirror(tints, a.SetTint);
            Add(format, a.LastTintSet, a.IncreaseFontSize, a.DecreaseFontSize, a.LockHeading, null);
            AddButton(format, "Box Style...", delegate { ShowCustomStyles(ApplyTo.Box); });
            AddButton(format, "Branch Style...", delegate { ShowCustomStyles(ApplyTo.Branch); });
            Add(format, null, a.InsertImage, a.ClearNodeImage, a.SetImageToThumbnail, a.SetImageToBoxWidth, null,
                a.ChooseBackgroundImage, a.SetBackgroundImage, a.ClearBackgroundImage);
            AddSlider(format, "Background", a.SetBackgroundImageVisibility);
            Add(format, null, a.ShowHyperlinkEditor, a.RemoveHyperlink, null, a.AppEditPageEditorAction, a.AppEditThemesAction, a.ReloadTemplates);

            ToolStrip layout = AddTab("Layout");
            Add(layout, a.LayoutNormal, a.LayoutContext, a.LayoutPath, a.LayoutCompact, a.LayoutShowAncestors, a.LayoutShowDescendants,
                a.LayoutShowChildren, a.LayoutShowParent, a.ToggleEnforceLevels, null,
                a.ShowChildren, a.HideChildren, a.FoldChildren, a.ShowNextLevel, a.ShowNextTwoLevel, a.ShowNextThreeLevel, a.ShowAll, a.Minimize, null,
                a.TrimCurrentMap, a.AutoTrim, a.BranchSpacingPlus, a.ToolbarLocation, null,
                a.ReorderLeft, a.ReorderRight, a.ReorderUp, a.ReorderInto);

            ToolStrip show = AddTab("View");
            Add(show, a.ZoomStepIn, a.ZoomStepOut, a.ZoomToFitWorkspace, a.ZoomToFitMap, a.ZoomToFitPage, null);
            AddSlider(show, "Other maps", a.SetVisibility);
            Add(show, null, a.ShowMapReferences, a.ShowHideLockedHeadings, a.SetMapOverviewOn, a.SetMapOverviewOff, a.SetMapOverviewAuto,
                a.ToggleContextHull, null, a.DisplayTemplatePanelToggle, a.DisplayPanelRightToggle, a.FullScreenToggle, a.ToggleWorkspaceLock,
                a.AddView, a.NextMap, null, a.FrameGrab, a.FrameNext, a.FramesClearAll, null,
                a.CopyAsImage, a.CopyBoxAsImage, a.CopyBoxAsBitmap, a.CopyBranchAsImage, a.CopyBranchAsBitmap,
                a.CopyMapAsImage, a.CopyMapAsBitmap, a.CopyWorkspaceAsImage, a.CopyWorkspaceAsBitmap);

            ToolStrip help = AddTab("Help");
            Add(help, a.ShowHelp, a.ShowIntroWizard, a.ShowIntroVideo, a.GettingStarted, a.ShowAboutBox, null,
                a.ShowWebsiteHome, a.ShowSupportPage, a.ShowTrainingPage, a.ShowFeedbackPage, a.ShowForumPage, a.ShowPurchasePage, null,
                a.ShowActivationPage, a.CheckForLatestVersion);
            ribbon.SelectedRibbonTabItem = (RibbonTabItem)ribbon.Items[1];
        }

        private IEnumerable<ToolStripItem> RecentFiles()
        {
            foreach (string path in manager.UserPreferences.RecentlyUsedFiles)
            {
                string file = path;
                ToolStripMenuItem item = new ToolStripMenuItem(file) { Enabled = File.Exists(file) };
                item.Click += delegate { services.InteractiveOpen(file, false); };
                yield return item;
            }
        }

        /// <summary>The kinds of box (a plain box and each custom type of the templates), each running the action.</summary>
        private IEnumerable<ToolStripItem> BoxTypes(Action action)
        {
            // A plain box: no group nor type, which the actions give the box like a custom type.
            List<ItemOptions> kinds = new List<ItemOptions> { new ItemOptions { Flavor = NodeFlavor.Custom, CustomGroup = string.Empty, CustomType = string.Empty } };
            foreach (CustomGroup group in CustomGroupManager.Groups)
                foreach (string type in group.CustomTypes)
                    kinds.Add(new ItemOptions { Flavor = NodeFlavor.Custom, CustomGroup = group.Name, CustomType = type });
            action.Update();
            foreach (ItemOptions kind in kinds)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(kind.CustomType == string.Empty ? "Box" : kind.CustomGroup + ": " + kind.CustomType) { Tag = kind, Enabled = action.Enabled };
                item.Click += delegate(object sender, EventArgs e) { actions.UIActionList.Run(action, sender); };
                yield return item;
            }
        }

        private IEnumerable<ToolStripItem> Tints()
        {
            for (int tint = 1; tint <= 6; tint++)
            {
                Bitmap swatch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(swatch))
                    g.Clear(Services.GetNeutralNodeColor(tint));
                ToolStripMenuItem item = new ToolStripMenuItem("Tint " + tint, swatch) { Tag = tint };
                item.Click += delegate(object sender, EventArgs e) { actions.UIActionList.Run(actions.SetTint, sender); };
                yield return item;
            }
        }

        #endregion

        #region IGui

        public IView CreateView(string viewType)
        {
            FernView added = new FernView(app, app.GetNewViewName(), app.ViewParts);
            AddView(added, added.Canvas);
            view.MakeCurrent();
            added.Update(null);
            return added;
        }

        /// <summary>Shows another view of the document in a window of its own.</summary>
        public void AddView(IView added, Control control)
        {
            Form form = new Form { Text = Text + " - " + added.Name, Size = new Size(700, 500), Owner = this };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.FormClosed += delegate
            {
                viewForms.Remove(form);
                app.RemoveView(added);
                if (app.CurrentView == null)
                    view.MakeCurrent();
            };
            viewForms.Add(form);
            form.Show();
        }

        public void CloseAllViews()
        {
            foreach (Form form in viewForms.ToArray())
                form.Close();
        }

        public void ShowAndFocus()
        {
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Show();
            Activate();
        }

        /// <summary>Closes this window, asking to save its changes (Close with other windows open, Exit, Alt+F4); the program ends with its last window.</summary>
        public void InteractiveExit()
        {
            Close();
        }

        public void Exit()
        {
            Close();
        }

        /// <summary>This program has no essay planner; the text outline is shown instead.</summary>
        public void ShowEssayPlanner()
        {
            ShowTextPanel(true, "RTI_TextOutline");
        }

        public OnLoadMessage ShowFutureFeaturesWarning()
        {
            future.ShowFutureFeatureForm();
            return future.LoadFile;
        }

        public void ShowBuildPanel(bool show)
        {
            outer.Panel1Collapsed = !show;
        }

        public void ShowBuildPanel(bool show, string panelToOpen, bool closeOthers)
        {
            ShowBuildPanel(show);
        }

        public void ShowTextPanel(bool show, string tabToOpen)
        {
            ShowTextPanel(show);
            if (show && tabToOpen != null)
                SelectTab(tabToOpen);
        }

        public void ShowTextPanel(bool show)
        {
            inner.Panel2Collapsed = !show;
        }

        public void ReloadTemplates()
        {
            services.DocumentType.TemplateManager.ReloadGroups();
        }

        public bool ShowActivationDialog()
        {
            Licensing.IxrorioLicenseManager licence = manager.GetLicenseManager(GetType().Assembly);
            using (FormActivation form = new FormActivation(licence))
                form.ShowDialog(this);
            return licence.IsActivated;
        }

        public void FullScreenToggle()
        {
            if (FormBorderStyle != FormBorderStyle.None)
            {
                windowedState = WindowState;
                windowedBounds = Bounds;
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Normal;
                Bounds = Screen.FromControl(this).Bounds;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                Bounds = windowedBounds;
                WindowState = windowedState;
            }
        }

        public void ShowExplore(string url)
        {
            ShowTextPanel(true);
            outputPanel.ShowExplore(url);
        }

        public void ShowInBrowser(string url)
        {
            ProcessStarter.OpenURL(url);
        }

        public void ShowSummary(string url)
        {
            ShowTextPanel(true);
            outputPanel.ShowSummary(url);
        }

        public void ApplyUserPreferences(IUserPreferences u)
        {
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(u.FormLocationX + 24 * (manager.GetOpenInstances().Length - 1), u.FormLocationY + 24 * (manager.GetOpenInstances().Length - 1), u.FormWidth, u.FormHeight);
            WindowState = (FormWindowState)u.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
            outer.Panel1Collapsed = !u.PanelLeftExpanded;
            inner.Panel2Collapsed = !u.PanelRightExpanded;
            actions.DisplayTemplatePanelToggle.Checked = u.PanelLeftExpanded;
            actions.DisplayPanelRightToggle.Checked = u.PanelRightExpanded;
        }

        public IFormFutureFeatureUsed FormFuture { get { return future; } }

        /// <summary>The window's part of the document: the slides, as lines of its script.</summary>
        public string ToPersistance()
        {
            return app.PowerPoint.ToPersistance();
        }

        public void SetScratchpadText(string text)
        {
            outputPanel.ScratchpadText = text;
        }

        public string GetScratchpadText()
        {
            return outputPanel.ScratchpadText;
        }

        public void ShowScratchpad()
        {
            ShowTextPanel(true, "RTI_Scratchpad");
        }

        public void ShowTemplateEditor()
        {
            // Closing the editor only hides it: the window shows the same one again, and disposes of it when it closes.
            if (templateEditor == null)
                templateEditor = new TemplateEditorForm(new TemplateEditor(app, view))
                {
                    OpenFileDialogFilter = "Templates (*" + Constants.TEMPLATE_FILE_EXT + ")|*" + Constants.TEMPLATE_FILE_EXT,
                    SaveFileDialogFilter = "Templates (*" + Constants.TEMPLATE_FILE_EXT + ")|*" + Constants.TEMPLATE_FILE_EXT
                };
            templateEditor.Show(this);
        }

        public void ShowHyperlinkEditor()
        {
            using (FormHyperlink form = new FormHyperlink(app, app.CurrentAbstraction))
                form.ShowDialog(this);
        }

        private void ShowCustomStyles(ApplyTo applyTo)
        {
            if (app.CurrentAbstraction == null)
                return;
            if (customStyles == null)
                customStyles = new CustomStyles(app) { Owner = this };
            customStyles.SetApplyTo(applyTo);
            customStyles.Show();
            customStyles.UpdateSettings();
        }

        /// <summary>The open styles dialog shows the styles of the selected box, after each change (a whole block) and undo.</summary>
        private void UpdateCustomStyles()
        {
            if (customStyles != null && customStyles.Visible)
                customStyles.UpdateSettings();
        }

        public void HideCustomStylesDialog()
        {
            if (customStyles != null)
                customStyles.Hide();
        }

        public void ShowFind()
        {
            new FormFind(app.Finder).Show(this);
        }

        public void ShowNoteEditor()
        {
            ShowTextPanel(true);
            outputPanel.ShowNoteEditor();
        }

        public void GiveFocus()
        {
            view.Canvas.Focus();
        }

        public void ShowImageExportWizard()
        {
            using (FormImageExport form = new FormImageExport(view, dialogs))
                form.ShowDialog(this);
        }

        public void ShowWebBundleExportWizard()
        {
            using (FormbCisiveBundleWizard wizard = new FormbCisiveBundleWizard(app))
                wizard.ShowDialog(this);
        }

        public void ShowIntroWizard()
        {
            using (introWizard = new bCisiveStartupScreen(actions, manager.UserPreferences, services.DocumentType.ResourceFolderName))
                introWizard.ShowDialog(this);
            introWizard = null;
        }

        /// <summary>Saves the slides of the Slides tab as a presentation, or as a PDF when that type is chosen.</summary>
        private void SaveSlides()
        {
            if (app.PowerPoint.Presentation.Length == 0)
            {
                dialogs.ShowError("There are no slides: drag boxes of the map onto the slide list first.");
                return;
            }
            dialogs.ShowFileSaveAsDialog(null, Path.GetFileNameWithoutExtension(services.Filename) + ".pptx",
                "Presentations (*.pptx)|*.pptx|PDF documents (*.pdf)|*.pdf");
            if (dialogs.LastDialogResult != IxrorioDialogResult.AcceptedParameters)
                return;
            if (Path.GetExtension(dialogs.LastPath).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                app.PowerPoint.SaveAsPdf(dialogs.LastPath);
            else if (!app.PowerPoint.Save(dialogs.LastPath))
                dialogs.ShowError("Unable to save the slides to {0}.", dialogs.LastPath);
        }

        public void ShowUploadToHiveWizard()
        {
            using (FormUploadToHiveWizard wizard = new FormUploadToHiveWizard(view))
                wizard.ShowDialog(this);
        }

        /// <summary>Puts the intro wizard beside the window, at its left or right edge.</summary>
        public void MoveIntroWizard(bool toLeft)
        {
            if (introWizard != null)
                introWizard.Location = new Point(toLeft ? Left : Right - introWizard.Width, Top + ribbon.Height);
        }

        public void ShowProfileForm()
        {
            ShowProfilePage();
        }

        public void ShowProfilePage()
        {
            ShowExplore(Constants.PATH_PROFILE_PAGE);
        }

        public void SelectTab(string tabToOpen)
        {
            outputPanel.SelectTab(tabToOpen);
        }

        public void ShowHelp(string path)
        {
            if (File.Exists(path))
                ShowExplore(path);
            else
                HelpManager.Show();
        }

        #endregion

        /// <summary>Asks whether to load a document that uses features of a later version.</summary>
        private class FutureFeatures : IFormFutureFeatureUsed
        {
            public OnLoadMessage LoadFile { get; set; }

            public void ShowFutureFeatureForm()
            {
                LoadFile = MessageBox.Show("The document uses features of a later version of " + Constants.PRODUCT_NAME
                    + ", which will be lost when it is saved here. Load it?", Constants.PRODUCT_NAME, MessageBoxButtons.YesNo) == DialogResult.Yes
                    ? OnLoadMessage.Load_Yes : OnLoadMessage.Load_No;
            }
        }
    }
}
