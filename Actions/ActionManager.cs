using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views;
using Ixrorio.Views.Fern;
using DesignByContract;
using DevComponents.DotNetBar;

namespace Ixrorio.Actions
{
    /// <summary>
    /// The actions of a main window and what they do to its application: the designer part
    /// builds them, this part holds them, the context they read (the current view, box and
    /// editing state) and the handlers the designer hooks. Shortcut keys reach the actions
    /// through the application's key handling; the actions follow every refresh of the
    /// application.
    /// </summary>
    public partial class ActionManager : IEditContext
    {
        private System.ComponentModel.IContainer components;
        public ActionList UIActionList;
        public Action DeleteSelection;
        public Action Detach;
        public Action Cut;
        public Action CopySelection;
        public Action CopyBoxAsImage;
        public Action CopyBoxAsBitmap;
        public Action Copy;
        public Action CutSelection;
        public Action CopyAsImage;
        public Action CopyBranchAsBitmap;
        public Action Paste;
        public Action PasteBelow;
        public Action Delete;
        public Action CreateNote;
        public Action ReorderLeft;
        public Action ReorderRight;
        public Action ReorderInto;
        public Action ReorderUp;
        public Action Edit;
        public Action EditExit;
        public Action ClearNodeText;
        public Action Undo;
        public Action Redo;
        public Action MoveLeft;
        public Action MoveRight;
        public Action MoveUp;
        public Action MoveDown;
        public Action PanLeft;
        public Action PanRight;
        public Action PanUp;
        public Action PanDown;
        public Action ConvertToNextPossible;
        public EvaluateAction EvaluateAsAccept;
        public EvaluateAction EvaluateAsReject;
        public EvaluateAction EvaluateAsTakeNoStand;
        public Action Unevaluate;
        public Action ClearAllEvaluationsOnMap;
        public Action ClearAllEvaluationsOnWorkspace;
        public Action LayoutNormal;
        public Action LayoutContext;
        public Action LayoutPath;
        public Action LayoutShowAncestors;
        public Action LayoutShowDescendants;
        public Action LayoutCompact;
        public Action LayoutShowChildren;
        public Action LayoutShowParent;
        public Action Print;
        public Action PrintPagePreviewToggle;
        public Action PrintPortrait;
        public Action PrintLandscape;
        public Action PrintPageSetup;
        public Action PrintRangeWorkspace;
        public Action PrintRangeMap;
        public Action PrintSetZoom;
        public Action PrintMultiPageGuides;
        public Action ZoomToFitPage;
        public Action ZoomToFitMap;
        public Action ZoomToFitWorkspace;
        public Action ZoomStepIn;
        public Action ZoomStepOut;
        public Action NewDocument;
        public Action Open;
        public Action OpenInNewWindow;
        public Action Save;
        public Action SaveAs;
        public Action Close;
        public Action Exit;
        public Action PanLeftWithSelection;
        public Action PanRightWithSelection;
        public Action PanUpWithSelection;
        public Action PanDownWithSelection;
        public Action ExportAsImage;
        public Action ExportAsTextOutline;
        public Action ExtendDown;
        public Action ExtendRight;
        public Action ExtendRightAsOuter_Keyboard;
        public Action DeleteAll;
        public Action DisplayTemplatePanelToggle;
        public Action DisplayPanelRightToggle;
        public Action TreeTraversal;
        public Action AddView;
        public Action ReloadTemplates;
        public Action ShowMapReferences;
        public Action NavigateUp;
        public Action NavigateDown;
        public Action NavigateIn;
        public Action NavigateOut;
        public Action ResetUserPreferences;
        public Action ShowSupportPage;
        public Action ShowTrainingPage;
        public Action ShowPurchasePage;
        public Action ShowActivationPage;
        public Action ShowFeedbackPage;
        public Action ShowWebsiteHome;
        public Action SetTint;
        public Action LastTintSet;
        public Action ChooseBackgroundImage;
        public Action ClearBackgroundImage;
        public Action SetBackgroundImage;
        public Action SetBackgroundImageVisibility;
        public Action ShowForumPage;
        public Action TextOutlineCopyAll;
        public Action FullScreenToggle;
        public Action AutoEvaluateMap;
        public Action FrameGrab;
        public Action FrameNext;
        public Action FramesClearAll;
        public Action CopyAsHtml;
        public Action NextMap;
        public Action SetVisibility;
        public Action ResetScratchpadText;
        public Action ClearScratchpadText;
        public Action ClearNodeImage;
        public Action TrimCurrentMap;
        public Action ToggleEnforceLevels;
        public Action SetImageToThumbnail;
        public Action SetImageToBoxWidth;
        public Action AddNote;
        public Action AppEditThemesAction;
        public Action ToggleContextHull;
        public Action InsertImage;
        public Action SetMapOverviewOn;
        public Action SetMapOverviewOff;
        public Action SetMapOverviewAuto;
        public Action ChangeTypeToLast;
        public Action ChangeTypeTo;
        public Action ShowHyperlinkEditor;
        public Action RemoveHyperlink;
        public Action ChangeBoxTo;
        public Action ChangeBoxToTooltip;
        public Action CopyWorkspaceAsImage;
        public Action CopyWorkspaceAsBitmap;
        public Action CopyBranchAsImage;
        public Action CopyMapAsImage;
        public Action CopyMapAsBitmap;
        public Action AutoTrim;
        public Action IncreaseFontSize;
        public Action DecreaseFontSize;
        public Action Find;
        public Action ShowHideLockedHeadings;
        public Action BranchSpacingPlus;
        public Action ToolbarLocation;
        public Action LockHeading;
        public Action ToggleWorkspaceLock;
        public Action AppEditPageEditorAction;
        public Action FindNext;
        public Action CheckForLatestVersion;
        public Action ShowChildren;
        public Action HideChildren;
        public Action FoldChildren;
        public Action ShowNextLevel;
        public Action ShowNextTwoLevel;
        public Action ShowNextThreeLevel;
        public Action ShowAll;
        public Action Minimize;
        public Action ShowIntroWizard;
        public Action ExportAsBundle;
        public Action CheckSpelling;
        public Action ShowHelp;
        public Action ShowAboutBox;

        private readonly IMasterApp app;
        private ItemOptions lastType;
        private ItemOptions previousType;
        private int lastTint;
        private INode navigatedOutOf;

        public ActionManager(IMasterApp app)
        {
            DBC.Require(app != null);
            this.app = app;
            InitializeComponent();
            UIActionList.EditContext = this;
            ConvertToNextPossible.ExecuteAction += delegate { App.MorphToNext(CurrentAbstraction); };
            LastTintSet.ExecuteAction += delegate { SetTintTo(lastTint); };
            foreach (Action page in new[] { ShowSupportPage, ShowTrainingPage, ShowPurchasePage, ShowFeedbackPage, ShowWebsiteHome, ShowForumPage })
                page.ExecuteAction += delegate(object sender, EventArgs e) { ProcessStarter.OpenURL((string)UIActionList.Actions.Find(a => a.Items.Contains(sender) || a == sender).Tag); };
            ShowIntroWizard.ExecuteAction += delegate { App.Gui.ShowIntroWizard(); };
            ShowHelp.ExecuteAction += delegate { HelpManager.Show(); };
            ShowAboutBox.ExecuteAction += delegate
            {
                MessageBox.Show(App.Gui, Constants.TITLE_LONG + Environment.NewLine + Constants.ProductVersion + Environment.NewLine + Constants.CopyrightInfo, ShowAboutBox.Text);
            };
            app.RefreshAllActions += delegate { UIActionList.UpdateAll(); };
            app.RefreshUndoRedo += delegate { Undo.Update(); Redo.Update(); };
            app.ProcessActionShortcutKeys += delegate(KeyEventArgs e) { return UIActionList.ProcessShortcut(e.KeyData); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Context

        public IMasterApp App { get { return app; } }
        protected IView WorkspaceView { get { return app.CurrentView; } }
        protected FernView CurrentFernView { get { return WorkspaceView as FernView; } }
        protected INode CurrentAbstraction { get { return app.CurrentAbstraction; } }

        /// <summary>The selected box as the map view shows it, or null.</summary>
        protected FernBox CurrentShape
        {
            get { return CurrentOrDynamicSelection == null ? null : CurrentOrDynamicSelection.Presentation; }
        }

        protected ControllerNode CurrentOrDynamicSelection
        {
            get { return CurrentFernView == null ? null : CurrentFernView.Selection; }
        }

        protected bool ViewNotNull { get { return WorkspaceView != null; } }

        /// <summary>Whether boxes may be added, moved and removed: in a map view of an editing edition, with the workspace unlocked.</summary>
        protected bool CanEditStructure
        {
            get { return CurrentFernView != null && !EditionManager.IsReader && !CurrentFernView.Canvas.WorkspaceLock.Locked; }
        }

        /// <summary>Whether the content of boxes may be changed.</summary>
        protected bool CanEditContent
        {
            get { return CurrentFernView != null && !EditionManager.IsReader; }
        }

        /// <summary>True while the map is being edited, not the text of a box.</summary>
        protected bool InEditMode
        {
            get { return WorkspaceView != null && !WorkspaceView.InEditMode; }
        }

        protected bool ApplicationClipboardNotEmpty
        {
            get { return Clipboard.ContainsData(Constants.CLIPBOARD_FORMAT) || Clipboard.ContainsText(); }
        }

        protected bool PrintOptionsAvailable
        {
            get { return ViewNotNull && WorkspaceView.PrintManager != null && WorkspaceView.PrintManager.CanPrint; }
        }

        /// <summary>Whether a box can get a sibling: the selection is a box of a map.</summary>
        protected bool CanExtend
        {
            get
            {
                INode node = CurrentAbstraction;
                return node != null && node.Parent != null && !node.IsAnnotation && !node.MapLocked;
            }
        }

        protected bool CanNavigateUp
        {
            get { return CurrentFernView != null && CurrentAbstraction != null && CurrentAbstraction.Parent != null && !CurrentAbstraction.Parent.Flavor.Is(NodeFlavor.MapNode); }
        }

        protected bool CanNavigateDown
        {
            get { return CurrentFernView != null && CurrentAbstraction != null && CurrentAbstraction.ChildCount > 0; }
        }

        protected bool CanUseFlexibleHiding { get { return CurrentFernView != null; } }

        protected bool LastPanePresenceBuild { get; set; }
        protected bool LastPanePresenceText { get; set; }

        protected float BackgroundImageVisibilityStep { get { return 0.1f; } }
        protected double VisibilityStep { get { return 0.1; } }

        protected int CurrentVisibilitySliderValue
        {
            get { return CurrentFernView == null ? 0 : (int)Math.Round(CurrentFernView.Visibility / VisibilityStep); }
        }

        protected string DefaultScratchpadText
        {
            get { return new ComponentResourceManager(typeof(ActionManager)).GetString("DefaultScratchpadText"); }
        }

        bool IEditContext.InEditMode { get { return WorkspaceView != null && WorkspaceView.InEditMode; } }
        int IEditContext.ExitEditMode() { return WorkspaceView.ExitEditMode(); }
        void IEditContext.ReenterEditMode() { ((Ixrorio.Views.View)WorkspaceView).ReenterEditMode(); }

        #endregion

        #region Helpers

        protected void InteractiveNew(string documentTypeName)
        {
            App.InstanceManager.SelectNewInstanceDocumentType(documentTypeName);
            App.InstanceServices.InteractiveNew();
        }

        protected static double FormatDouble(double value)
        {
            return Math.Round(value, 2);
        }

        protected void SetVisibilityRefresh()
        {
            App.OnRefreshAllActions();
        }

        /// <summary>Asks for an image file; null when the user cancels.</summary>
        protected EmbeddableImage ChooseImage(Action forAction)
        {
            IFileDialogMgmt dialogs = App.InstanceServices.Dialogs;
            IUserPreferences preferences = App.InstanceManager.UserPreferences;
            dialogs.ShowFileOpenImageDialog(preferences.DefaultImageDir, string.Empty);
            if (dialogs.LastDialogResult != IxrorioDialogResult.AcceptedParameters)
                return null;
            preferences.DefaultImageDir = dialogs.LastDirectory;
            return new EmbeddableImage(dialogs.LastPath);
        }

        /// <summary>A new box takes its parent's tint and font size.</summary>
        protected void PropagateProperties(INode parent, INode child)
        {
            Flavor flavor = parent.Flavor as Flavor;
            if (flavor != null && flavor.IsTinted && child.Flavor.CanTint)
                App.SetTint(child, flavor.Tint, false);
            if (parent.FontSizeDelta != 0)
                App.SetFontSizeDelta(child, parent.FontSizeDelta);
        }

        protected void Repulse()
        {
            if (CurrentFernView != null)
                CurrentFernView.Repulse();
        }

        protected void SetEvaluationTo(Rating rating)
        {
            App.SetEvaluation(CurrentAbstraction, rating, true);
        }

        protected void UpdateEvaluationAction(Action action, NodeFlavor flavor, Rating rating)
        {
            INode node = CurrentAbstraction;
            action.Enabled = CanEditContent && node != null && node.Flavor.Is(flavor) && node.Flavor.CanRate && node.Flavor.Valid(rating);
            action.Checked = action.Enabled && node.Flavor.Rating == rating;
        }

        /// <summary>The action's text says what the box's kind calls this evaluation.</summary>
        protected void UpdateChangeTypeAction(Action action, string textForSupport, string textOtherwise)
        {
            INode node = CurrentAbstraction;
            action.Text = node == null || node.Flavor.Is(NodeFlavor.FirstLevelSupportStmt) ? textForSupport : textOtherwise;
        }

        protected void ToggleLayout(LayoutStyle style, LayoutOptions option, bool on)
        {
            LayoutManager layout = CurrentFernView.LayoutManager;
            INode root = CurrentFernView.Selection.MyRoot;
            layout.SetOption(root, option, on);
            if (layout.GetLayoutStyle(root) != style)
                layout.SetLayoutStyle(root, style);
        }

        /// <summary>Checked when the map has the option in its style: ancestors and descendants belong to Path, children and parent to Context.</summary>
        protected void UpdateLayout(Action action, LayoutOptions option)
        {
            UpdateLayoutStyle(action, (option & (LayoutOptions.ShowAncestors | LayoutOptions.ShowDescendants)) != 0 ? LayoutStyle.Path : LayoutStyle.Context);
            action.Checked = action.Checked && (CurrentFernView.LayoutManager.GetOptions(CurrentFernView.Selection.MyRoot) & option) != 0;
        }

        /// <summary>Enabled with a selected map; checked when the map has one of the styles.</summary>
        private void UpdateLayoutStyle(Action action, params LayoutStyle[] styles)
        {
            action.Enabled = CurrentFernView != null && CurrentFernView.Selection != null;
            action.Checked = action.Enabled && Array.IndexOf(styles, CurrentFernView.LayoutManager.GetLayoutStyle(CurrentFernView.Selection.MyRoot)) >= 0;
        }

        protected void PrintOrientationChange(bool landscape)
        {
            WorkspaceView.PrintManager.PageSettingsWrapper.Landscape = landscape;
            App.InstanceManager.UserPreferences.PageOrientationLandscape = landscape;
            WorkspaceView.Refresh();
        }

        /// <summary>The panels can be shown unless the workspace is locked.</summary>
        protected void UpdateBuildPaneAndTextPaneActions(Action action)
        {
            action.Enabled = App.Gui != null && !(CurrentFernView != null && CurrentFernView.Canvas.WorkspaceLock.Locked);
        }

        protected void UpdateMapOverview(Action action, DisplayOption option)
        {
            action.Enabled = CurrentFernView != null;
            action.Checked = action.Enabled && CurrentFernView.MapOverview == option;
        }

        /// <summary>Changes the box to the kind (and custom type) given, and remembers it as the last kind used.</summary>
        protected void ChangeNodeTypeTo(INode node, ItemOptions options)
        {
            App.StartBlock();
            if (App.CanMorphTo(node, options.Flavor))
                App.MorphTo(node, options.Flavor);
            if (options.CustomGroup != null && options.CustomType != null)
                App.ChangeToCustomType(node, options.CustomGroup, options.CustomType);
            App.EndBlock();
            if (lastType == null || !SameType(lastType, options))
            {
                previousType = lastType;
                lastType = options;
            }
        }

        /// <summary>The kind last changed to, or the one before it when the box is of that kind already.</summary>
        protected ItemOptions GetAlternateLastType(INode node)
        {
            ItemOptions current = new ItemOptions { Flavor = node.Flavor.AsEnum, CustomGroup = node.CustomGroup, CustomType = node.CustomType };
            return lastType != null && !SameType(lastType, current) ? lastType : previousType;
        }

        private static bool SameType(ItemOptions a, ItemOptions b)
        {
            return a.Flavor == b.Flavor && (a.CustomType ?? string.Empty) == (b.CustomType ?? string.Empty)
                && (a.CustomGroup ?? string.Empty) == (b.CustomGroup ?? string.Empty);
        }

        protected bool CanChangeTypeWithValidSelection()
        {
            INode node = CurrentAbstraction;
            return CanEditStructure && node != null && !node.MapLocked && !node.Flavor.Is(NodeFlavor.MapNode);
        }

        /// <summary>
        /// The kind an item stands for, from its Tag: ItemOptions, a flavor, or "group$type" of a
        /// custom type.
        /// </summary>
        protected ItemOptions ToMorphOptions(object sender)
        {
            object tag = TagOf(sender);
            if (tag is ItemOptions)
                return (ItemOptions)tag;
            if (tag is NodeFlavor)
                return new ItemOptions { Flavor = (NodeFlavor)tag };
            string[] parts = Convert.ToString(tag).Split('$');
            DBC.Require(parts.Length == 2);
            return new ItemOptions { Flavor = NodeFlavor.Custom, CustomGroup = parts[0], CustomType = parts[1] };
        }

        /// <summary>The Tag of the item that ran an action.</summary>
        protected static object TagOf(object sender)
        {
            if (sender is BaseItem)
                return ((BaseItem)sender).Tag;
            if (sender is Control)
                return ((Control)sender).Tag;
            if (sender is ToolStripItem)
                return ((ToolStripItem)sender).Tag;
            return sender is Action ? ((Action)sender).Tag : null;
        }

        protected void ChangeFontSize(bool increase)
        {
            App.SetFontSizeDelta(CurrentAbstraction, CurrentAbstraction.FontSizeDelta + (increase ? 1 : -1));
        }

        protected bool ShowNextNLevels(int levels)
        {
            return CurrentShape != null && CurrentFernView.HasHiddenLevels(CurrentOrDynamicSelection, levels);
        }

        private void SetTintTo(int tint)
        {
            lastTint = tint;
            App.SetTint(CurrentAbstraction, tint, true);
        }

        /// <summary>Adds a box beside the selection (or beside its parent), selected.</summary>
        private void AddSibling(INode sibling)
        {
            App.StartBlock();
            INode child = App.CreateChild(sibling.Parent, NodeFlavor.FirstLevelSupportStmt, sibling.MyIndex + 1);
            PropagateProperties(sibling, child);
            App.EndBlock();
            WorkspaceView.SetSelection(child);
        }

        #endregion

        #region Handlers

        private void DeleteAll_ExecuteAction(object sender, EventArgs e) { App.DeleteAll(); }
        private void Delete_UpdateAction(object sender, EventArgs e) { Delete.Enabled = CanEditStructure && App.CanDelete(true); }
        private void Detach_UpdateAction(object sender, EventArgs e) { Detach.Enabled = CanEditStructure && App.CanDetachCurrentSelection(); }

        private void Cut_ExecuteAction(object sender, EventArgs e)
        {
            WorkspaceView.Copy(true, true);
            if (WorkspaceView.InEditMode)
                WorkspaceView.DeleteSelectionInEdit();
            else
                App.Delete(true);
        }

        private void CutSelection_ExecuteAction(object sender, EventArgs e)
        {
            WorkspaceView.Copy(false, true);
            App.Delete(false);
        }

        private void CutSelection_UpdateAction(object sender, EventArgs e) { CutSelection.Enabled = CanEditStructure && InEditMode && App.CanCut(false); }
        private void CopySelection_ExecuteAction(object sender, EventArgs e) { WorkspaceView.Copy(false, true); }
        private void CopySelection_UpdateAction(object sender, EventArgs e) { CopySelection.Enabled = ViewNotNull && InEditMode && WorkspaceView.CanCopyOrDelete(false); }

        private void Copy_UpdateAction(object sender, EventArgs e)
        {
            Copy.Enabled = ViewNotNull && (WorkspaceView.InEditMode ? WorkspaceView.SelectedText.Length > 0 : WorkspaceView.CanCopyOrDelete(true));
        }

        private void Paste_ExecuteAction(object sender, EventArgs e)
        {
            WorkspaceView.PasteAsDuplicate(true);
        }

        private void PasteBelow_ExecuteAction(object sender, EventArgs e) { App.PasteBelow(CurrentAbstraction); }
        private void CopyBoxAsBitmap_ExecuteAction(object sender, EventArgs e) { WorkspaceView.CopyAsBitmap(Specificity.Box, false); }
        private void CopyBranchAsImage_UpdateAction(object sender, EventArgs e) { CopyBranchAsImage.Enabled = ViewNotNull && WorkspaceView.CanCopyOrDelete(true); }
        private void CopyWorkspaceAsBitmap_UpdateAction(object sender, EventArgs e) { CopyWorkspaceAsBitmap.Enabled = ViewNotNull && !App.IsWorkspaceEmpty; }
        private void CopyAsHtml_UpdateAction(object sender, EventArgs e) { CopyAsHtml.Enabled = CurrentFernView != null && CurrentAbstraction != null; }

        private void CreateNote_ExecuteAction(object sender, EventArgs e)
        {
            WorkspaceView.SetSelection(App.CreateAnnotation(CurrentAbstraction, NodeFlavor.Note));
        }

        private void CreateNote_UpdateAction(object sender, EventArgs e)
        {
            CreateNote.Enabled = CanEditStructure && CurrentAbstraction != null && !CurrentAbstraction.IsAnnotation && !CurrentAbstraction.Flavor.Is(NodeFlavor.MapNode);
        }

        private void AddNote_ExecuteAction(object sender, EventArgs e) { App.Create(NodeFlavor.Note, true); }

        private void ReorderRight_ExecuteAction(object sender, EventArgs e) { App.Push(CurrentAbstraction, ReorderDirection.Right); }

        private void ReorderUp_UpdateAction(object sender, EventArgs e)
        {
            ReorderUp.Enabled = CanEditStructure && CurrentAbstraction != null && CurrentFernView.Selection.IsHorizontal && !CurrentAbstraction.IsOldestSibling;
        }

        private void Edit_ExecuteAction(object sender, EventArgs e) { WorkspaceView.EditSelection(); }
        private void Edit_UpdateAction(object sender, EventArgs e) { Edit.Enabled = CanEditContent && InEditMode && WorkspaceView.CanEditSelection(); }

        private void EditExit_ExecuteAction(object sender, EventArgs e)
        {
            if (WorkspaceView.InEditMode)
                WorkspaceView.ExitEditMode();
        }

        private void ClearNodeText_ExecuteAction(object sender, EventArgs e) { App.SetText(CurrentAbstraction, string.Empty); }

        private void ClearNodeText_UpdateAction(object sender, EventArgs e)
        {
            ClearNodeText.Enabled = CanEditContent && InEditMode && CurrentAbstraction != null && !CurrentAbstraction.Flavor.Is(NodeFlavor.MapNode) && CurrentAbstraction.Text != string.Empty;
        }

        private void Undo_ExecuteAction(object sender, EventArgs e)
        {
            if (WorkspaceView != null && WorkspaceView.CanUndoInEdit)
                WorkspaceView.UndoInEdit();
            else
            {
                if (WorkspaceView != null && WorkspaceView.InEditMode)
                    WorkspaceView.ExitEditMode();
                App.Undo();
            }
        }

        private void Undo_UpdateAction(object sender, EventArgs e) { Undo.Enabled = App.CanUndo() || WorkspaceView != null && WorkspaceView.CanUndoInEdit; }
        private void Redo_UpdateAction(object sender, EventArgs e) { Redo.Enabled = App.CommandManager.CanRedo() && InEditMode; }

        private void MoveUp_ExecuteAction(object sender, EventArgs e) { WorkspaceView.MoveSelectionUp(); }
        private void PanLeft_UpdateAction(object sender, EventArgs e) { PanLeft.Enabled = ViewNotNull && CurrentAbstraction == null; }
        private void PanRight_ExecuteAction(object sender, EventArgs e) { WorkspaceView.PanRight(); }
        private void PanRight_UpdateAction(object sender, EventArgs e) { PanRight.Enabled = ViewNotNull && CurrentAbstraction == null; }
        private void PanDown_ExecuteAction(object sender, EventArgs e) { WorkspaceView.PanDown(); }
        private void PanLeftWithSelection_ExecuteAction(object sender, EventArgs e) { WorkspaceView.PanLeft(); }
        private void PanUpWithSelection_ExecuteAction(object sender, EventArgs e) { WorkspaceView.PanUp(); }
        private void PanSelection_UpdateAction(object sender, EventArgs e) { ((Action)sender).Enabled = ViewNotNull; }

        private void ConvertToNextPossible_UpdateAction(object sender, EventArgs e)
        {
            ConvertToNextPossible.Enabled = CanChangeTypeWithValidSelection();
        }

        private void EvaluateAsAccept_ExecuteAction(object sender, EventArgs e) { SetEvaluationTo(Rating.Accept); }
        private void EvaluateAsAccept_UpdateAction(object sender, EventArgs e) { UpdateEvaluationAction(EvaluateAsAccept, NodeFlavor.FirstLevelSupportStmt, Rating.Accept); }
        private void EvaluateAsReject_ExecuteAction(object sender, EventArgs e) { SetEvaluationTo(Rating.Reject); }
        private void EvaluateAsReject_UpdateAction(object sender, EventArgs e) { UpdateEvaluationAction(EvaluateAsReject, NodeFlavor.FirstLevelSupportStmt, Rating.Reject); }
        private void Unevaluate_ExecuteAction(object sender, EventArgs e) { SetEvaluationTo(Rating.Unrated); }
        private void ClearAllEvaluationsOnMap_UpdateAction(object sender, EventArgs e) { ClearAllEvaluationsOnMap.Enabled = CanEditContent && CurrentAbstraction != null; }

        private void ClearAllEvaluationsOnWorkspace_ExecuteAction(object sender, EventArgs e)
        {
            App.StartBlock();
            foreach (INode root in App.GetRoots())
                App.ClearAllEvaluationsOnMap(root);
            App.EndBlock();
        }

        private void LayoutNormal_ExecuteAction(object sender, EventArgs e) { CurrentFernView.LayoutManager.SetLayoutStyle(CurrentFernView.Selection.MyRoot, LayoutStyle.Normal); }
        private void LayoutNormal_UpdateAction(object sender, EventArgs e) { UpdateLayoutStyle(LayoutNormal, LayoutStyle.Normal); }
        private void LayoutContext_UpdateAction(object sender, EventArgs e) { UpdateLayoutStyle(LayoutContext, LayoutStyle.Context); }
        private void LayoutPath_UpdateAction(object sender, EventArgs e) { UpdateLayoutStyle(LayoutPath, LayoutStyle.Path); }
        private void LayoutCompact_ExecuteAction(object sender, EventArgs e) { CurrentFernView.LayoutManager.SetLayoutStyle(CurrentFernView.Selection.MyRoot, LayoutStyle.Compact); }
        private void LayoutCompact_UpdateAction(object sender, EventArgs e) { UpdateLayoutStyle(LayoutCompact, LayoutStyle.Compact); }
        private void LayoutShowAncestors_UpdateAction(object sender, EventArgs e) { UpdateLayout(LayoutShowAncestors, LayoutOptions.ShowAncestors); }
        private void LayoutShowChildren_UpdateAction(object sender, EventArgs e) { UpdateLayout(LayoutShowChildren, LayoutOptions.ShowChildren); }
        private void ToggleEnforceLevels_UpdateAction(object sender, EventArgs e)
        {
            ToggleEnforceLevels.Enabled = CurrentFernView != null;
            ToggleEnforceLevels.Checked = LayoutManager.EnforceLevels;
        }

        private void Print_UpdateAction(object sender, EventArgs e) { Print.Enabled = PrintOptionsAvailable && !App.IsWorkspaceEmpty; }
        private void PrintPagePreviewToggle_ExecuteAction(object sender, EventArgs e) { WorkspaceView.ShowPrintPagePreview(!CurrentFernView.PagePreview, true); }

        private void PrintLandscape_UpdateAction(object sender, EventArgs e)
        {
            PrintLandscape.Enabled = PrintOptionsAvailable;
            PrintLandscape.Checked = PrintLandscape.Enabled && WorkspaceView.PrintManager.PageSettingsWrapper.Landscape;
        }

        private void PrintPageSetup_UpdateAction(object sender, EventArgs e) { PrintPageSetup.Enabled = PrintOptionsAvailable; }
        private void PrintRangeWorkspace_ExecuteAction(object sender, EventArgs e) { CurrentFernView.PrintRange = PrintRange.Workspace; WorkspaceView.Refresh(); }
        private void PrintRangeMap_ExecuteAction(object sender, EventArgs e) { CurrentFernView.PrintRange = PrintRange.Map; WorkspaceView.Refresh(); }

        private void PrintRangeMap_UpdateAction(object sender, EventArgs e)
        {
            PrintRangeMap.Enabled = PrintOptionsAvailable && CurrentFernView != null;
            PrintRangeMap.Checked = PrintRangeMap.Enabled && CurrentFernView.PrintRange == PrintRange.Map;
        }

        private void PrintSetZoom_UpdateAction(object sender, EventArgs e) { PrintSetZoom.Enabled = PrintOptionsAvailable && CurrentFernView != null; }

        private void PrintMultiPageGuides_UpdateAction(object sender, EventArgs e)
        {
            PrintMultiPageGuides.Enabled = PrintOptionsAvailable && CurrentFernView != null;
            PrintMultiPageGuides.Checked = PrintMultiPageGuides.Enabled && CurrentFernView.PrintPage.ShowMultiPageGuides;
        }

        private void ZoomToFitPage_UpdateAction(object sender, EventArgs e) { ZoomToFitPage.Enabled = CurrentFernView != null && CurrentFernView.PagePreview; }
        private void ZoomToFitMap_UpdateAction(object sender, EventArgs e) { ZoomToFitMap.Enabled = CurrentFernView != null && CurrentAbstraction != null; }
        private void ZoomToFitWorkspace_ExecuteAction(object sender, EventArgs e) { WorkspaceView.ZoomToFitWorkspace(true); }
        private void ZoomToFitWorkspace_UpdateAction(object sender, EventArgs e) { ZoomToFitWorkspace.Enabled = ViewNotNull && !App.IsWorkspaceEmpty; }
        private void ZoomStepIn_UpdateAction(object sender, EventArgs e) { ZoomStepIn.Enabled = ViewNotNull && WorkspaceView.CanZoom() && !App.IsWorkspaceEmpty; }

        private void NewDocument_UpdateAction(object sender, EventArgs e) { NewDocument.Enabled = App.InstanceServices != null && !EditionManager.IsReader; }
        private void SaveAs_UpdateAction(object sender, EventArgs e) { SaveAs.Enabled = ViewNotNull && !EditionManager.IsReader; }

        private void ExtendDown_UpdateAction(object sender, EventArgs e) { ExtendDown.Enabled = CanEditStructure && CurrentAbstraction != null && !CurrentAbstraction.Flavor.Is(NodeFlavor.MapNode); }
        private void ExtendRight_ExecuteAction(object sender, EventArgs e) { AddSibling(CurrentAbstraction); }

        /// <summary>Adds a box beside the selection's parent; beside the selection when it is the top of its map.</summary>
        private void ExtendRightAsOuter_Keyboard_ExecuteAction(object sender, EventArgs e)
        {
            INode node = CurrentAbstraction;
            AddSibling(node.Parent.Parent == null || node.Parent.IsAnnotation ? node : node.Parent);
        }

        private void TreeTraversal_UpdateAction(object sender, EventArgs e) { TreeTraversal.Enabled = CurrentFernView != null && CurrentAbstraction != null; }
        private void NavigateDown_ExecuteAction(object sender, EventArgs e) { CurrentFernView.SetSelectionOnce(CurrentAbstraction.GetFirstChild()); }

        /// <summary>Selects again the box that NavigateOut left.</summary>
        private void NavigateIn_ExecuteAction(object sender, EventArgs e) { WorkspaceView.SetSelection(navigatedOutOf); }
        private void NavigateIn_UpdateAction(object sender, EventArgs e) { NavigateIn.Enabled = ViewNotNull && CurrentAbstraction == null && navigatedOutOf != null && App.Contains(navigatedOutOf); }

        private void NavigateOut_ExecuteAction(object sender, EventArgs e)
        {
            navigatedOutOf = CurrentAbstraction;
            WorkspaceView.SetSelection(null);
        }

        private void AddView_ExecuteAction(object sender, EventArgs e) { App.Gui.CreateView(WorkspaceView.TypeName); }
        private void ResetUserPreferences_ExecuteAction(object sender, EventArgs e) { App.ResetUserPreferences(); }
        private void ShowActivationPage_ExecuteAction(object sender, EventArgs e) { App.Gui.ShowActivationDialog(); }
        private void FullScreenToggle_ExecuteAction(object sender, EventArgs e)
        {
            App.Gui.FullScreenToggle();
            FullScreenToggle.Checked = !FullScreenToggle.Checked;
        }

        private void SetTint_ExecuteAction(object sender, EventArgs e)
        {
            object tag = TagOf(sender);
            Flavor flavor = CurrentAbstraction.Flavor as Flavor;
            SetTintTo(tag != null && !(tag is Action) ? Convert.ToInt32(tag) : (flavor == null ? 0 : flavor.Tint) % 6 + 1);
        }

        private void LastTintSet_UpdateAction(object sender, EventArgs e)
        {
            LastTintSet.Enabled = CanEditContent && lastTint > 0 && CurrentAbstraction != null && CurrentAbstraction.Flavor.CanTint;
        }

        private void ClearBackgroundImage_UpdateAction(object sender, EventArgs e)
        {
            ClearBackgroundImage.Enabled = (CanEditContent || CanEditStructure) && CurrentFernView != null && CurrentFernView.HasBackgroundImage;
        }

        private void SetBackgroundImage_ExecuteAction(object sender, EventArgs e) { UIActionList.Run(ChooseBackgroundImage, sender); }
        private void SetBackgroundImage_UpdateAction(object sender, EventArgs e) { SetBackgroundImage.Enabled = CanEditContent || CanEditStructure; }

        private void SetBackgroundImageVisibility_UpdateAction(object sender, EventArgs e)
        {
            SetBackgroundImageVisibility.Enabled = CurrentFernView != null && CurrentFernView.HasBackgroundImage;
            if (SetBackgroundImageVisibility.Enabled)
                SetBackgroundImageVisibility.SliderValue = (int)Math.Round(CurrentFernView.BackgroundOpacity / BackgroundImageVisibilityStep);
        }

        private void TextOutlineCopyAll_ExecuteAction(object sender, EventArgs e) { App.TextView.CopyAll(); }

        private void FrameGrab_ExecuteAction(object sender, EventArgs e) { CurrentFernView.Presentation.Grab(); }
        private void FrameNext_UpdateAction(object sender, EventArgs e) { FrameNext.Enabled = CurrentFernView != null && CurrentFernView.Presentation.Count > 0; }
        private void FramesClearAll_ExecuteAction(object sender, EventArgs e) { CurrentFernView.Presentation.ClearAll(); }
        private void FramesClearAll_UpdateAction(object sender, EventArgs e) { FramesClearAll.Enabled = CurrentFernView != null && CurrentFernView.Presentation.Count > 0; }

        private void ResetScratchpadText_ExecuteAction(object sender, EventArgs e) { App.Gui.SetScratchpadText(DefaultScratchpadText); }

        private void ClearNodeImage_ExecuteAction(object sender, EventArgs e) { App.SetImageKey(CurrentAbstraction, string.Empty, true); }

        private void SetImageToThumbnail_ExecuteAction(object sender, EventArgs e) { CurrentFernView.SetImageWidth(CurrentAbstraction, FernBox.ThumbnailWidth); }

        private void SetImageToThumbnail_UpdateAction(object sender, EventArgs e)
        {
            SetImageToThumbnail.Enabled = CanResizeImage;
            SetImageToThumbnail.Checked = CanResizeImage && CurrentShape.ImageWidth == FernBox.ThumbnailWidth;
        }

        private void SetImageToBoxWidth_UpdateAction(object sender, EventArgs e)
        {
            SetImageToBoxWidth.Enabled = CanResizeImage;
            SetImageToBoxWidth.Checked = CanResizeImage && CurrentShape.ImageWidth == CurrentShape.MaxImageWidth;
        }

        private bool CanResizeImage
        {
            get { return CanEditContent && CurrentShape != null && CurrentAbstraction.ImageKey != string.Empty && CurrentShape.FernFlavor.CanToggleImageSize; }
        }

        private void AppEditThemesAction_UpdateAction(object sender, EventArgs e) { AppEditThemesAction.Enabled = App.Gui != null && !EditionManager.IsReader; }

        /// <summary>Edits the page of notes of the selected box.</summary>
        private void AppEditPageEditor_ExecuteAction(object sender, EventArgs e) { App.Gui.ShowNoteEditor(); }
        private void AppEditPageEditor_UpdateAction(object sender, EventArgs e) { AppEditPageEditorAction.Enabled = CanEditContent && CurrentAbstraction != null; }

        private void ToggleContextHull_ExecuteAction(object sender, EventArgs e)
        {
            CurrentFernView.EvaluationMode.ShowContextHull = !CurrentFernView.EvaluationMode.ShowContextHull;
            WorkspaceView.Refresh();
        }

        private void SetMapOverviewOn_ExecuteAction(object sender, EventArgs e) { CurrentFernView.MapOverview = DisplayOption.On; }
        private void SetMapOverviewOn_UpdateAction(object sender, EventArgs e) { UpdateMapOverview(SetMapOverviewOn, DisplayOption.On); }
        private void SetMapOverviewOff_ExecuteAction(object sender, EventArgs e) { CurrentFernView.MapOverview = DisplayOption.Off; }
        private void SetMapOverviewAuto_ExecuteAction(object sender, EventArgs e) { CurrentFernView.MapOverview = DisplayOption.Auto; }

        private void ChangeTypeToLast_UpdateAction(object sender, EventArgs e)
        {
            ChangeTypeToLast.Enabled = CanChangeTypeWithValidSelection() && GetAlternateLastType(CurrentAbstraction) != null;
        }

        private void ChangeTypeTo_ExecuteAction(object sender, EventArgs e) { ChangeNodeTypeTo(CurrentAbstraction, ToMorphOptions(sender)); }
        private void ChangeBoxToTooltip_ExecuteAction(object sender, EventArgs e) { UIActionList.Run(ChangeBoxTo, sender); }

        private void AutoTrim_UpdateAction(object sender, EventArgs e)
        {
            AutoTrim.Enabled = CanEditStructure;
            AutoTrim.Checked = CurrentFernView != null && CurrentFernView.AutoTrim;
        }

        private void IncreaseFontSize_UpdateAction(object sender, EventArgs e) { IncreaseFontSize.Enabled = CanEditContent && CurrentAbstraction != null; }
        private void DecreaseFontSize_UpdateAction(object sender, EventArgs e) { DecreaseFontSize.Enabled = CanEditContent && CurrentAbstraction != null; }

        private void Find_ExecuteAction(object sender, EventArgs e) { App.Gui.ShowFind(); }
        private void Find_UpdateAction(object sender, EventArgs e) { Find.Enabled = ViewNotNull && !App.IsWorkspaceEmpty; }

        /// <summary>Widens the spacing between the branches of the selected map by a step.</summary>
        private void BranchSpacingPlus_ExecuteAction(object sender, EventArgs e)
        {
            int[] separations = CurrentFernView.LayoutManager.GetSeparations(CurrentAbstraction.MyRoot);
            CurrentFernView.SetSeparation(CurrentAbstraction, MapSeparation.Branch, separations[1] + MapSettings.NodeSpacing.Value);
        }

        private void LockHeading_UpdateAction(object sender, EventArgs e)
        {
            LockHeading.Enabled = CanEditContent && CurrentShape != null && CurrentAbstraction.HasHeading;
            LockHeading.Checked = LockHeading.Enabled && CurrentShape.HeadingLocked;
        }

        private void HideChildren_ExecuteAction(object sender, EventArgs e) { CurrentFernView.ShowHideChildren(CurrentOrDynamicSelection, false); }

        private void HideChildren_UpdateAction(object sender, EventArgs e)
        {
            HideChildren.Enabled = CanUseFlexibleHiding && CurrentShape != null && CurrentOrDynamicSelection.VisibleChildren && CurrentOrDynamicSelection.ChildCount > 0;
            HideChildren.Visible = HideChildren.Enabled;
        }

        private void FoldChildren_UpdateAction(object sender, EventArgs e) { FoldChildren.Enabled = CanUseFlexibleHiding && CurrentShape != null && CurrentOrDynamicSelection.ChildCount > 0; }
        private void ShowNextLevel_ExecuteAction(object sender, EventArgs e) { CurrentFernView.UnFoldChildren(CurrentOrDynamicSelection, 1); }
        private void ShowNextTwoLevel_ExecuteAction(object sender, EventArgs e) { CurrentFernView.UnFoldChildren(CurrentOrDynamicSelection, 2); }
        private void ShowNextTwoLevel_UpdateAction(object sender, EventArgs e) { ShowNextTwoLevel.Enabled = CanUseFlexibleHiding && ShowNextNLevels(2); }

        /// <summary>Shows every box of the selected map.</summary>
        private void ShowAll_ExecuteAction(object sender, EventArgs e)
        {
            CurrentFernView.UnFoldChildren(CurrentFernView.GetControllerNode(CurrentAbstraction.MyRoot), int.MaxValue);
        }

        private void ShowAll_UpdateAction(object sender, EventArgs e)
        {
            ShowAll.Enabled = CanUseFlexibleHiding && CurrentShape != null
                && CurrentFernView.HasHiddenLevels(CurrentFernView.GetControllerNode(CurrentAbstraction.MyRoot), int.MaxValue);
        }

        private void Minimize_ExecuteAction(object sender, EventArgs e) { CurrentFernView.Minimize(CurrentAbstraction); }
        private void Minimize_UpdateAction(object sender, EventArgs e) { Minimize.Enabled = CanUseFlexibleHiding && CurrentAbstraction != null && CurrentAbstraction.ChildCount > 0; }

        private void ExportAsBundle_ExecuteAction(object sender, EventArgs e) { App.Gui.ShowWebBundleExportWizard(); }
        private void ExportAsBundle_UpdateAction(object sender, EventArgs e) { ExportAsBundle.Enabled = CurrentFernView != null && !App.IsWorkspaceEmpty; }

        #endregion
    }
}
