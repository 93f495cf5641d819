using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

using DesignByContract;

namespace Ixrorio.Actions
{
    #region ActionManager

    public partial class ActionManager : Component
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionManager));
            this.DeleteSelection = new Ixrorio.Actions.Action(this.components);
            this.Detach = new Ixrorio.Actions.Action(this.components);
            this.UIActionList = new Ixrorio.Actions.ActionList(this.components);
            this.Cut = new Ixrorio.Actions.Action(this.components);
            this.CopySelection = new Ixrorio.Actions.Action(this.components);
            this.CopyBoxAsImage = new Ixrorio.Actions.Action(this.components);
            this.CopyBoxAsBitmap = new Ixrorio.Actions.Action(this.components);
            this.Copy = new Ixrorio.Actions.Action(this.components);
            this.CutSelection = new Ixrorio.Actions.Action(this.components);
            this.CopyAsImage = new Ixrorio.Actions.Action(this.components);
            this.CopyBranchAsBitmap = new Ixrorio.Actions.Action(this.components);
            this.Paste = new Ixrorio.Actions.Action(this.components);
            this.PasteBelow = new Ixrorio.Actions.Action(this.components);
            this.Delete = new Ixrorio.Actions.Action(this.components);
            this.CreateNote = new Ixrorio.Actions.Action(this.components);
            this.ReorderLeft = new Ixrorio.Actions.Action(this.components);
            this.ReorderRight = new Ixrorio.Actions.Action(this.components);
            this.ReorderInto = new Ixrorio.Actions.Action(this.components);
            this.ReorderUp = new Ixrorio.Actions.Action(this.components);
            this.Edit = new Ixrorio.Actions.Action(this.components);
            this.EditExit = new Ixrorio.Actions.Action(this.components);
            this.ClearNodeText = new Ixrorio.Actions.Action(this.components);
            this.Undo = new Ixrorio.Actions.Action(this.components);
            this.Redo = new Ixrorio.Actions.Action(this.components);
            this.MoveLeft = new Ixrorio.Actions.Action(this.components);
            this.MoveRight = new Ixrorio.Actions.Action(this.components);
            this.MoveUp = new Ixrorio.Actions.Action(this.components);
            this.MoveDown = new Ixrorio.Actions.Action(this.components);
            this.PanLeft = new Ixrorio.Actions.Action(this.components);
            this.PanRight = new Ixrorio.Actions.Action(this.components);
            this.PanUp = new Ixrorio.Actions.Action(this.components);
            this.PanDown = new Ixrorio.Actions.Action(this.components);
            this.ConvertToNextPossible = new Ixrorio.Actions.Action(this.components);
            this.EvaluateAsAccept = new Ixrorio.Actions.EvaluateAction(this.components);
            this.EvaluateAsReject = new Ixrorio.Actions.EvaluateAction(this.components);
            this.EvaluateAsTakeNoStand = new Ixrorio.Actions.EvaluateAction(this.components);
            this.Unevaluate = new Ixrorio.Actions.Action(this.components);
            this.ClearAllEvaluationsOnMap = new Ixrorio.Actions.Action(this.components);
            this.ClearAllEvaluationsOnWorkspace = new Ixrorio.Actions.Action(this.components);
            this.LayoutNormal = new Ixrorio.Actions.Action(this.components);
            this.LayoutContext = new Ixrorio.Actions.Action(this.components);
            this.LayoutPath = new Ixrorio.Actions.Action(this.components);
            this.LayoutShowAncestors = new Ixrorio.Actions.Action(this.components);
            this.LayoutShowDescendants = new Ixrorio.Actions.Action(this.components);
            this.LayoutCompact = new Ixrorio.Actions.Action(this.components);
            this.LayoutShowChildren = new Ixrorio.Actions.Action(this.components);
            this.LayoutShowParent = new Ixrorio.Actions.Action(this.components);
            this.Print = new Ixrorio.Actions.Action(this.components);
            this.PrintPagePreviewToggle = new Ixrorio.Actions.Action(this.components);
            this.PrintPortrait = new Ixrorio.Actions.Action(this.components);
            this.PrintLandscape = new Ixrorio.Actions.Action(this.components);
            this.PrintPageSetup = new Ixrorio.Actions.Action(this.components);
            this.PrintRangeWorkspace = new Ixrorio.Actions.Action(this.components);
            this.PrintRangeMap = new Ixrorio.Actions.Action(this.components);
            this.PrintSetZoom = new Ixrorio.Actions.Action(this.components);
            this.PrintMultiPageGuides = new Ixrorio.Actions.Action(this.components);
            this.ZoomToFitPage = new Ixrorio.Actions.Action(this.components);
            this.ZoomToFitMap = new Ixrorio.Actions.Action(this.components);
            this.ZoomToFitWorkspace = new Ixrorio.Actions.Action(this.components);
            this.ZoomStepIn = new Ixrorio.Actions.Action(this.components);
            this.ZoomStepOut = new Ixrorio.Actions.Action(this.components);
            this.NewDocument = new Ixrorio.Actions.Action(this.components);
            this.Open = new Ixrorio.Actions.Action(this.components);
            this.OpenInNewWindow = new Ixrorio.Actions.Action(this.components);
            this.Save = new Ixrorio.Actions.Action(this.components);
            this.SaveAs = new Ixrorio.Actions.Action(this.components);
            this.Close = new Ixrorio.Actions.Action(this.components);
            this.Exit = new Ixrorio.Actions.Action(this.components);
            this.PanLeftWithSelection = new Ixrorio.Actions.Action(this.components);
            this.PanRightWithSelection = new Ixrorio.Actions.Action(this.components);
            this.PanUpWithSelection = new Ixrorio.Actions.Action(this.components);
            this.PanDownWithSelection = new Ixrorio.Actions.Action(this.components);
            this.ExportAsImage = new Ixrorio.Actions.Action(this.components);
            this.ExportAsTextOutline = new Ixrorio.Actions.Action(this.components);
            this.ExtendDown = new Ixrorio.Actions.Action(this.components);
            this.ExtendRight = new Ixrorio.Actions.Action(this.components);
            this.ExtendRightAsOuter_Keyboard = new Ixrorio.Actions.Action(this.components);
            this.DeleteAll = new Ixrorio.Actions.Action(this.components);
            this.DisplayTemplatePanelToggle = new Ixrorio.Actions.Action(this.components);
            this.DisplayPanelRightToggle = new Ixrorio.Actions.Action(this.components);
            this.TreeTraversal = new Ixrorio.Actions.Action(this.components);
            this.AddView = new Ixrorio.Actions.Action(this.components);
            this.ReloadTemplates = new Ixrorio.Actions.Action(this.components);
            this.ShowMapReferences = new Ixrorio.Actions.Action(this.components);
            this.NavigateUp = new Ixrorio.Actions.Action(this.components);
            this.NavigateDown = new Ixrorio.Actions.Action(this.components);
            this.NavigateIn = new Ixrorio.Actions.Action(this.components);
            this.NavigateOut = new Ixrorio.Actions.Action(this.components);
            this.ResetUserPreferences = new Ixrorio.Actions.Action(this.components);
            this.ShowSupportPage = new Ixrorio.Actions.Action(this.components);
            this.ShowTrainingPage = new Ixrorio.Actions.Action(this.components);
            this.ShowPurchasePage = new Ixrorio.Actions.Action(this.components);
            this.ShowActivationPage = new Ixrorio.Actions.Action(this.components);
            this.ShowFeedbackPage = new Ixrorio.Actions.Action(this.components);
            this.ShowWebsiteHome = new Ixrorio.Actions.Action(this.components);
            this.SetTint = new Ixrorio.Actions.Action(this.components);
            this.LastTintSet = new Ixrorio.Actions.Action(this.components);
            this.ChooseBackgroundImage = new Ixrorio.Actions.Action(this.components);
            this.ClearBackgroundImage = new Ixrorio.Actions.Action(this.components);
            this.SetBackgroundImage = new Ixrorio.Actions.Action(this.components);
            this.SetBackgroundImageVisibility = new Ixrorio.Actions.Action(this.components);
            this.ShowForumPage = new Ixrorio.Actions.Action(this.components);
            this.TextOutlineCopyAll = new Ixrorio.Actions.Action(this.components);
            this.FullScreenToggle = new Ixrorio.Actions.Action(this.components);
            this.AutoEvaluateMap = new Ixrorio.Actions.Action(this.components);
            this.FrameGrab = new Ixrorio.Actions.Action(this.components);
            this.FrameNext = new Ixrorio.Actions.Action(this.components);
            this.FramesClearAll = new Ixrorio.Actions.Action(this.components);
            this.CopyAsHtml = new Ixrorio.Actions.Action(this.components);
            this.NextMap = new Ixrorio.Actions.Action(this.components);
            this.SetVisibility = new Ixrorio.Actions.Action(this.components);
            this.ResetScratchpadText = new Ixrorio.Actions.Action(this.components);
            this.ClearScratchpadText = new Ixrorio.Actions.Action(this.components);
            this.ClearNodeImage = new Ixrorio.Actions.Action(this.components);
            this.TrimCurrentMap = new Ixrorio.Actions.Action(this.components);
            this.ToggleEnforceLevels = new Ixrorio.Actions.Action(this.components);
            this.SetImageToThumbnail = new Ixrorio.Actions.Action(this.components);
            this.SetImageToBoxWidth = new Ixrorio.Actions.Action(this.components);
            this.AddNote = new Ixrorio.Actions.Action(this.components);
            this.AppEditThemesAction = new Ixrorio.Actions.Action(this.components);
            this.ToggleContextHull = new Ixrorio.Actions.Action(this.components);
            this.InsertImage = new Ixrorio.Actions.Action(this.components);
            this.SetMapOverviewOn = new Ixrorio.Actions.Action(this.components);
            this.SetMapOverviewOff = new Ixrorio.Actions.Action(this.components);
            this.SetMapOverviewAuto = new Ixrorio.Actions.Action(this.components);
            this.ChangeTypeToLast = new Ixrorio.Actions.Action(this.components);
            this.ChangeTypeTo = new Ixrorio.Actions.Action(this.components);
            this.ShowHyperlinkEditor = new Ixrorio.Actions.Action(this.components);
            this.RemoveHyperlink = new Ixrorio.Actions.Action(this.components);
            this.ChangeBoxTo = new Ixrorio.Actions.Action(this.components);
            this.ChangeBoxToTooltip = new Ixrorio.Actions.Action(this.components);
            this.CopyWorkspaceAsImage = new Ixrorio.Actions.Action(this.components);
            this.CopyWorkspaceAsBitmap = new Ixrorio.Actions.Action(this.components);
            this.CopyBranchAsImage = new Ixrorio.Actions.Action(this.components);
            this.CopyMapAsImage = new Ixrorio.Actions.Action(this.components);
            this.CopyMapAsBitmap = new Ixrorio.Actions.Action(this.components);
            this.AutoTrim = new Ixrorio.Actions.Action(this.components);
            this.IncreaseFontSize = new Ixrorio.Actions.Action(this.components);
            this.DecreaseFontSize = new Ixrorio.Actions.Action(this.components);
            this.Find = new Ixrorio.Actions.Action(this.components);
            this.ShowHideLockedHeadings = new Ixrorio.Actions.Action(this.components);
            this.BranchSpacingPlus = new Ixrorio.Actions.Action(this.components);
            this.ToolbarLocation = new Ixrorio.Actions.Action(this.components);
            this.LockHeading = new Ixrorio.Actions.Action(this.components);
            this.ToggleWorkspaceLock = new Ixrorio.Actions.Action(this.components);
            this.AppEditPageEditorAction = new Ixrorio.Actions.Action(this.components);
            this.FindNext = new Ixrorio.Actions.Action(this.components);
            this.CheckForLatestVersion = new Ixrorio.Actions.Action(this.components);
            this.ShowChildren = new Ixrorio.Actions.Action(this.components);
            this.HideChildren = new Ixrorio.Actions.Action(this.components);
            this.FoldChildren = new Ixrorio.Actions.Action(this.components);
            this.ShowNextLevel = new Ixrorio.Actions.Action(this.components);
            this.ShowNextTwoLevel = new Ixrorio.Actions.Action(this.components);
            this.ShowNextThreeLevel = new Ixrorio.Actions.Action(this.components);
            this.ShowAll = new Ixrorio.Actions.Action(this.components);
            this.Minimize = new Ixrorio.Actions.Action(this.components);
            this.ShowIntroWizard = new Ixrorio.Actions.Action(this.components);
            this.ExportAsBundle = new Ixrorio.Actions.Action(this.components);
            this.CheckSpelling = new Ixrorio.Actions.Action(this.components);
            this.ShowHelp = new Ixrorio.Actions.Action(this.components);
            this.ShowAboutBox = new Ixrorio.Actions.Action(this.components);
            // 
            // DeleteSelection
            // 
            this.DeleteSelection.ActionName = "DeleteSelection";
            this.DeleteSelection.ButtonHighlighting = true;
            this.DeleteSelection.Checked = false;
            this.DeleteSelection.DisableShortcutInEditMode = false;
            this.DeleteSelection.EditTransition = EditTransition.TakeNoAction;
            this.DeleteSelection.Enabled = true;
            this.DeleteSelection.Image = null;
            this.DeleteSelection.ShortcutKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete; // "DeleteSelection"
            this.DeleteSelection.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.DeleteSelection.SliderValue = 0;
            this.DeleteSelection.SuperTooltipInfo = null;
            this.DeleteSelection.Tag = null;
            resources.ApplyResources(this.DeleteSelection, "DeleteSelection");
            this.DeleteSelection.Visible = true;
            this.DeleteSelection.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.Delete(false);
            };
            this.DeleteSelection.UpdateAction += delegate(object a, System.EventArgs b) {
                this.DeleteSelection.Enabled = CanEditStructure &&
                    CanEditContent &&
                    this.App.CanDelete(false);
            };
            // 
            // Detach
            // 
            this.Detach.ActionName = "Detach";
            this.Detach.ButtonHighlighting = true;
            this.Detach.Checked = false;
            this.Detach.DisableShortcutInEditMode = false;
            this.Detach.EditTransition = EditTransition.SaveTextReEdit;
            this.Detach.Enabled = true;
            this.Detach.Image = null;
            this.Detach.ShortcutKey = System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift; // "Detach"
            this.Detach.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Detach.SliderValue = 0;
            this.Detach.SuperTooltipInfo = null;
            this.Detach.Tag = null;
            resources.ApplyResources(this.Detach, "Detach");
            this.Detach.Visible = true;
            this.Detach.ExecuteAction += delegate(object a, System.EventArgs b) {
                DBC.Require(this.App.CanDetachCurrentSelection());
                this.App.DetachCurrentSelection();
            };
            this.Detach.UpdateAction += Detach_UpdateAction;
            // 
            // UIActionList
            // 
            this.UIActionList.Actions.AddRange(new Ixrorio.Actions.Action[] {
            this.Cut,
            this.CopySelection,
            this.CopyBoxAsImage,
            this.CopyBoxAsBitmap,
            this.Copy,
            this.CutSelection,
            this.CopyAsImage,
            this.CopyBranchAsBitmap,
            this.Paste,
            this.PasteBelow,
            this.DeleteSelection,
            this.Delete,
            this.Detach,
            this.CreateNote,
            this.ReorderLeft,
            this.ReorderRight,
            this.ReorderInto,
            this.ReorderUp,
            this.Edit,
            this.EditExit,
            this.ClearNodeText,
            this.Undo,
            this.Redo,
            this.MoveLeft,
            this.MoveRight,
            this.MoveUp,
            this.MoveDown,
            this.PanLeft,
            this.PanRight,
            this.PanUp,
            this.PanDown,
            this.ConvertToNextPossible,
            this.EvaluateAsAccept,
            this.EvaluateAsReject,
            this.EvaluateAsTakeNoStand,
            this.Unevaluate,
            this.ClearAllEvaluationsOnMap,
            this.ClearAllEvaluationsOnWorkspace,
            this.LayoutNormal,
            this.LayoutContext,
            this.LayoutPath,
            this.LayoutShowAncestors,
            this.LayoutShowDescendants,
            this.LayoutCompact,
            this.LayoutShowChildren,
            this.LayoutShowParent,
            this.Print,
            this.PrintPagePreviewToggle,
            this.PrintPortrait,
            this.PrintLandscape,
            this.PrintPageSetup,
            this.PrintRangeWorkspace,
            this.PrintRangeMap,
            this.PrintSetZoom,
            this.PrintMultiPageGuides,
            this.ZoomToFitPage,
            this.ZoomToFitMap,
            this.ZoomToFitWorkspace,
            this.ZoomStepIn,
            this.ZoomStepOut,
            this.NewDocument,
            this.Open,
            this.OpenInNewWindow,
            this.Save,
            this.SaveAs,
            this.Close,
            this.Exit,
            this.PanLeftWithSelection,
            this.PanRightWithSelection,
            this.PanUpWithSelection,
            this.PanDownWithSelection,
            this.ExportAsImage,
            this.ExportAsTextOutline,
            this.ExtendDown,
            this.ExtendRight,
            this.ExtendRightAsOuter_Keyboard,
            this.DeleteAll,
            this.DisplayTemplatePanelToggle,
            this.DisplayPanelRightToggle,
            this.TreeTraversal,
            this.AddView,
            this.ReloadTemplates,
            this.ShowMapReferences,
            this.NavigateUp,
            this.NavigateDown,
            this.NavigateIn,
            this.NavigateOut,
            this.ResetUserPreferences,
            this.ShowSupportPage,
            this.ShowTrainingPage,
            this.ShowPurchasePage,
            this.ShowActivationPage,
            this.ShowFeedbackPage,
            this.ShowWebsiteHome,
            this.SetTint,
            this.LastTintSet,
            this.ChooseBackgroundImage,
            this.ClearBackgroundImage,
            this.SetBackgroundImage,
            this.SetBackgroundImageVisibility,
            this.ShowForumPage,
            this.TextOutlineCopyAll,
            this.FullScreenToggle,
            this.AutoEvaluateMap,
            this.FrameGrab,
            this.FrameNext,
            this.FramesClearAll,
            this.CopyAsHtml,
            this.NextMap,
            this.SetVisibility,
            this.ResetScratchpadText,
            this.ClearScratchpadText,
            this.ClearNodeImage,
            this.TrimCurrentMap,
            this.ToggleEnforceLevels,
            this.SetImageToThumbnail,
            this.SetImageToBoxWidth,
            this.AddNote,
            this.AppEditThemesAction,
            this.ToggleContextHull,
            this.InsertImage,
            this.SetMapOverviewOn,
            this.SetMapOverviewOff,
            this.SetMapOverviewAuto,
            this.ChangeTypeToLast,
            this.ChangeTypeTo,
            this.ShowHyperlinkEditor,
            this.RemoveHyperlink,
            this.ChangeBoxTo,
            this.ChangeBoxToTooltip,
            this.CopyWorkspaceAsImage,
            this.CopyWorkspaceAsBitmap,
            this.CopyBranchAsImage,
            this.CopyMapAsImage,
            this.CopyMapAsBitmap,
            this.AutoTrim,
            this.IncreaseFontSize,
            this.DecreaseFontSize,
            this.Find,
            this.ShowHideLockedHeadings,
            this.BranchSpacingPlus,
            this.ToolbarLocation,
            this.LockHeading,
            this.ToggleWorkspaceLock,
            this.AppEditPageEditorAction,
            this.FindNext,
            this.CheckForLatestVersion,
            this.ShowChildren,
            this.HideChildren,
            this.FoldChildren,
            this.ShowNextLevel,
            this.ShowNextTwoLevel,
            this.ShowNextThreeLevel,
            this.ShowAll,
            this.Minimize,
            this.ShowIntroWizard,
            this.ExportAsBundle,
            this.CheckSpelling,
            this.ShowHelp,
            this.ShowAboutBox});
            this.UIActionList.ImageList = null;
            this.UIActionList.ShowTextOnToolBar = false;
            this.UIActionList.Tag = null;
            // 
            // Cut
            // 
            this.Cut.ActionName = "Cut";
            this.Cut.ButtonHighlighting = true;
            this.Cut.Checked = false;
            this.Cut.DisableShortcutInEditMode = false;
            this.Cut.EditTransition = EditTransition.TakeNoAction;
            this.Cut.Enabled = true;
            this.Cut.Image = global::Ixrorio.AppAndViews.Resources.cut;
            this.Cut.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X; // "Cut"
            this.Cut.ShortcutKeyAlt = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete; // "Cut"
            this.Cut.SliderValue = 0;
            this.Cut.SuperTooltipInfo = null;
            this.Cut.Tag = null;
            resources.ApplyResources(this.Cut, "Cut");
            this.Cut.Visible = true;
            this.Cut.ExecuteAction += Cut_ExecuteAction;
            this.Cut.UpdateAction += delegate(object a, System.EventArgs b) {
                this.Cut.Enabled = (CanEditStructure || CanEditContent) &&
                    ViewNotNull && this.App.CanCut(true);
            };
            // 
            // CopySelection
            // 
            this.CopySelection.ActionName = "Copy Selection";
            this.CopySelection.ButtonHighlighting = true;
            this.CopySelection.Checked = false;
            this.CopySelection.DisableShortcutInEditMode = false;
            this.CopySelection.EditTransition = EditTransition.TakeNoAction;
            this.CopySelection.Enabled = true;
            this.CopySelection.Image = global::Ixrorio.AppAndViews.Resources.copy;
            this.CopySelection.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.C; // "CopySelection"
            this.CopySelection.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopySelection.SliderValue = 0;
            this.CopySelection.SuperTooltipInfo = null;
            this.CopySelection.Tag = null;
            resources.ApplyResources(this.CopySelection, "CopySelection");
            this.CopySelection.Visible = true;
            this.CopySelection.ExecuteAction += CopySelection_ExecuteAction;
            this.CopySelection.UpdateAction += CopySelection_UpdateAction;
            // 
            // CopyBoxAsImage
            // 
            this.CopyBoxAsImage.ActionName = "CopyBoxAsImage";
            this.CopyBoxAsImage.ButtonHighlighting = true;
            this.CopyBoxAsImage.Checked = false;
            this.CopyBoxAsImage.DisableShortcutInEditMode = false;
            this.CopyBoxAsImage.EditTransition = EditTransition.TakeNoAction;
            this.CopyBoxAsImage.Enabled = true;
            this.CopyBoxAsImage.Image = null;
            this.CopyBoxAsImage.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyBoxAsImage"
            this.CopyBoxAsImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyBoxAsImage.SliderValue = 0;
            this.CopyBoxAsImage.SuperTooltipInfo = null;
            this.CopyBoxAsImage.Tag = null;
            resources.ApplyResources(this.CopyBoxAsImage, "CopyBoxAsImage");
            this.CopyBoxAsImage.Visible = true;
            this.CopyBoxAsImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsImage(Specificity.Box);
            };
            this.CopyBoxAsImage.UpdateAction += delegate(object a, System.EventArgs b) {
                CopyBoxAsImage.Enabled = ViewNotNull && WorkspaceView.CanCopyOrDelete(false);
            };
            // 
            // CopyBoxAsBitmap
            // 
            this.CopyBoxAsBitmap.ActionName = "CopyBoxAsBitmap";
            this.CopyBoxAsBitmap.ButtonHighlighting = true;
            this.CopyBoxAsBitmap.Checked = false;
            this.CopyBoxAsBitmap.DisableShortcutInEditMode = false;
            this.CopyBoxAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
            this.CopyBoxAsBitmap.Enabled = true;
            this.CopyBoxAsBitmap.Image = null;
            this.CopyBoxAsBitmap.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyBoxAsBitmap"
            this.CopyBoxAsBitmap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyBoxAsBitmap.SliderValue = 0;
            this.CopyBoxAsBitmap.SuperTooltipInfo = null;
            this.CopyBoxAsBitmap.Tag = null;
            resources.ApplyResources(this.CopyBoxAsBitmap, "CopyBoxAsBitmap");
            this.CopyBoxAsBitmap.Visible = true;
            this.CopyBoxAsBitmap.ExecuteAction += CopyBoxAsBitmap_ExecuteAction;
            this.CopyBoxAsBitmap.UpdateAction += delegate(object a, System.EventArgs b) {
                CopyBoxAsBitmap.Enabled = ViewNotNull && WorkspaceView.CanCopyOrDelete(false);
            };
            // 
            // Copy
            // 
            this.Copy.ActionName = "Copy";
            this.Copy.ButtonHighlighting = true;
            this.Copy.Checked = false;
            this.Copy.DisableShortcutInEditMode = false;
            this.Copy.EditTransition = EditTransition.TakeNoAction;
            this.Copy.Enabled = true;
            this.Copy.Image = global::Ixrorio.AppAndViews.Resources.copy;
            this.Copy.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C; // "Copy"
            this.Copy.ShortcutKeyAlt = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert; // "Copy"
            this.Copy.SliderValue = 0;
            this.Copy.SuperTooltipInfo = null;
            this.Copy.Tag = null;
            resources.ApplyResources(this.Copy, "Copy");
            this.Copy.Visible = true;
            this.Copy.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.Copy(true, true);
            };
            this.Copy.UpdateAction += Copy_UpdateAction;
            // 
            // CutSelection
            // 
            this.CutSelection.ActionName = "Cut Selection";
            this.CutSelection.ButtonHighlighting = true;
            this.CutSelection.Checked = false;
            this.CutSelection.DisableShortcutInEditMode = false;
            this.CutSelection.EditTransition = EditTransition.TakeNoAction;
            this.CutSelection.Enabled = true;
            this.CutSelection.Image = global::Ixrorio.AppAndViews.Resources.cut;
            this.CutSelection.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.X; // "CutSelection"
            this.CutSelection.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CutSelection.SliderValue = 0;
            this.CutSelection.SuperTooltipInfo = null;
            this.CutSelection.Tag = null;
            resources.ApplyResources(this.CutSelection, "CutSelection");
            this.CutSelection.Visible = true;
            this.CutSelection.ExecuteAction += CutSelection_ExecuteAction;
            this.CutSelection.UpdateAction += CutSelection_UpdateAction;
            // 
            // CopyAsImage
            // 
            this.CopyAsImage.ActionName = "CopyAsImage";
            this.CopyAsImage.ButtonHighlighting = true;
            this.CopyAsImage.Checked = false;
            this.CopyAsImage.DisableShortcutInEditMode = false;
            this.CopyAsImage.EditTransition = EditTransition.TakeNoAction;
            this.CopyAsImage.Enabled = true;
            this.CopyAsImage.Image = null;
            this.CopyAsImage.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyAsImage"
            this.CopyAsImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyAsImage.SliderValue = 0;
            this.CopyAsImage.SuperTooltipInfo = null;
            this.CopyAsImage.Tag = null;
            resources.ApplyResources(this.CopyAsImage, "CopyAsImage");
            this.CopyAsImage.Visible = true;
            this.CopyAsImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsImage(
                    CurrentAbstraction == null ? Specificity.Workspace : Specificity.Node);
            };
            this.CopyAsImage.UpdateAction += delegate(object a, System.EventArgs b) {
                CopyAsImage.Enabled = ViewNotNull && !App.IsWorkspaceEmpty;
            };
            // 
            // CopyBranchAsBitmap
            // 
            this.CopyBranchAsBitmap.ActionName = "CopyBranchAsBitmap";
            this.CopyBranchAsBitmap.ButtonHighlighting = true;
            this.CopyBranchAsBitmap.Checked = false;
            this.CopyBranchAsBitmap.DisableShortcutInEditMode = false;
            this.CopyBranchAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
            this.CopyBranchAsBitmap.Enabled = true;
            this.CopyBranchAsBitmap.Image = null;
            this.CopyBranchAsBitmap.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyBranchAsBitmap"
            this.CopyBranchAsBitmap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyBranchAsBitmap.SliderValue = 0;
            this.CopyBranchAsBitmap.SuperTooltipInfo = null;
            this.CopyBranchAsBitmap.Tag = null;
            resources.ApplyResources(this.CopyBranchAsBitmap, "CopyBranchAsBitmap");
            this.CopyBranchAsBitmap.Visible = true;
            this.CopyBranchAsBitmap.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsBitmap(Specificity.Node, false);
            };
            this.CopyBranchAsBitmap.UpdateAction += delegate(object a, System.EventArgs b) {
                CopyBranchAsBitmap.Enabled = ViewNotNull && WorkspaceView.CanCopyOrDelete(false);
            };
            // 
            // Paste
            // 
            this.Paste.ActionName = "Paste";
            this.Paste.ButtonHighlighting = true;
            this.Paste.Checked = false;
            this.Paste.DisableShortcutInEditMode = false;
            this.Paste.EditTransition = EditTransition.TakeNoAction;
            this.Paste.Enabled = true;
            this.Paste.Image = global::Ixrorio.AppAndViews.Resources.paste;
            this.Paste.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V; // "Paste"
            this.Paste.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Paste.SliderValue = 0;
            this.Paste.SuperTooltipInfo = null;
            this.Paste.Tag = null;
            resources.ApplyResources(this.Paste, "Paste");
            this.Paste.Visible = true;
            this.Paste.ExecuteAction += Paste_ExecuteAction;
            this.Paste.UpdateAction += delegate(object a, System.EventArgs b) {
                this.Paste.Enabled = (CanEditStructure || CanEditContent) && ApplicationClipboardNotEmpty &&
                    this.App.CanPaste;
            };
            // 
            // PasteBelow
            // 
            this.PasteBelow.ActionName = "PasteBelow";
            this.PasteBelow.ButtonHighlighting = true;
            this.PasteBelow.Checked = false;
            this.PasteBelow.DisableShortcutInEditMode = false;
            this.PasteBelow.EditTransition = EditTransition.TakeNoAction;
            this.PasteBelow.Enabled = true;
            this.PasteBelow.Image = null;
            this.PasteBelow.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.V; // "PasteBelow"
            this.PasteBelow.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PasteBelow.SliderValue = 0;
            this.PasteBelow.SuperTooltipInfo = null;
            this.PasteBelow.Tag = null;
            resources.ApplyResources(this.PasteBelow, "PasteBelow");
            this.PasteBelow.Visible = true;
            this.PasteBelow.ExecuteAction += PasteBelow_ExecuteAction;
            this.PasteBelow.UpdateAction += delegate(object a, System.EventArgs b) {
                this.PasteBelow.Enabled = CanEditStructure && InEditMode &&
                    CurrentAbstraction != null && !CurrentAbstraction.MapLocked &&
                    this.App.CanPasteBelow(CurrentAbstraction);
            };
            // 
            // Delete
            // 
            this.Delete.ActionName = "Delete selection ";
            this.Delete.ButtonHighlighting = true;
            this.Delete.Checked = false;
            this.Delete.DisableShortcutInEditMode = true;
            this.Delete.EditTransition = EditTransition.TakeNoAction;
            this.Delete.Enabled = true;
            this.Delete.Image = null;
            this.Delete.ShortcutKey = System.Windows.Forms.Keys.Delete; // "Delete"
            this.Delete.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Delete.SliderValue = 0;
            this.Delete.SuperTooltipInfo = null;
            this.Delete.Tag = null;
            resources.ApplyResources(this.Delete, "Delete");
            this.Delete.Visible = true;
            this.Delete.ExecuteAction += delegate(object a, System.EventArgs b) {
                DBC.Require(this.Delete.Enabled);
                DBC.Require(this.App.CanDelete(true));
                this.App.Delete(true);
            };
            this.Delete.UpdateAction += Delete_UpdateAction;
            // 
            // CreateNote
            // 
            this.CreateNote.ActionName = "CreateNote";
            this.CreateNote.ButtonHighlighting = true;
            this.CreateNote.Checked = false;
            this.CreateNote.DisableShortcutInEditMode = false;
            this.CreateNote.EditTransition = EditTransition.SaveTextReEdit;
            this.CreateNote.Enabled = true;
            this.CreateNote.Image = null;
            this.CreateNote.ShortcutKey = System.Windows.Forms.Keys.None; // "CreateNote"
            this.CreateNote.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CreateNote.SliderValue = 0;
            this.CreateNote.SuperTooltipInfo = null;
            this.CreateNote.Tag = null;
            resources.ApplyResources(this.CreateNote, "CreateNote");
            this.CreateNote.Visible = true;
            this.CreateNote.ExecuteAction += CreateNote_ExecuteAction;
            this.CreateNote.UpdateAction += CreateNote_UpdateAction;
            // 
            // ReorderLeft
            // 
            this.ReorderLeft.ActionName = "ReorderLeft";
            this.ReorderLeft.ButtonHighlighting = true;
            this.ReorderLeft.Checked = false;
            this.ReorderLeft.DisableShortcutInEditMode = true;
            this.ReorderLeft.EditTransition = EditTransition.SaveTextReEdit;
            this.ReorderLeft.Enabled = true;
            this.ReorderLeft.Image = global::Ixrorio.AppAndViews.Resources.moveup;
            this.ReorderLeft.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton;
            this.ReorderLeft.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ReorderLeft.SliderValue = 0;
            this.ReorderLeft.SuperTooltipInfo = null;
            this.ReorderLeft.Tag = null;
            resources.ApplyResources(this.ReorderLeft, "ReorderLeft");
            this.ReorderLeft.Visible = true;
            this.ReorderLeft.ExecuteAction += delegate(object a, System.EventArgs b) {
                DBC.Require(CurrentAbstraction != null);
                this.App.Push(CurrentAbstraction, ReorderDirection.Left);
            };
            this.ReorderLeft.UpdateAction += delegate(object a, System.EventArgs b) {
                this.ReorderLeft.Enabled = CanEditStructure && CurrentAbstraction != null &&
                    !CurrentFernView.Selection.IsHorizontal &&
                    !(CurrentAbstraction.IsOldestSibling);
            };
            // 
            // ReorderRight
            // 
            this.ReorderRight.ActionName = "ReorderRight";
            this.ReorderRight.ButtonHighlighting = true;
            this.ReorderRight.Checked = false;
            this.ReorderRight.DisableShortcutInEditMode = true;
            this.ReorderRight.EditTransition = EditTransition.SaveTextReEdit;
            this.ReorderRight.Enabled = true;
            this.ReorderRight.Image = null;
            this.ReorderRight.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton; // "ReorderRight"
            this.ReorderRight.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ReorderRight.SliderValue = 0;
            this.ReorderRight.SuperTooltipInfo = null;
            this.ReorderRight.Tag = null;
            resources.ApplyResources(this.ReorderRight, "ReorderRight");
            this.ReorderRight.Visible = true;
            this.ReorderRight.ExecuteAction += ReorderRight_ExecuteAction;
            this.ReorderRight.UpdateAction += delegate(object a, System.EventArgs b) {
                this.ReorderRight.Enabled = CanEditStructure && CurrentAbstraction != null &&
                    !CurrentFernView.Selection.IsHorizontal &&
                    !(CurrentAbstraction.IsYoungestSibling);
            };
            // 
            // ReorderInto
            // 
            this.ReorderInto.ActionName = "ReorderInto";
            this.ReorderInto.ButtonHighlighting = true;
            this.ReorderInto.Checked = false;
            this.ReorderInto.DisableShortcutInEditMode = false;
            this.ReorderInto.EditTransition = EditTransition.SaveTextReEdit;
            this.ReorderInto.Enabled = true;
            this.ReorderInto.Image = null;
            this.ReorderInto.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back; // "ReorderDown"
            this.ReorderInto.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ReorderInto.SliderValue = 0;
            this.ReorderInto.SuperTooltipInfo = null;
            this.ReorderInto.Tag = null;
            resources.ApplyResources(this.ReorderInto, "ReorderInto");
            this.ReorderInto.Visible = true;
            this.ReorderInto.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.Push(CurrentAbstraction, ReorderDirection.Down);
            };
            this.ReorderInto.UpdateAction += delegate(object a, System.EventArgs b) {
                this.ReorderInto.Enabled = CanEditStructure && CurrentAbstraction != null &&
                    CurrentFernView.Selection.IsHorizontal &&
                    !(CurrentAbstraction.IsYoungestSibling);
            };
            // 
            // ReorderUp
            // 
            this.ReorderUp.ActionName = "ReorderUp";
            this.ReorderUp.ButtonHighlighting = true;
            this.ReorderUp.Checked = false;
            this.ReorderUp.DisableShortcutInEditMode = true;
            this.ReorderUp.EditTransition = EditTransition.SaveTextReEdit;
            this.ReorderUp.Enabled = true;
            this.ReorderUp.Image = null;
            this.ReorderUp.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton; // "ReorderUp"
            this.ReorderUp.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ReorderUp.SliderValue = 0;
            this.ReorderUp.SuperTooltipInfo = null;
            this.ReorderUp.Tag = null;
            resources.ApplyResources(this.ReorderUp, "ReorderUp");
            this.ReorderUp.Visible = true;
            this.ReorderUp.ExecuteAction += delegate(object a, System.EventArgs b) {
                DBC.Require(CurrentAbstraction != null);
                this.App.Push(CurrentAbstraction, ReorderDirection.Up);
            };
            this.ReorderUp.UpdateAction += ReorderUp_UpdateAction;
            // 
            // Edit
            // 
            this.Edit.ActionName = "Edit";
            this.Edit.ButtonHighlighting = true;
            this.Edit.Checked = false;
            this.Edit.DisableShortcutInEditMode = false;
            this.Edit.EditTransition = EditTransition.TakeNoAction;
            this.Edit.Enabled = false;
            this.Edit.Image = null;
            this.Edit.ShortcutKey = System.Windows.Forms.Keys.F2; // "Edit"
            this.Edit.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Edit.SliderValue = 0;
            this.Edit.SuperTooltipInfo = null;
            this.Edit.Tag = null;
            resources.ApplyResources(this.Edit, "Edit");
            this.Edit.Visible = true;
            this.Edit.ExecuteAction += Edit_ExecuteAction;
            this.Edit.UpdateAction += Edit_UpdateAction;
            // 
            // EditExit
            // 
            this.EditExit.ActionName = "EditExit";
            this.EditExit.ButtonHighlighting = true;
            this.EditExit.Checked = false;
            this.EditExit.DisableShortcutInEditMode = false;
            this.EditExit.EditTransition = EditTransition.SaveTextExitEdit;
            this.EditExit.Enabled = true;
            this.EditExit.Image = null;
            this.EditExit.ShortcutKey = System.Windows.Forms.Keys.Return; // "EditExit"
            this.EditExit.ShortcutKeyAlt = System.Windows.Forms.Keys.Escape;
            this.EditExit.SliderValue = 0;
            this.EditExit.SuperTooltipInfo = null;
            this.EditExit.Tag = null;
            resources.ApplyResources(this.EditExit, "EditExit");
            this.EditExit.Visible = true;
            this.EditExit.ExecuteAction += EditExit_ExecuteAction;
            this.EditExit.UpdateAction += delegate(object a, System.EventArgs b) {
                this.EditExit.Enabled = !InEditMode;
            };
            // 
            // ClearNodeText
            // 
            this.ClearNodeText.ActionName = "Clear node text";
            this.ClearNodeText.ButtonHighlighting = true;
            this.ClearNodeText.Checked = false;
            this.ClearNodeText.DisableShortcutInEditMode = false;
            this.ClearNodeText.EditTransition = EditTransition.TakeNoAction;
            this.ClearNodeText.Enabled = true;
            this.ClearNodeText.Image = null;
            this.ClearNodeText.ShortcutKey = System.Windows.Forms.Keys.Back; // "ClearNodeText"
            this.ClearNodeText.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ClearNodeText.SliderValue = 0;
            this.ClearNodeText.SuperTooltipInfo = null;
            this.ClearNodeText.Tag = null;
            resources.ApplyResources(this.ClearNodeText, "ClearNodeText");
            this.ClearNodeText.Visible = true;
            this.ClearNodeText.ExecuteAction += ClearNodeText_ExecuteAction;
            this.ClearNodeText.UpdateAction += ClearNodeText_UpdateAction;
            // 
            // Undo
            // 
            this.Undo.ActionName = "Undo";
            this.Undo.ButtonHighlighting = true;
            this.Undo.Checked = false;
            this.Undo.DisableShortcutInEditMode = false;
            this.Undo.EditTransition = EditTransition.TakeNoAction;
            this.Undo.Enabled = true;
            this.Undo.Image = null;
            this.Undo.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z; // "Undo"
            this.Undo.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Undo.SliderValue = 0;
            this.Undo.SuperTooltipInfo = null;
            this.Undo.Tag = null;
            resources.ApplyResources(this.Undo, "Undo");
            this.Undo.Visible = true;
            this.Undo.ExecuteAction += Undo_ExecuteAction;
            this.Undo.UpdateAction += Undo_UpdateAction;
            // 
            // Redo
            // 
            this.Redo.ActionName = "Redo";
            this.Redo.ButtonHighlighting = true;
            this.Redo.Checked = false;
            this.Redo.DisableShortcutInEditMode = false;
            this.Redo.EditTransition = EditTransition.TakeNoAction;
            this.Redo.Enabled = true;
            this.Redo.Image = null;
            this.Redo.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y; // "Redo"
            this.Redo.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Redo.SliderValue = 0;
            this.Redo.SuperTooltipInfo = null;
            this.Redo.Tag = null;
            resources.ApplyResources(this.Redo, "Redo");
            this.Redo.Visible = true;
            this.Redo.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.Redo();
            };
            this.Redo.UpdateAction += Redo_UpdateAction;
            // 
            // MoveLeft
            // 
            this.MoveLeft.ActionName = "MoveLeft";
            this.MoveLeft.ButtonHighlighting = true;
            this.MoveLeft.Checked = false;
            this.MoveLeft.DisableShortcutInEditMode = true;
            this.MoveLeft.EditTransition = EditTransition.SaveTextReEdit;
            this.MoveLeft.Enabled = true;
            resources.ApplyResources(this.MoveLeft, "MoveLeft");
            this.MoveLeft.ShortcutKey = System.Windows.Forms.Keys.Left;
            this.MoveLeft.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.MoveLeft.SliderValue = 0;
            this.MoveLeft.SuperTooltipInfo = null;
            this.MoveLeft.Tag = null;
            this.MoveLeft.Visible = true;
            this.MoveLeft.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.MoveSelectionLeft();
            };
            this.MoveLeft.UpdateAction += delegate(object a, System.EventArgs b) {
                this.MoveLeft.Enabled = ViewNotNull && CurrentAbstraction != null;
            };
            // 
            // MoveRight
            // 
            this.MoveRight.ActionName = "MoveRight";
            this.MoveRight.ButtonHighlighting = true;
            this.MoveRight.Checked = false;
            this.MoveRight.DisableShortcutInEditMode = true;
            this.MoveRight.EditTransition = EditTransition.SaveTextReEdit;
            this.MoveRight.Enabled = true;
            this.MoveRight.Image = null;
            this.MoveRight.ShortcutKey = System.Windows.Forms.Keys.Right; // "MoveRight"
            this.MoveRight.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.MoveRight.SliderValue = 0;
            this.MoveRight.SuperTooltipInfo = null;
            this.MoveRight.Tag = null;
            resources.ApplyResources(this.MoveRight, "MoveRight");
            this.MoveRight.Visible = true;
            this.MoveRight.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.MoveSelectionRight();
            };
            this.MoveRight.UpdateAction += delegate(object a, System.EventArgs b) {
                this.MoveRight.Enabled = ViewNotNull && CurrentAbstraction != null;
            };
            // 
            // MoveUp
            // 
            this.MoveUp.ActionName = "MoveUp";
            this.MoveUp.ButtonHighlighting = true;
            this.MoveUp.Checked = false;
            this.MoveUp.DisableShortcutInEditMode = true;
            this.MoveUp.EditTransition = EditTransition.SaveTextReEdit;
            this.MoveUp.Enabled = true;
            this.MoveUp.Image = null;
            this.MoveUp.ShortcutKey = System.Windows.Forms.Keys.Up; // "MoveUp"
            this.MoveUp.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.MoveUp.SliderValue = 0;
            this.MoveUp.SuperTooltipInfo = null;
            this.MoveUp.Tag = null;
            resources.ApplyResources(this.MoveUp, "MoveUp");
            this.MoveUp.Visible = true;
            this.MoveUp.ExecuteAction += MoveUp_ExecuteAction;
            this.MoveUp.UpdateAction += delegate(object a, System.EventArgs b) {
                this.MoveUp.Enabled = ViewNotNull && CurrentAbstraction != null;
            };
            // 
            // MoveDown
            // 
            this.MoveDown.ActionName = "MoveDown";
            this.MoveDown.ButtonHighlighting = true;
            this.MoveDown.Checked = false;
            this.MoveDown.DisableShortcutInEditMode = true;
            this.MoveDown.EditTransition = EditTransition.SaveTextReEdit;
            this.MoveDown.Enabled = true;
            this.MoveDown.Image = null;
            this.MoveDown.ShortcutKey = System.Windows.Forms.Keys.Down; // "MoveDown"
            this.MoveDown.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.MoveDown.SliderValue = 0;
            this.MoveDown.SuperTooltipInfo = null;
            this.MoveDown.Tag = null;
            resources.ApplyResources(this.MoveDown, "MoveDown");
            this.MoveDown.Visible = true;
            this.MoveDown.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.MoveSelectionDown();
            };
            this.MoveDown.UpdateAction += delegate(object a, System.EventArgs b) {
                this.MoveDown.Enabled = ViewNotNull && CurrentAbstraction != null;
            };
            // 
            // PanLeft
            // 
            this.PanLeft.ActionName = "PanLeft";
            this.PanLeft.ButtonHighlighting = true;
            this.PanLeft.Checked = false;
            this.PanLeft.DisableShortcutInEditMode = true;
            this.PanLeft.EditTransition = EditTransition.SaveTextReEdit;
            this.PanLeft.Enabled = true;
            this.PanLeft.Image = null;
            this.PanLeft.ShortcutKey = System.Windows.Forms.Keys.Left; // "PanLeft"
            this.PanLeft.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanLeft.SliderValue = 0;
            this.PanLeft.SuperTooltipInfo = null;
            this.PanLeft.Tag = null;
            resources.ApplyResources(this.PanLeft, "PanLeft");
            this.PanLeft.Visible = true;
            this.PanLeft.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.PanLeft();
            };
            this.PanLeft.UpdateAction += PanLeft_UpdateAction;
            // 
            // PanRight
            // 
            this.PanRight.ActionName = "PanRight";
            this.PanRight.ButtonHighlighting = true;
            this.PanRight.Checked = false;
            this.PanRight.DisableShortcutInEditMode = true;
            this.PanRight.EditTransition = EditTransition.SaveTextReEdit;
            this.PanRight.Enabled = true;
            this.PanRight.Image = null;
            this.PanRight.ShortcutKey = System.Windows.Forms.Keys.Right; // "PanRight"
            this.PanRight.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanRight.SliderValue = 0;
            this.PanRight.SuperTooltipInfo = null;
            this.PanRight.Tag = null;
            resources.ApplyResources(this.PanRight, "PanRight");
            this.PanRight.Visible = true;
            this.PanRight.ExecuteAction += PanRight_ExecuteAction;
            this.PanRight.UpdateAction += PanRight_UpdateAction;
            // 
            // PanUp
            // 
            this.PanUp.ActionName = "PanUp";
            this.PanUp.ButtonHighlighting = true;
            this.PanUp.Checked = false;
            this.PanUp.DisableShortcutInEditMode = true;
            this.PanUp.EditTransition = EditTransition.SaveTextReEdit;
            this.PanUp.Enabled = true;
            this.PanUp.Image = null;
            this.PanUp.ShortcutKey = System.Windows.Forms.Keys.Up; // "PanUp"
            this.PanUp.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanUp.SliderValue = 0;
            this.PanUp.SuperTooltipInfo = null;
            this.PanUp.Tag = null;
            resources.ApplyResources(this.PanUp, "PanUp");
            this.PanUp.Visible = true;
            this.PanUp.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.PanUp();
            };
            this.PanUp.UpdateAction += delegate(object a, System.EventArgs b) {
                this.PanUp.Enabled = ViewNotNull && CurrentAbstraction == null;
            };
            // 
            // PanDown
            // 
            this.PanDown.ActionName = "PanDown";
            this.PanDown.ButtonHighlighting = true;
            this.PanDown.Checked = false;
            this.PanDown.DisableShortcutInEditMode = true;
            this.PanDown.EditTransition = EditTransition.SaveTextReEdit;
            this.PanDown.Enabled = true;
            this.PanDown.Image = null;
            this.PanDown.ShortcutKey = System.Windows.Forms.Keys.Down; // "PanDown"
            this.PanDown.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanDown.SliderValue = 0;
            this.PanDown.SuperTooltipInfo = null;
            this.PanDown.Tag = null;
            resources.ApplyResources(this.PanDown, "PanDown");
            this.PanDown.Visible = true;
            this.PanDown.ExecuteAction += PanDown_ExecuteAction;
            this.PanDown.UpdateAction += delegate(object a, System.EventArgs b) {
                this.PanDown.Enabled = ViewNotNull && CurrentAbstraction == null;
            };
            // 
            // ConvertToNextPossible
            // 
            this.ConvertToNextPossible.ActionName = "ConvertToNextPossible";
            this.ConvertToNextPossible.ButtonHighlighting = true;
            this.ConvertToNextPossible.Checked = false;
            this.ConvertToNextPossible.DisableShortcutInEditMode = false;
            this.ConvertToNextPossible.EditTransition = EditTransition.SaveTextReEdit;
            this.ConvertToNextPossible.Enabled = true;
            this.ConvertToNextPossible.Image = null;
            this.ConvertToNextPossible.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M; // "ConvertToNextPossible"
            this.ConvertToNextPossible.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ConvertToNextPossible.SliderValue = 0;
            this.ConvertToNextPossible.SuperTooltipInfo = null;
            this.ConvertToNextPossible.Tag = null;
            resources.ApplyResources(this.ConvertToNextPossible, "ConvertToNextPossible");
            this.ConvertToNextPossible.Visible = true;
            this.ConvertToNextPossible.UpdateAction += ConvertToNextPossible_UpdateAction;
            // 
            // EvaluateAsAccept
            // 
            this.EvaluateAsAccept.ActionName = "EvaluateAsAccept";
            this.EvaluateAsAccept.ButtonHighlighting = true;
            this.EvaluateAsAccept.Checked = false;
            this.EvaluateAsAccept.DisableShortcutInEditMode = false;
            this.EvaluateAsAccept.EditTransition = EditTransition.SaveTextReEdit;
            this.EvaluateAsAccept.Enabled = true;
            this.EvaluateAsAccept.Image = null;
            this.EvaluateAsAccept.ShortcutKey = System.Windows.Forms.Keys.None; // "EvaluateAsAccept"
            this.EvaluateAsAccept.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.EvaluateAsAccept.SliderValue = 0;
            this.EvaluateAsAccept.SuperTooltipInfo = null;
            this.EvaluateAsAccept.Tag = null;
            resources.ApplyResources(this.EvaluateAsAccept, "EvaluateAsAccept");
            this.EvaluateAsAccept.Visible = true;
            this.EvaluateAsAccept.ExecuteAction += EvaluateAsAccept_ExecuteAction;
            this.EvaluateAsAccept.UpdateAction += EvaluateAsAccept_UpdateAction;
            // 
            // EvaluateAsReject
            // 
            this.EvaluateAsReject.ActionName = "EvaluateAsReject";
            this.EvaluateAsReject.ButtonHighlighting = true;
            this.EvaluateAsReject.Checked = false;
            this.EvaluateAsReject.DisableShortcutInEditMode = false;
            this.EvaluateAsReject.EditTransition = EditTransition.SaveTextReEdit;
            this.EvaluateAsReject.Enabled = true;
            this.EvaluateAsReject.Image = null;
            this.EvaluateAsReject.ShortcutKey = System.Windows.Forms.Keys.None; // "EvaluateAsReject"
            this.EvaluateAsReject.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.EvaluateAsReject.SliderValue = 0;
            this.EvaluateAsReject.SuperTooltipInfo = null;
            this.EvaluateAsReject.Tag = null;
            resources.ApplyResources(this.EvaluateAsReject, "EvaluateAsReject");
            this.EvaluateAsReject.Visible = true;
            this.EvaluateAsReject.ExecuteAction += EvaluateAsReject_ExecuteAction;
            this.EvaluateAsReject.UpdateAction += EvaluateAsReject_UpdateAction;
            // 
            // EvaluateAsTakeNoStand
            // 
            this.EvaluateAsTakeNoStand.ActionName = "EvaluateAsTakeNoStand";
            this.EvaluateAsTakeNoStand.ButtonHighlighting = true;
            this.EvaluateAsTakeNoStand.Checked = false;
            this.EvaluateAsTakeNoStand.DisableShortcutInEditMode = false;
            this.EvaluateAsTakeNoStand.EditTransition = EditTransition.SaveTextReEdit;
            this.EvaluateAsTakeNoStand.Enabled = true;
            this.EvaluateAsTakeNoStand.Image = null;
            this.EvaluateAsTakeNoStand.ShortcutKey = System.Windows.Forms.Keys.None; // "EvaluateAsTakeNoStand"
            this.EvaluateAsTakeNoStand.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.EvaluateAsTakeNoStand.SliderValue = 0;
            this.EvaluateAsTakeNoStand.SuperTooltipInfo = null;
            this.EvaluateAsTakeNoStand.Tag = null;
            resources.ApplyResources(this.EvaluateAsTakeNoStand, "EvaluateAsTakeNoStand");
            this.EvaluateAsTakeNoStand.Visible = true;
            this.EvaluateAsTakeNoStand.ExecuteAction += delegate(object a, System.EventArgs b) {
                SetEvaluationTo(Rating.TakeNoStand);
            };
            this.EvaluateAsTakeNoStand.UpdateAction += delegate(object a, System.EventArgs b) {
                UpdateEvaluationAction(a as Action, NodeFlavor.FirstLevelSupportStmt,
                    Rating.TakeNoStand);
                UpdateChangeTypeAction(EvaluateAsTakeNoStand, LocalizedString.Shaky,
                    LocalizedString.Hmmm);
            };
            // 
            // Unevaluate
            // 
            this.Unevaluate.ActionName = "Unevaluate";
            this.Unevaluate.ButtonHighlighting = true;
            this.Unevaluate.Checked = false;
            this.Unevaluate.DisableShortcutInEditMode = false;
            this.Unevaluate.EditTransition = EditTransition.SaveTextReEdit;
            this.Unevaluate.Enabled = true;
            this.Unevaluate.Image = null;
            this.Unevaluate.ShortcutKey = System.Windows.Forms.Keys.None; // "Unevaluate"
            this.Unevaluate.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Unevaluate.SliderValue = 0;
            this.Unevaluate.SuperTooltipInfo = null;
            this.Unevaluate.Tag = null;
            resources.ApplyResources(this.Unevaluate, "Unevaluate");
            this.Unevaluate.Visible = true;
            this.Unevaluate.ExecuteAction += Unevaluate_ExecuteAction;
            this.Unevaluate.UpdateAction += delegate(object a, System.EventArgs b) {
                this.Unevaluate.Enabled = CanEditContent &&
                    WorkspaceView != null && CurrentAbstraction != null;
            };
            // 
            // ClearAllEvaluationsOnMap
            // 
            this.ClearAllEvaluationsOnMap.ActionName = "ClearAllEvaluationsOnMap";
            this.ClearAllEvaluationsOnMap.ButtonHighlighting = true;
            this.ClearAllEvaluationsOnMap.Checked = false;
            this.ClearAllEvaluationsOnMap.DisableShortcutInEditMode = false;
            this.ClearAllEvaluationsOnMap.EditTransition = EditTransition.SaveTextReEdit;
            this.ClearAllEvaluationsOnMap.Enabled = true;
            this.ClearAllEvaluationsOnMap.Image = null;
            this.ClearAllEvaluationsOnMap.ShortcutKey = System.Windows.Forms.Keys.None; // "ClearAllEvaluationsOnMap"
            this.ClearAllEvaluationsOnMap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ClearAllEvaluationsOnMap.SliderValue = 0;
            this.ClearAllEvaluationsOnMap.SuperTooltipInfo = null;
            this.ClearAllEvaluationsOnMap.Tag = null;
            resources.ApplyResources(this.ClearAllEvaluationsOnMap, "ClearAllEvaluationsOnMap");
            this.ClearAllEvaluationsOnMap.Visible = true;
            this.ClearAllEvaluationsOnMap.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.ClearAllEvaluationsOnMap(CurrentAbstraction);
            };
            this.ClearAllEvaluationsOnMap.UpdateAction += ClearAllEvaluationsOnMap_UpdateAction;
            // 
            // ClearAllEvaluationsOnWorkspace
            // 
            this.ClearAllEvaluationsOnWorkspace.ActionName = "ClearAllEvaluationsOnWorkspace";
            this.ClearAllEvaluationsOnWorkspace.ButtonHighlighting = true;
            this.ClearAllEvaluationsOnWorkspace.Checked = false;
            this.ClearAllEvaluationsOnWorkspace.DisableShortcutInEditMode = false;
            this.ClearAllEvaluationsOnWorkspace.EditTransition = EditTransition.SaveTextReEdit;
            this.ClearAllEvaluationsOnWorkspace.Enabled = true;
            this.ClearAllEvaluationsOnWorkspace.Image = null;
            this.ClearAllEvaluationsOnWorkspace.ShortcutKey = System.Windows.Forms.Keys.None; // "ClearAllEvaluationsOnWorkspace"
            this.ClearAllEvaluationsOnWorkspace.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ClearAllEvaluationsOnWorkspace.SliderValue = 0;
            this.ClearAllEvaluationsOnWorkspace.SuperTooltipInfo = null;
            this.ClearAllEvaluationsOnWorkspace.Tag = null;
            resources.ApplyResources(this.ClearAllEvaluationsOnWorkspace, "ClearAllEvaluationsOnWorkspace");
            this.ClearAllEvaluationsOnWorkspace.Visible = true;
            this.ClearAllEvaluationsOnWorkspace.ExecuteAction += ClearAllEvaluationsOnWorkspace_ExecuteAction;
            this.ClearAllEvaluationsOnWorkspace.UpdateAction += delegate(object a, System.EventArgs b) {
                ClearAllEvaluationsOnWorkspace.Enabled = CanEditContent && App.RootNodeCount > 0;
            };
            // 
            // LayoutNormal
            // 
            this.LayoutNormal.ActionName = "LayoutMinimal";
            this.LayoutNormal.ButtonHighlighting = true;
            this.LayoutNormal.Checked = false;
            this.LayoutNormal.DisableShortcutInEditMode = false;
            this.LayoutNormal.EditTransition = EditTransition.SaveTextExitEdit;
            this.LayoutNormal.Enabled = true;
            this.LayoutNormal.Image = null;
            this.LayoutNormal.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutNormal"
            this.LayoutNormal.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutNormal.SliderValue = 0;
            this.LayoutNormal.SuperTooltipInfo = null;
            this.LayoutNormal.Tag = null;
            resources.ApplyResources(this.LayoutNormal, "LayoutNormal");
            this.LayoutNormal.Visible = true;
            this.LayoutNormal.ExecuteAction += LayoutNormal_ExecuteAction;
            this.LayoutNormal.UpdateAction += LayoutNormal_UpdateAction;
            // 
            // LayoutContext
            // 
            this.LayoutContext.ActionName = "LayoutContext";
            this.LayoutContext.ButtonHighlighting = true;
            this.LayoutContext.Checked = false;
            this.LayoutContext.DisableShortcutInEditMode = false;
            this.LayoutContext.EditTransition = EditTransition.SaveTextReEdit;
            this.LayoutContext.Enabled = true;
            this.LayoutContext.Image = null;
            this.LayoutContext.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutContext"
            this.LayoutContext.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutContext.SliderValue = 0;
            this.LayoutContext.SuperTooltipInfo = null;
            this.LayoutContext.Tag = null;
            resources.ApplyResources(this.LayoutContext, "LayoutContext");
            this.LayoutContext.Visible = true;
            this.LayoutContext.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.LayoutManager.SetLayoutStyle(
                    CurrentFernView.Selection.MyRoot,
                    LayoutStyle.Context);
            };
            this.LayoutContext.UpdateAction += LayoutContext_UpdateAction;
            // 
            // LayoutPath
            // 
            this.LayoutPath.ActionName = "LayoutPath";
            this.LayoutPath.ButtonHighlighting = true;
            this.LayoutPath.Checked = false;
            this.LayoutPath.DisableShortcutInEditMode = false;
            this.LayoutPath.EditTransition = EditTransition.SaveTextReEdit;
            this.LayoutPath.Enabled = true;
            this.LayoutPath.Image = null;
            this.LayoutPath.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutPath"
            this.LayoutPath.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutPath.SliderValue = 0;
            this.LayoutPath.SuperTooltipInfo = null;
            this.LayoutPath.Tag = null;
            resources.ApplyResources(this.LayoutPath, "LayoutPath");
            this.LayoutPath.Visible = true;
            this.LayoutPath.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.LayoutManager.SetLayoutStyle(
                    CurrentFernView.Selection.MyRoot,
                    LayoutStyle.Path);
            };
            this.LayoutPath.UpdateAction += LayoutPath_UpdateAction;
            // 
            // LayoutShowAncestors
            // 
            this.LayoutShowAncestors.ActionName = "LayoutShowAncestors";
            this.LayoutShowAncestors.ButtonHighlighting = true;
            this.LayoutShowAncestors.Checked = false;
            this.LayoutShowAncestors.DisableShortcutInEditMode = false;
            this.LayoutShowAncestors.EditTransition = EditTransition.SaveTextExitEdit;
            this.LayoutShowAncestors.Enabled = true;
            this.LayoutShowAncestors.Image = null;
            this.LayoutShowAncestors.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutShowAncestors"
            this.LayoutShowAncestors.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutShowAncestors.SliderValue = 0;
            this.LayoutShowAncestors.SuperTooltipInfo = null;
            this.LayoutShowAncestors.Tag = null;
            resources.ApplyResources(this.LayoutShowAncestors, "LayoutShowAncestors");
            this.LayoutShowAncestors.Visible = true;
            this.LayoutShowAncestors.ExecuteAction += delegate(object a, System.EventArgs b) {
                ToggleLayout(LayoutStyle.Path, LayoutOptions.ShowAncestors,
                    !LayoutShowAncestors.Checked);
            };
            this.LayoutShowAncestors.UpdateAction += LayoutShowAncestors_UpdateAction;
            // 
            // LayoutShowDescendants
            // 
            this.LayoutShowDescendants.ActionName = "LayoutShowDescendants";
            this.LayoutShowDescendants.ButtonHighlighting = true;
            this.LayoutShowDescendants.Checked = false;
            this.LayoutShowDescendants.DisableShortcutInEditMode = false;
            this.LayoutShowDescendants.EditTransition = EditTransition.SaveTextExitEdit;
            this.LayoutShowDescendants.Enabled = true;
            this.LayoutShowDescendants.Image = null;
            this.LayoutShowDescendants.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutShowDescendants"
            this.LayoutShowDescendants.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutShowDescendants.SliderValue = 0;
            this.LayoutShowDescendants.SuperTooltipInfo = null;
            this.LayoutShowDescendants.Tag = null;
            resources.ApplyResources(this.LayoutShowDescendants, "LayoutShowDescendants");
            this.LayoutShowDescendants.Visible = true;
            this.LayoutShowDescendants.ExecuteAction += delegate(object a, System.EventArgs b) {
                ToggleLayout(LayoutStyle.Path, LayoutOptions.ShowDescendants,
                    !LayoutShowDescendants.Checked);
            };
            this.LayoutShowDescendants.UpdateAction += delegate(object a, System.EventArgs b) {
                UpdateLayout(
                    this.LayoutShowDescendants, LayoutOptions.ShowDescendants);
            };
            // 
            // LayoutCompact
            // 
            this.LayoutCompact.ActionName = "LayoutCompact";
            this.LayoutCompact.ButtonHighlighting = true;
            this.LayoutCompact.Checked = false;
            this.LayoutCompact.DisableShortcutInEditMode = false;
            this.LayoutCompact.EditTransition = EditTransition.SaveTextExitEdit;
            this.LayoutCompact.Enabled = true;
            this.LayoutCompact.Image = null;
            this.LayoutCompact.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutCompact"
            this.LayoutCompact.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutCompact.SliderValue = 0;
            this.LayoutCompact.SuperTooltipInfo = null;
            this.LayoutCompact.Tag = null;
            resources.ApplyResources(this.LayoutCompact, "LayoutCompact");
            this.LayoutCompact.Visible = true;
            this.LayoutCompact.ExecuteAction += LayoutCompact_ExecuteAction;
            this.LayoutCompact.UpdateAction += LayoutCompact_UpdateAction;
            // 
            // LayoutShowChildren
            // 
            this.LayoutShowChildren.ActionName = "LayoutShowChildren";
            this.LayoutShowChildren.ButtonHighlighting = true;
            this.LayoutShowChildren.Checked = false;
            this.LayoutShowChildren.DisableShortcutInEditMode = false;
            this.LayoutShowChildren.EditTransition = EditTransition.SaveTextExitEdit;
            this.LayoutShowChildren.Enabled = true;
            this.LayoutShowChildren.Image = null;
            this.LayoutShowChildren.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutShowChildren"
            this.LayoutShowChildren.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutShowChildren.SliderValue = 0;
            this.LayoutShowChildren.SuperTooltipInfo = null;
            this.LayoutShowChildren.Tag = null;
            resources.ApplyResources(this.LayoutShowChildren, "LayoutShowChildren");
            this.LayoutShowChildren.Visible = true;
            this.LayoutShowChildren.ExecuteAction += delegate(object a, System.EventArgs b) {
                ToggleLayout(LayoutStyle.Context, LayoutOptions.ShowChildren,
                    !LayoutShowChildren.Checked);
            };
            this.LayoutShowChildren.UpdateAction += LayoutShowChildren_UpdateAction;
            // 
            // LayoutShowParent
            // 
            this.LayoutShowParent.ActionName = "LayoutShowParent";
            this.LayoutShowParent.ButtonHighlighting = true;
            this.LayoutShowParent.Checked = false;
            this.LayoutShowParent.DisableShortcutInEditMode = false;
            this.LayoutShowParent.EditTransition = EditTransition.SaveTextExitEdit;
            this.LayoutShowParent.Enabled = true;
            this.LayoutShowParent.Image = null;
            this.LayoutShowParent.ShortcutKey = System.Windows.Forms.Keys.None; // "LayoutShowParent"
            this.LayoutShowParent.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LayoutShowParent.SliderValue = 0;
            this.LayoutShowParent.SuperTooltipInfo = null;
            this.LayoutShowParent.Tag = null;
            resources.ApplyResources(this.LayoutShowParent, "LayoutShowParent");
            this.LayoutShowParent.Visible = true;
            this.LayoutShowParent.ExecuteAction += delegate(object a, System.EventArgs b) {
                ToggleLayout(LayoutStyle.Context, LayoutOptions.ShowParent,
                    !LayoutShowParent.Checked);
            };
            this.LayoutShowParent.UpdateAction += delegate(object a, System.EventArgs b) {
                UpdateLayout(this.LayoutShowParent, LayoutOptions.ShowParent);
            };
            // 
            // Print
            // 
            this.Print.ActionName = "Print...";
            this.Print.ButtonHighlighting = true;
            this.Print.Checked = false;
            this.Print.DisableShortcutInEditMode = false;
            this.Print.EditTransition = EditTransition.SaveTextReEdit;
            this.Print.Enabled = true;
            this.Print.Image = global::Ixrorio.AppAndViews.Resources.print;
            this.Print.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P; // "Print"
            this.Print.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Print.SliderValue = 0;
            this.Print.SuperTooltipInfo = null;
            this.Print.Tag = null;
            resources.ApplyResources(this.Print, "Print");
            this.Print.Visible = true;
            this.Print.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.PrintManager.ShowPrint();
            };
            this.Print.UpdateAction += Print_UpdateAction;
            // 
            // PrintPagePreviewToggle
            // 
            this.PrintPagePreviewToggle.ActionName = "Print Preview";
            this.PrintPagePreviewToggle.ButtonHighlighting = true;
            this.PrintPagePreviewToggle.Checked = false;
            this.PrintPagePreviewToggle.DisableShortcutInEditMode = false;
            this.PrintPagePreviewToggle.EditTransition = EditTransition.TakeNoAction;
            this.PrintPagePreviewToggle.Enabled = true;
            this.PrintPagePreviewToggle.Image = null;
            this.PrintPagePreviewToggle.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintPagePreviewToggle"
            this.PrintPagePreviewToggle.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintPagePreviewToggle.SliderValue = 0;
            this.PrintPagePreviewToggle.SuperTooltipInfo = null;
            this.PrintPagePreviewToggle.Tag = null;
            resources.ApplyResources(this.PrintPagePreviewToggle, "PrintPagePreviewToggle");
            this.PrintPagePreviewToggle.Visible = true;
            this.PrintPagePreviewToggle.ExecuteAction += PrintPagePreviewToggle_ExecuteAction;
            this.PrintPagePreviewToggle.UpdateAction += delegate(object a, System.EventArgs b) {
                this.PrintPagePreviewToggle.Enabled = PrintOptionsAvailable &&
                    CurrentFernView != null;
                this.PrintPagePreviewToggle.Checked = this.PrintPagePreviewToggle.Enabled &&
                    CurrentFernView.PagePreview;
            };
            // 
            // PrintPortrait
            // 
            this.PrintPortrait.ActionName = "Portrait";
            this.PrintPortrait.ButtonHighlighting = true;
            this.PrintPortrait.Checked = false;
            this.PrintPortrait.DisableShortcutInEditMode = false;
            this.PrintPortrait.EditTransition = EditTransition.TakeNoAction;
            this.PrintPortrait.Enabled = true;
            this.PrintPortrait.Image = null;
            this.PrintPortrait.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintPortrait"
            this.PrintPortrait.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintPortrait.SliderValue = 0;
            this.PrintPortrait.SuperTooltipInfo = null;
            this.PrintPortrait.Tag = null;
            resources.ApplyResources(this.PrintPortrait, "PrintPortrait");
            this.PrintPortrait.Visible = true;
            this.PrintPortrait.ExecuteAction += delegate(object a, System.EventArgs b) {
                PrintOrientationChange(false);
            };
            this.PrintPortrait.UpdateAction += delegate(object a, System.EventArgs b) {
                PrintPortrait.Enabled = PrintOptionsAvailable;
                this.PrintPortrait.Checked = this.PrintPortrait.Enabled &&
                    this.WorkspaceView.PrintManager.PageSettingsWrapper.Landscape == false;
            };
            // 
            // PrintLandscape
            // 
            this.PrintLandscape.ActionName = "Landscape";
            this.PrintLandscape.ButtonHighlighting = true;
            this.PrintLandscape.Checked = false;
            this.PrintLandscape.DisableShortcutInEditMode = false;
            this.PrintLandscape.EditTransition = EditTransition.TakeNoAction;
            this.PrintLandscape.Enabled = true;
            this.PrintLandscape.Image = null;
            this.PrintLandscape.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintLandscape"
            this.PrintLandscape.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintLandscape.SliderValue = 0;
            this.PrintLandscape.SuperTooltipInfo = null;
            this.PrintLandscape.Tag = null;
            resources.ApplyResources(this.PrintLandscape, "PrintLandscape");
            this.PrintLandscape.Visible = true;
            this.PrintLandscape.ExecuteAction += delegate(object a, System.EventArgs b) {
                PrintOrientationChange(true);
            };
            this.PrintLandscape.UpdateAction += PrintLandscape_UpdateAction;
            // 
            // PrintPageSetup
            // 
            this.PrintPageSetup.ActionName = "Page Setup...";
            this.PrintPageSetup.ButtonHighlighting = true;
            this.PrintPageSetup.Checked = false;
            this.PrintPageSetup.DisableShortcutInEditMode = false;
            this.PrintPageSetup.EditTransition = EditTransition.TakeNoAction;
            this.PrintPageSetup.Enabled = true;
            this.PrintPageSetup.Image = null;
            this.PrintPageSetup.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintPageSetup"
            this.PrintPageSetup.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintPageSetup.SliderValue = 0;
            this.PrintPageSetup.SuperTooltipInfo = null;
            this.PrintPageSetup.Tag = null;
            resources.ApplyResources(this.PrintPageSetup, "PrintPageSetup");
            this.PrintPageSetup.Visible = true;
            this.PrintPageSetup.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.PrintManager.ShowPageSetup();
            };
            this.PrintPageSetup.UpdateAction += PrintPageSetup_UpdateAction;
            // 
            // PrintRangeWorkspace
            // 
            this.PrintRangeWorkspace.ActionName = "Print Entire Map";
            this.PrintRangeWorkspace.ButtonHighlighting = true;
            this.PrintRangeWorkspace.Checked = false;
            this.PrintRangeWorkspace.DisableShortcutInEditMode = false;
            this.PrintRangeWorkspace.EditTransition = EditTransition.TakeNoAction;
            this.PrintRangeWorkspace.Enabled = true;
            this.PrintRangeWorkspace.Image = null;
            this.PrintRangeWorkspace.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintRangeWorkspace"
            this.PrintRangeWorkspace.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintRangeWorkspace.SliderValue = 0;
            this.PrintRangeWorkspace.SuperTooltipInfo = null;
            this.PrintRangeWorkspace.Tag = null;
            resources.ApplyResources(this.PrintRangeWorkspace, "PrintRangeWorkspace");
            this.PrintRangeWorkspace.Visible = true;
            this.PrintRangeWorkspace.ExecuteAction += PrintRangeWorkspace_ExecuteAction;
            this.PrintRangeWorkspace.UpdateAction += delegate(object a, System.EventArgs b) {
                this.PrintRangeWorkspace.Enabled = PrintOptionsAvailable &&
                    WorkspaceView is FernView;
                this.PrintRangeWorkspace.Checked = this.PrintRangeWorkspace.Enabled &&
                    CurrentFernView.PrintRange == Ixrorio.Views.Fern.PrintRange.Workspace;
            };
            // 
            // PrintRangeMap
            // 
            this.PrintRangeMap.ActionName = "Print Selected Map";
            this.PrintRangeMap.ButtonHighlighting = true;
            this.PrintRangeMap.Checked = false;
            this.PrintRangeMap.DisableShortcutInEditMode = false;
            this.PrintRangeMap.EditTransition = EditTransition.TakeNoAction;
            this.PrintRangeMap.Enabled = true;
            this.PrintRangeMap.Image = null;
            this.PrintRangeMap.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintRangeMap"
            this.PrintRangeMap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintRangeMap.SliderValue = 0;
            this.PrintRangeMap.SuperTooltipInfo = null;
            this.PrintRangeMap.Tag = null;
            resources.ApplyResources(this.PrintRangeMap, "PrintRangeMap");
            this.PrintRangeMap.Visible = true;
            this.PrintRangeMap.ExecuteAction += PrintRangeMap_ExecuteAction;
            this.PrintRangeMap.UpdateAction += PrintRangeMap_UpdateAction;
            // 
            // PrintSetZoom
            // 
            this.PrintSetZoom.ActionName = "PrintSetZoom";
            this.PrintSetZoom.ButtonHighlighting = true;
            this.PrintSetZoom.Checked = false;
            this.PrintSetZoom.DisableShortcutInEditMode = false;
            this.PrintSetZoom.EditTransition = EditTransition.SaveTextReEdit;
            this.PrintSetZoom.Enabled = true;
            this.PrintSetZoom.Image = null;
            this.PrintSetZoom.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintSetZoom"
            this.PrintSetZoom.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintSetZoom.SliderValue = 0;
            this.PrintSetZoom.SuperTooltipInfo = null;
            this.PrintSetZoom.Tag = null;
            resources.ApplyResources(this.PrintSetZoom, "PrintSetZoom");
            this.PrintSetZoom.Visible = true;
            this.PrintSetZoom.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.PrintPage.Zoom = (Ixrorio.Views.Fern.PrintZoom)(((a as DevComponents.DotNetBar.ComboBoxItem).SelectedItem as DevComponents.Editors.ComboItem).Tag);
            };
            this.PrintSetZoom.UpdateAction += PrintSetZoom_UpdateAction;
            // 
            // PrintMultiPageGuides
            // 
            this.PrintMultiPageGuides.ActionName = "MultiPageGuides";
            this.PrintMultiPageGuides.ButtonHighlighting = true;
            this.PrintMultiPageGuides.Checked = false;
            this.PrintMultiPageGuides.DisableShortcutInEditMode = false;
            this.PrintMultiPageGuides.EditTransition = EditTransition.SaveTextReEdit;
            this.PrintMultiPageGuides.Enabled = true;
            this.PrintMultiPageGuides.Image = null;
            this.PrintMultiPageGuides.ShortcutKey = System.Windows.Forms.Keys.None; // "PrintMultiPageGuides"
            this.PrintMultiPageGuides.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PrintMultiPageGuides.SliderValue = 0;
            this.PrintMultiPageGuides.SuperTooltipInfo = null;
            this.PrintMultiPageGuides.Tag = null;
            resources.ApplyResources(this.PrintMultiPageGuides, "PrintMultiPageGuides");
            this.PrintMultiPageGuides.Visible = true;
            this.PrintMultiPageGuides.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.PrintPage.ShowMultiPageGuides = (a as DevComponents.DotNetBar.CheckBoxItem).Checked;
            };
            this.PrintMultiPageGuides.UpdateAction += PrintMultiPageGuides_UpdateAction;
            // 
            // ZoomToFitPage
            // 
            this.ZoomToFitPage.ActionName = "Fit In Page";
            this.ZoomToFitPage.ButtonHighlighting = true;
            this.ZoomToFitPage.Checked = false;
            this.ZoomToFitPage.DisableShortcutInEditMode = false;
            this.ZoomToFitPage.EditTransition = EditTransition.TakeNoAction;
            this.ZoomToFitPage.Enabled = true;
            this.ZoomToFitPage.Image = null;
            this.ZoomToFitPage.ShortcutKey = System.Windows.Forms.Keys.None; // "ZoomToFitPage"
            this.ZoomToFitPage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ZoomToFitPage.SliderValue = 0;
            this.ZoomToFitPage.SuperTooltipInfo = null;
            this.ZoomToFitPage.Tag = null;
            resources.ApplyResources(this.ZoomToFitPage, "ZoomToFitPage");
            this.ZoomToFitPage.Visible = true;
            this.ZoomToFitPage.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.ZoomToFitPage();
            };
            this.ZoomToFitPage.UpdateAction += ZoomToFitPage_UpdateAction;
            // 
            // ZoomToFitMap
            // 
            this.ZoomToFitMap.ActionName = "Fit Selected Map In Window";
            this.ZoomToFitMap.ButtonHighlighting = true;
            this.ZoomToFitMap.Checked = false;
            this.ZoomToFitMap.DisableShortcutInEditMode = false;
            this.ZoomToFitMap.EditTransition = EditTransition.TakeNoAction;
            this.ZoomToFitMap.Enabled = true;
            this.ZoomToFitMap.Image = null;
            this.ZoomToFitMap.ShortcutKey = System.Windows.Forms.Keys.F9; // "ZoomToFitMap"
            this.ZoomToFitMap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ZoomToFitMap.SliderValue = 0;
            this.ZoomToFitMap.SuperTooltipInfo = null;
            this.ZoomToFitMap.Tag = null;
            resources.ApplyResources(this.ZoomToFitMap, "ZoomToFitMap");
            this.ZoomToFitMap.Visible = true;
            this.ZoomToFitMap.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.ZoomToFitMap(true);
            };
            this.ZoomToFitMap.UpdateAction += ZoomToFitMap_UpdateAction;
            // 
            // ZoomToFitWorkspace
            // 
            this.ZoomToFitWorkspace.ActionName = "Fit Entire Map In Window";
            this.ZoomToFitWorkspace.ButtonHighlighting = true;
            this.ZoomToFitWorkspace.Checked = false;
            this.ZoomToFitWorkspace.DisableShortcutInEditMode = false;
            this.ZoomToFitWorkspace.EditTransition = EditTransition.TakeNoAction;
            this.ZoomToFitWorkspace.Enabled = true;
            this.ZoomToFitWorkspace.Image = null;
            this.ZoomToFitWorkspace.ShortcutKey = System.Windows.Forms.Keys.F8; // "ZoomToFitWorkspace"
            this.ZoomToFitWorkspace.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ZoomToFitWorkspace.SliderValue = 0;
            this.ZoomToFitWorkspace.SuperTooltipInfo = null;
            this.ZoomToFitWorkspace.Tag = null;
            resources.ApplyResources(this.ZoomToFitWorkspace, "ZoomToFitWorkspace");
            this.ZoomToFitWorkspace.Visible = true;
            this.ZoomToFitWorkspace.ExecuteAction += ZoomToFitWorkspace_ExecuteAction;
            this.ZoomToFitWorkspace.UpdateAction += ZoomToFitWorkspace_UpdateAction;
            // 
            // ZoomStepIn
            // 
            this.ZoomStepIn.ActionName = "Larger";
            this.ZoomStepIn.ButtonHighlighting = true;
            this.ZoomStepIn.Checked = false;
            this.ZoomStepIn.DisableShortcutInEditMode = false;
            this.ZoomStepIn.EditTransition = EditTransition.TakeNoAction;
            this.ZoomStepIn.Enabled = true;
            this.ZoomStepIn.Image = global::Ixrorio.AppAndViews.Resources.zoomin;
            this.ZoomStepIn.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.F17; // "ZoomStepIn"
            this.ZoomStepIn.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ZoomStepIn.SliderValue = 0;
            this.ZoomStepIn.SuperTooltipInfo = null;
            this.ZoomStepIn.Tag = null;
            resources.ApplyResources(this.ZoomStepIn, "ZoomStepIn");
            this.ZoomStepIn.Visible = true;
            this.ZoomStepIn.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.RelativeZoom(1.0f);
            };
            this.ZoomStepIn.UpdateAction += ZoomStepIn_UpdateAction;
            // 
            // ZoomStepOut
            // 
            this.ZoomStepOut.ActionName = "Smaller";
            this.ZoomStepOut.ButtonHighlighting = true;
            this.ZoomStepOut.Checked = false;
            this.ZoomStepOut.DisableShortcutInEditMode = false;
            this.ZoomStepOut.EditTransition = EditTransition.TakeNoAction;
            this.ZoomStepOut.Enabled = true;
            this.ZoomStepOut.Image = global::Ixrorio.AppAndViews.Resources.zoomout;
            this.ZoomStepOut.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.F17; // "ZoomStepOut"
            this.ZoomStepOut.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ZoomStepOut.SliderValue = 0;
            this.ZoomStepOut.SuperTooltipInfo = null;
            this.ZoomStepOut.Tag = null;
            resources.ApplyResources(this.ZoomStepOut, "ZoomStepOut");
            this.ZoomStepOut.Visible = true;
            this.ZoomStepOut.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.RelativeZoom(- 1.0f);
            };
            this.ZoomStepOut.UpdateAction += delegate(object a, System.EventArgs b) {
                this.ZoomStepOut.Enabled = ViewNotNull && WorkspaceView.CanZoom() &&
                    !App.IsWorkspaceEmpty;
            };
            // 
            // NewDocument
            // 
            this.NewDocument.ActionName = "New...";
            this.NewDocument.ButtonHighlighting = true;
            this.NewDocument.Checked = false;
            this.NewDocument.DisableShortcutInEditMode = false;
            this.NewDocument.EditTransition = EditTransition.SaveTextExitEdit;
            this.NewDocument.Enabled = true;
            this.NewDocument.Image = null;
            this.NewDocument.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N; // "NewDocument"
            this.NewDocument.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.NewDocument.SliderValue = 0;
            this.NewDocument.SuperTooltipInfo = null;
            this.NewDocument.Tag = null;
            resources.ApplyResources(this.NewDocument, "NewDocument");
            this.NewDocument.Visible = true;
            this.NewDocument.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.InteractiveNew(App.InstanceServices.DocumentTypeName);
            };
            this.NewDocument.UpdateAction += NewDocument_UpdateAction;
            // 
            // Open
            // 
            this.Open.ActionName = "Open...";
            this.Open.ButtonHighlighting = true;
            this.Open.Checked = false;
            this.Open.DisableShortcutInEditMode = false;
            this.Open.EditTransition = EditTransition.SaveTextExitEdit;
            this.Open.Enabled = true;
            this.Open.Image = null;
            this.Open.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O; // "Open"
            this.Open.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Open.SliderValue = 0;
            this.Open.SuperTooltipInfo = null;
            this.Open.Tag = null;
            resources.ApplyResources(this.Open, "Open");
            this.Open.Visible = true;
            this.Open.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.InstanceServices.InteractiveOpen();
            };
            // 
            // OpenInNewWindow
            // 
            this.OpenInNewWindow.ActionName = "New Workspace...";
            this.OpenInNewWindow.ButtonHighlighting = true;
            this.OpenInNewWindow.Checked = false;
            this.OpenInNewWindow.DisableShortcutInEditMode = false;
            this.OpenInNewWindow.EditTransition = EditTransition.SaveTextExitEdit;
            this.OpenInNewWindow.Enabled = true;
            this.OpenInNewWindow.Image = null;
            this.OpenInNewWindow.ShortcutKey = System.Windows.Forms.Keys.None; // "OpenInNewWindow"
            this.OpenInNewWindow.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.OpenInNewWindow.SliderValue = 0;
            this.OpenInNewWindow.SuperTooltipInfo = null;
            this.OpenInNewWindow.Tag = null;
            resources.ApplyResources(this.OpenInNewWindow, "OpenInNewWindow");
            this.OpenInNewWindow.Visible = true;
            this.OpenInNewWindow.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.InstanceServices.InteractiveOpenInNew();
            };
            // 
            // Save
            // 
            this.Save.ActionName = "Save";
            this.Save.ButtonHighlighting = true;
            this.Save.Checked = false;
            this.Save.DisableShortcutInEditMode = false;
            this.Save.EditTransition = EditTransition.SaveTextReEdit;
            this.Save.Enabled = true;
            this.Save.Image = null;
            this.Save.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S; // "Save"
            this.Save.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Save.SliderValue = 0;
            this.Save.SuperTooltipInfo = null;
            this.Save.Tag = null;
            resources.ApplyResources(this.Save, "Save");
            this.Save.Visible = true;
            this.Save.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.InstanceServices.InteractiveSave();
            };
            this.Save.UpdateAction += delegate(object a, System.EventArgs b) {
                (a as Action).Enabled = ViewNotNull && ! EditionManager.IsReader;
            };
            // 
            // SaveAs
            // 
            this.SaveAs.ActionName = "Save As...";
            this.SaveAs.ButtonHighlighting = true;
            this.SaveAs.Checked = false;
            this.SaveAs.DisableShortcutInEditMode = false;
            this.SaveAs.EditTransition = EditTransition.SaveTextReEdit;
            this.SaveAs.Enabled = true;
            this.SaveAs.Image = null;
            this.SaveAs.ShortcutKey = System.Windows.Forms.Keys.None; // "SaveAs"
            this.SaveAs.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SaveAs.SliderValue = 0;
            this.SaveAs.SuperTooltipInfo = null;
            this.SaveAs.Tag = null;
            resources.ApplyResources(this.SaveAs, "SaveAs");
            this.SaveAs.Visible = true;
            this.SaveAs.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.InstanceServices.InteractiveSaveAs();
            };
            this.SaveAs.UpdateAction += SaveAs_UpdateAction;
            // 
            // Close
            // 
            this.Close.ActionName = "Close";
            this.Close.ButtonHighlighting = true;
            this.Close.Checked = false;
            this.Close.DisableShortcutInEditMode = false;
            this.Close.EditTransition = EditTransition.SaveTextExitEdit;
            this.Close.Enabled = true;
            this.Close.Image = null;
            this.Close.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W; // "Close"
            this.Close.ShortcutKeyAlt = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4; // "Close"
            this.Close.SliderValue = 0;
            this.Close.SuperTooltipInfo = null;
            this.Close.Tag = null;
            resources.ApplyResources(this.Close, "Close");
            this.Close.Visible = true;
            this.Close.ExecuteAction += delegate(object a, System.EventArgs b) {
                if (this.App.InstanceManager.GetOpenInstances().Length > 1)
                {
                    this.App.InstanceServices.InteractiveExit();
                }
                else
                {
                    this.App.InstanceServices.InteractiveClose();
                }
            };
            this.Close.UpdateAction += delegate(object a, System.EventArgs b) {
                this.Close.Enabled = ViewNotNull;
            };
            // 
            // Exit
            // 
            this.Exit.ActionName = "Exit";
            this.Exit.ButtonHighlighting = true;
            this.Exit.Checked = false;
            this.Exit.DisableShortcutInEditMode = false;
            this.Exit.EditTransition = EditTransition.SaveTextExitEdit;
            this.Exit.Enabled = true;
            this.Exit.Image = null;
            this.Exit.ShortcutKey = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4; // "Exit"
            this.Exit.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Exit.SliderValue = 0;
            this.Exit.SuperTooltipInfo = null;
            this.Exit.Tag = null;
            resources.ApplyResources(this.Exit, "Exit");
            this.Exit.Visible = true;
            this.Exit.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.InstanceServices.InteractiveExit();
            };
            // 
            // PanLeftWithSelection
            // 
            this.PanLeftWithSelection.ActionName = "PanLeftWithSelection";
            this.PanLeftWithSelection.ButtonHighlighting = true;
            this.PanLeftWithSelection.Checked = false;
            this.PanLeftWithSelection.DisableShortcutInEditMode = true;
            this.PanLeftWithSelection.EditTransition = EditTransition.TakeNoAction;
            this.PanLeftWithSelection.Enabled = true;
            this.PanLeftWithSelection.Image = null;
            this.PanLeftWithSelection.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton; // "PanLeftWithSelection"
            this.PanLeftWithSelection.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanLeftWithSelection.SliderValue = 0;
            this.PanLeftWithSelection.SuperTooltipInfo = null;
            this.PanLeftWithSelection.Tag = null;
            resources.ApplyResources(this.PanLeftWithSelection, "PanLeftWithSelection");
            this.PanLeftWithSelection.Visible = true;
            this.PanLeftWithSelection.ExecuteAction += PanLeftWithSelection_ExecuteAction;
            this.PanLeftWithSelection.UpdateAction += PanSelection_UpdateAction;
            // 
            // PanRightWithSelection
            // 
            this.PanRightWithSelection.ActionName = "PanRightWithSelection";
            this.PanRightWithSelection.ButtonHighlighting = true;
            this.PanRightWithSelection.Checked = false;
            this.PanRightWithSelection.DisableShortcutInEditMode = true;
            this.PanRightWithSelection.EditTransition = EditTransition.TakeNoAction;
            this.PanRightWithSelection.Enabled = true;
            this.PanRightWithSelection.Image = null;
            this.PanRightWithSelection.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton; // "PanRightWithSelection"
            this.PanRightWithSelection.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanRightWithSelection.SliderValue = 0;
            this.PanRightWithSelection.SuperTooltipInfo = null;
            this.PanRightWithSelection.Tag = null;
            resources.ApplyResources(this.PanRightWithSelection, "PanRightWithSelection");
            this.PanRightWithSelection.Visible = true;
            this.PanRightWithSelection.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.PanRight();
            };
            this.PanRightWithSelection.UpdateAction += PanSelection_UpdateAction;
            // 
            // PanUpWithSelection
            // 
            this.PanUpWithSelection.ActionName = "PanUpWithSelection";
            this.PanUpWithSelection.ButtonHighlighting = true;
            this.PanUpWithSelection.Checked = false;
            this.PanUpWithSelection.DisableShortcutInEditMode = true;
            this.PanUpWithSelection.EditTransition = EditTransition.TakeNoAction;
            this.PanUpWithSelection.Enabled = true;
            this.PanUpWithSelection.Image = null;
            this.PanUpWithSelection.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton; // "PanUpWithSelection"
            this.PanUpWithSelection.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanUpWithSelection.SliderValue = 0;
            this.PanUpWithSelection.SuperTooltipInfo = null;
            this.PanUpWithSelection.Tag = null;
            resources.ApplyResources(this.PanUpWithSelection, "PanUpWithSelection");
            this.PanUpWithSelection.Visible = true;
            this.PanUpWithSelection.ExecuteAction += PanUpWithSelection_ExecuteAction;
            this.PanUpWithSelection.UpdateAction += PanSelection_UpdateAction;
            // 
            // PanDownWithSelection
            // 
            this.PanDownWithSelection.ActionName = "PanDownWithSelection";
            this.PanDownWithSelection.ButtonHighlighting = true;
            this.PanDownWithSelection.Checked = false;
            this.PanDownWithSelection.DisableShortcutInEditMode = true;
            this.PanDownWithSelection.EditTransition = EditTransition.TakeNoAction;
            this.PanDownWithSelection.Enabled = true;
            this.PanDownWithSelection.Image = null;
            this.PanDownWithSelection.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back; // "PanDownWithSelection"
            this.PanDownWithSelection.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.PanDownWithSelection.SliderValue = 0;
            this.PanDownWithSelection.SuperTooltipInfo = null;
            this.PanDownWithSelection.Tag = null;
            resources.ApplyResources(this.PanDownWithSelection, "PanDownWithSelection");
            this.PanDownWithSelection.Visible = true;
            this.PanDownWithSelection.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.WorkspaceView.PanDown();
            };
            this.PanDownWithSelection.UpdateAction += PanSelection_UpdateAction;
            // 
            // ExportAsImage
            // 
            this.ExportAsImage.ActionName = "ExportAsImage";
            this.ExportAsImage.ButtonHighlighting = true;
            this.ExportAsImage.Checked = false;
            this.ExportAsImage.DisableShortcutInEditMode = false;
            this.ExportAsImage.EditTransition = EditTransition.SaveTextReEdit;
            this.ExportAsImage.Enabled = true;
            this.ExportAsImage.Image = null;
            this.ExportAsImage.ShortcutKey = System.Windows.Forms.Keys.None; // "ExportAsImage"
            this.ExportAsImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ExportAsImage.SliderValue = 0;
            this.ExportAsImage.SuperTooltipInfo = null;
            this.ExportAsImage.Tag = null;
            resources.ApplyResources(this.ExportAsImage, "ExportAsImage");
            this.ExportAsImage.Visible = true;
            this.ExportAsImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.Gui.ShowImageExportWizard();
            };
            this.ExportAsImage.UpdateAction += delegate(object a, System.EventArgs b) {
                ExportAsImage.Enabled = CurrentFernView != null && !App.IsWorkspaceEmpty;
            };
            // 
            // ExportAsTextOutline
            // 
            this.ExportAsTextOutline.ActionName = "ExportAsTextOutline";
            this.ExportAsTextOutline.ButtonHighlighting = true;
            this.ExportAsTextOutline.Checked = false;
            this.ExportAsTextOutline.DisableShortcutInEditMode = false;
            this.ExportAsTextOutline.EditTransition = EditTransition.SaveTextReEdit;
            this.ExportAsTextOutline.Enabled = true;
            this.ExportAsTextOutline.Image = null;
            this.ExportAsTextOutline.ShortcutKey = System.Windows.Forms.Keys.None; // "ExportAsTextOutline"
            this.ExportAsTextOutline.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ExportAsTextOutline.SliderValue = 0;
            this.ExportAsTextOutline.SuperTooltipInfo = null;
            this.ExportAsTextOutline.Tag = null;
            resources.ApplyResources(this.ExportAsTextOutline, "ExportAsTextOutline");
            this.ExportAsTextOutline.Visible = true;
            this.ExportAsTextOutline.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.CurrentFernView.ExportAsTextOutline();
            };
            this.ExportAsTextOutline.UpdateAction += delegate(object a, System.EventArgs b) {
                ExportAsTextOutline.Enabled = CurrentFernView != null && CurrentAbstraction != null;
            };
            // 
            // ExtendDown
            // 
            this.ExtendDown.ActionName = "ExtendDown";
            this.ExtendDown.ButtonHighlighting = true;
            this.ExtendDown.Checked = false;
            this.ExtendDown.DisableShortcutInEditMode = false;
            this.ExtendDown.EditTransition = EditTransition.SaveTextReEdit;
            this.ExtendDown.Enabled = true;
            this.ExtendDown.Image = null;
            this.ExtendDown.ShortcutKey = System.Windows.Forms.Keys.Insert; // "ExtendDown"
            this.ExtendDown.ShortcutKeyAlt = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton;
            this.ExtendDown.SliderValue = 0;
            this.ExtendDown.SuperTooltipInfo = null;
            this.ExtendDown.Tag = null;
            resources.ApplyResources(this.ExtendDown, "ExtendDown");
            this.ExtendDown.Visible = true;
            this.ExtendDown.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.StartBlock();
                INode parent = CurrentAbstraction;
                INode child;
                if (CustomGroupManager.Contains(parent.CustomGroup, parent.CustomType))
                {
                    ITemplate template = CustomGroupManager.GetTemplate(
                        parent.CustomGroup, parent.CustomType);
                    string childGroup = template.DefaultChildGroup != string.Empty
                        ? template.DefaultChildGroup : parent.CustomGroup;
                    if (template.DefaultChildType != string.Empty &&
                        CustomGroupManager.Contains(childGroup, template.DefaultChildType))
                        template = CustomGroupManager.GetTemplate(
                            childGroup, template.DefaultChildType);
                    this.App.SuspendLayouts = true;
                    this.App.RunScript(template.Script);
                    this.App.SuspendLayouts = false;
                    child = CurrentAbstraction;
                }
                else if (parent.IsAnnotation)
                    child = this.App.CreateAnnotation(parent, NodeFlavor.Footer);
                else
                {
                    child = this.App.Create(NodeFlavor.FirstLevelSupportStmt, true);
                    PropagateProperties(parent, child);
                }
                if (parent.Flavor.AsEnum == NodeFlavor.Footer ||
                    (parent.MapLocked && ! parent.MapLockedExcluded.Contains(child.Flavor.AsEnum)))
                    WorkspaceView.MoveNextTo(child, parent, Displacement.DOWNWARDS);
                else
                {
                    INode oldParent = child.Parent;
                    this.App.AttachToNewParent(child, parent);
                    this.App.RemoveIsolatedMapNode(oldParent);
                }
                Repulse();
                this.App.EndBlock();
            };
            this.ExtendDown.UpdateAction += ExtendDown_UpdateAction;
            // 
            // ExtendRight
            // 
            this.ExtendRight.ActionName = "ExtendRight";
            this.ExtendRight.ButtonHighlighting = true;
            this.ExtendRight.Checked = false;
            this.ExtendRight.DisableShortcutInEditMode = true;
            this.ExtendRight.EditTransition = EditTransition.SaveTextReEdit;
            this.ExtendRight.Enabled = true;
            this.ExtendRight.Image = null;
            this.ExtendRight.ShortcutKey = System.Windows.Forms.Keys.Return; // "ExtendRight"
            this.ExtendRight.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ExtendRight.SliderValue = 0;
            this.ExtendRight.SuperTooltipInfo = null;
            this.ExtendRight.Tag = null;
            resources.ApplyResources(this.ExtendRight, "ExtendRight");
            this.ExtendRight.Visible = true;
            this.ExtendRight.ExecuteAction += ExtendRight_ExecuteAction;
            this.ExtendRight.UpdateAction += delegate(object a, System.EventArgs b) {
                ExtendRight.Enabled = CanEditStructure && CanExtend;
            };
            // 
            // ExtendRightAsOuter_Keyboard
            // 
            this.ExtendRightAsOuter_Keyboard.ActionName = "ExtendRightAsOuter_Keyboard";
            this.ExtendRightAsOuter_Keyboard.ButtonHighlighting = true;
            this.ExtendRightAsOuter_Keyboard.Checked = false;
            this.ExtendRightAsOuter_Keyboard.DisableShortcutInEditMode = false;
            this.ExtendRightAsOuter_Keyboard.EditTransition = EditTransition.SaveTextReEdit;
            this.ExtendRightAsOuter_Keyboard.Enabled = true;
            this.ExtendRightAsOuter_Keyboard.Image = null;
            this.ExtendRightAsOuter_Keyboard.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton; // "ExtendRightAsOuter_Keyboard"
            this.ExtendRightAsOuter_Keyboard.ShortcutKeyAlt = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.LButton;
            this.ExtendRightAsOuter_Keyboard.SliderValue = 0;
            this.ExtendRightAsOuter_Keyboard.SuperTooltipInfo = null;
            this.ExtendRightAsOuter_Keyboard.Tag = null;
            resources.ApplyResources(this.ExtendRightAsOuter_Keyboard, "ExtendRightAsOuter_Keyboard");
            this.ExtendRightAsOuter_Keyboard.Visible = true;
            this.ExtendRightAsOuter_Keyboard.ExecuteAction += ExtendRightAsOuter_Keyboard_ExecuteAction;
            this.ExtendRightAsOuter_Keyboard.UpdateAction += delegate(object a, System.EventArgs b) {
                ExtendRightAsOuter_Keyboard.Enabled = CanEditStructure && CanExtend;
            };
            // 
            // DeleteAll
            // 
            this.DeleteAll.ActionName = "DeleteAll";
            this.DeleteAll.ButtonHighlighting = true;
            this.DeleteAll.Checked = false;
            this.DeleteAll.DisableShortcutInEditMode = false;
            this.DeleteAll.EditTransition = EditTransition.SaveTextReEdit;
            this.DeleteAll.Enabled = true;
            this.DeleteAll.Image = null;
            this.DeleteAll.ShortcutKey = System.Windows.Forms.Keys.None; // "DeleteAll"
            this.DeleteAll.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.DeleteAll.SliderValue = 0;
            this.DeleteAll.SuperTooltipInfo = null;
            this.DeleteAll.Tag = null;
            resources.ApplyResources(this.DeleteAll, "DeleteAll");
            this.DeleteAll.Visible = true;
            this.DeleteAll.ExecuteAction += DeleteAll_ExecuteAction;
            this.DeleteAll.UpdateAction += delegate(object a, System.EventArgs b) {
                this.DeleteAll.Enabled = CanEditStructure && CurrentFernView.ControllerManager.Count > 0;
            };
            // 
            // DisplayTemplatePanelToggle
            // 
            this.DisplayTemplatePanelToggle.ActionName = "DisplayTemplatePanelToggle";
            this.DisplayTemplatePanelToggle.ButtonHighlighting = true;
            this.DisplayTemplatePanelToggle.Checked = true;
            this.DisplayTemplatePanelToggle.DisableShortcutInEditMode = false;
            this.DisplayTemplatePanelToggle.EditTransition = EditTransition.TakeNoAction;
            this.DisplayTemplatePanelToggle.Enabled = true;
            this.DisplayTemplatePanelToggle.Image = null;
            this.DisplayTemplatePanelToggle.ShortcutKey = System.Windows.Forms.Keys.None; // "DisplayTemplatePanelToggle"
            this.DisplayTemplatePanelToggle.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.DisplayTemplatePanelToggle.SliderValue = 0;
            this.DisplayTemplatePanelToggle.SuperTooltipInfo = null;
            this.DisplayTemplatePanelToggle.Tag = null;
            resources.ApplyResources(this.DisplayTemplatePanelToggle, "DisplayTemplatePanelToggle");
            this.DisplayTemplatePanelToggle.Visible = true;
            this.DisplayTemplatePanelToggle.ExecuteAction += delegate(object a, System.EventArgs b) {
                DisplayTemplatePanelToggle.Checked = ! DisplayTemplatePanelToggle.Checked;
                this.App.InstanceServices.Gui.ShowBuildPanel(DisplayTemplatePanelToggle.Checked);
            };
            this.DisplayTemplatePanelToggle.UpdateAction += delegate(object a, System.EventArgs b) {
                UpdateBuildPaneAndTextPaneActions(DisplayTemplatePanelToggle);
            };
            // 
            // DisplayPanelRightToggle
            // 
            this.DisplayPanelRightToggle.ActionName = "DisplayPanelRightToggle";
            this.DisplayPanelRightToggle.ButtonHighlighting = true;
            this.DisplayPanelRightToggle.Checked = false;
            this.DisplayPanelRightToggle.DisableShortcutInEditMode = false;
            this.DisplayPanelRightToggle.EditTransition = EditTransition.TakeNoAction;
            this.DisplayPanelRightToggle.Enabled = true;
            this.DisplayPanelRightToggle.Image = null;
            this.DisplayPanelRightToggle.ShortcutKey = System.Windows.Forms.Keys.None; // "DisplayPanelRightToggle"
            this.DisplayPanelRightToggle.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.DisplayPanelRightToggle.SliderValue = 0;
            this.DisplayPanelRightToggle.SuperTooltipInfo = null;
            this.DisplayPanelRightToggle.Tag = null;
            resources.ApplyResources(this.DisplayPanelRightToggle, "DisplayPanelRightToggle");
            this.DisplayPanelRightToggle.Visible = true;
            this.DisplayPanelRightToggle.ExecuteAction += delegate(object a, System.EventArgs b) {
                DisplayPanelRightToggle.Checked = ! DisplayPanelRightToggle.Checked;
                this.App.InstanceServices.Gui.ShowTextPanel(DisplayPanelRightToggle.Checked);
            };
            this.DisplayPanelRightToggle.UpdateAction += delegate(object a, System.EventArgs b) {
                DisplayPanelRightToggle.Enabled = true;
                UpdateBuildPaneAndTextPaneActions(DisplayPanelRightToggle);
            };
            // 
            // TreeTraversal
            // 
            this.TreeTraversal.ActionName = "TreeTraversal";
            this.TreeTraversal.ButtonHighlighting = true;
            this.TreeTraversal.Checked = false;
            this.TreeTraversal.DisableShortcutInEditMode = false;
            this.TreeTraversal.EditTransition = EditTransition.SaveTextReEdit;
            this.TreeTraversal.Enabled = true;
            this.TreeTraversal.Image = null;
            this.TreeTraversal.ShortcutKey = System.Windows.Forms.Keys.Tab; // "TreeTraversal"
            this.TreeTraversal.ShortcutKeyAlt = System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.LButton;
            this.TreeTraversal.SliderValue = 0;
            this.TreeTraversal.SuperTooltipInfo = null;
            this.TreeTraversal.Tag = null;
            resources.ApplyResources(this.TreeTraversal, "TreeTraversal");
            this.TreeTraversal.Visible = true;
            this.TreeTraversal.ExecuteAction += delegate(object a, System.EventArgs b) {
                INode selection;
                if (Services.ShiftKeyDown)
                    selection = CurrentAbstraction.GetPreviousForBreadthFirst();
                else
                    selection = CurrentAbstraction.GetNextForBreadthFirst();
                if (selection != null)
                    CurrentFernView.SetSelectionOnce(selection);
            };
            this.TreeTraversal.UpdateAction += TreeTraversal_UpdateAction;
            // 
            // AddView
            // 
            this.AddView.ActionName = "AddView";
            this.AddView.ButtonHighlighting = true;
            this.AddView.Checked = false;
            this.AddView.DisableShortcutInEditMode = false;
            this.AddView.EditTransition = EditTransition.TakeNoAction;
            this.AddView.Enabled = true;
            this.AddView.Image = null;
            this.AddView.ShortcutKey = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.V; // "AddView"
            this.AddView.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.AddView.SliderValue = 0;
            this.AddView.SuperTooltipInfo = null;
            this.AddView.Tag = null;
            resources.ApplyResources(this.AddView, "AddView");
            this.AddView.Visible = true;
            this.AddView.ExecuteAction += AddView_ExecuteAction;
            this.AddView.UpdateAction += delegate(object a, System.EventArgs b) {
                this.AddView.Enabled = ViewNotNull;
            };
            // 
            // ReloadTemplates
            // 
            this.ReloadTemplates.ActionName = "ReloadTemplates";
            this.ReloadTemplates.ButtonHighlighting = true;
            this.ReloadTemplates.Checked = false;
            this.ReloadTemplates.DisableShortcutInEditMode = false;
            this.ReloadTemplates.EditTransition = EditTransition.SaveTextReEdit;
            this.ReloadTemplates.Enabled = true;
            this.ReloadTemplates.Image = null;
            this.ReloadTemplates.ShortcutKey = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.R; // "ReloadTemplates"
            this.ReloadTemplates.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ReloadTemplates.SliderValue = 0;
            this.ReloadTemplates.SuperTooltipInfo = null;
            this.ReloadTemplates.Tag = null;
            resources.ApplyResources(this.ReloadTemplates, "ReloadTemplates");
            this.ReloadTemplates.Visible = true;
            this.ReloadTemplates.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.InstanceServices.DocumentType.TemplateManager.ReloadGroups();
            };
            // 
            // ShowMapReferences
            // 
            this.ShowMapReferences.ActionName = "ShowMapReferences";
            this.ShowMapReferences.ButtonHighlighting = true;
            this.ShowMapReferences.Checked = false;
            this.ShowMapReferences.DisableShortcutInEditMode = false;
            this.ShowMapReferences.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowMapReferences.Enabled = true;
            this.ShowMapReferences.Image = null;
            this.ShowMapReferences.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowMapReferences"
            this.ShowMapReferences.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowMapReferences.SliderValue = 0;
            this.ShowMapReferences.SuperTooltipInfo = null;
            this.ShowMapReferences.Tag = null;
            resources.ApplyResources(this.ShowMapReferences, "ShowMapReferences");
            this.ShowMapReferences.Visible = true;
            this.ShowMapReferences.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.ToggleMapReferences();
                this.App.InstanceManager.UserPreferences.ShowMapReferences = CurrentFernView.LayoutManager.ShowMapReferences;
            };
            this.ShowMapReferences.UpdateAction += delegate(object a, System.EventArgs b) {
                ShowMapReferences.Enabled = CurrentFernView != null;
                ShowMapReferences.Checked = CurrentFernView != null &&
                    CurrentFernView.LayoutManager.ShowMapReferences;
            };
            // 
            // NavigateUp
            // 
            this.NavigateUp.ActionName = "NavigateUp";
            this.NavigateUp.ButtonHighlighting = true;
            this.NavigateUp.Checked = false;
            this.NavigateUp.DisableShortcutInEditMode = false;
            this.NavigateUp.EditTransition = EditTransition.SaveTextReEdit;
            this.NavigateUp.Enabled = true;
            this.NavigateUp.Image = null;
            this.NavigateUp.ShortcutKey = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.RButton; // "NavigateUp"
            this.NavigateUp.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.NavigateUp.SliderValue = 0;
            this.NavigateUp.SuperTooltipInfo = null;
            this.NavigateUp.Tag = null;
            resources.ApplyResources(this.NavigateUp, "NavigateUp");
            this.NavigateUp.Visible = true;
            this.NavigateUp.ExecuteAction += delegate(object a, System.EventArgs b) {
                DBC.Require(CanNavigateUp);
                this.CurrentFernView.SetSelectionOnce(this.App.CurrentAbstraction.Parent);
            };
            this.NavigateUp.UpdateAction += delegate(object a, System.EventArgs b) {
                (a as Action).Enabled = CanNavigateUp;
            };
            // 
            // NavigateDown
            // 
            this.NavigateDown.ActionName = "NavigateDown";
            this.NavigateDown.ButtonHighlighting = true;
            this.NavigateDown.Checked = false;
            this.NavigateDown.DisableShortcutInEditMode = false;
            this.NavigateDown.EditTransition = EditTransition.SaveTextReEdit;
            this.NavigateDown.Enabled = true;
            this.NavigateDown.Image = null;
            this.NavigateDown.ShortcutKey = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift; // "NavigateDown"
            this.NavigateDown.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.NavigateDown.SliderValue = 0;
            this.NavigateDown.SuperTooltipInfo = null;
            this.NavigateDown.Tag = null;
            resources.ApplyResources(this.NavigateDown, "NavigateDown");
            this.NavigateDown.Visible = true;
            this.NavigateDown.ExecuteAction += NavigateDown_ExecuteAction;
            this.NavigateDown.UpdateAction += delegate(object a, System.EventArgs b) {
                (a as Action).Enabled = CanNavigateDown;
            };
            // 
            // NavigateIn
            // 
            this.NavigateIn.ActionName = "NavigateIn";
            this.NavigateIn.ButtonHighlighting = true;
            this.NavigateIn.Checked = false;
            this.NavigateIn.DisableShortcutInEditMode = false;
            this.NavigateIn.EditTransition = EditTransition.TakeNoAction;
            this.NavigateIn.Enabled = true;
            this.NavigateIn.Image = null;
            this.NavigateIn.ShortcutKey = System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.LButton; // "NavigateIn"
            this.NavigateIn.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.NavigateIn.SliderValue = 0;
            this.NavigateIn.SuperTooltipInfo = null;
            this.NavigateIn.Tag = null;
            resources.ApplyResources(this.NavigateIn, "NavigateIn");
            this.NavigateIn.Visible = true;
            this.NavigateIn.ExecuteAction += NavigateIn_ExecuteAction;
            this.NavigateIn.UpdateAction += NavigateIn_UpdateAction;
            // 
            // NavigateOut
            // 
            this.NavigateOut.ActionName = "NavigateOut";
            this.NavigateOut.ButtonHighlighting = true;
            this.NavigateOut.Checked = false;
            this.NavigateOut.DisableShortcutInEditMode = true;
            this.NavigateOut.EditTransition = EditTransition.TakeNoAction;
            this.NavigateOut.Enabled = true;
            this.NavigateOut.Image = null;
            this.NavigateOut.ShortcutKey = System.Windows.Forms.Keys.Escape; // "NavigateOut"
            this.NavigateOut.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.NavigateOut.SliderValue = 0;
            this.NavigateOut.SuperTooltipInfo = null;
            this.NavigateOut.Tag = null;
            resources.ApplyResources(this.NavigateOut, "NavigateOut");
            this.NavigateOut.Visible = true;
            this.NavigateOut.ExecuteAction += NavigateOut_ExecuteAction;
            this.NavigateOut.UpdateAction += delegate(object a, System.EventArgs b) {
                NavigateOut.Enabled = InEditMode && CurrentAbstraction != null;
            };
            // 
            // ResetUserPreferences
            // 
            this.ResetUserPreferences.ActionName = "ResetUserPreferences";
            this.ResetUserPreferences.ButtonHighlighting = true;
            this.ResetUserPreferences.Checked = false;
            this.ResetUserPreferences.DisableShortcutInEditMode = false;
            this.ResetUserPreferences.EditTransition = EditTransition.SaveTextReEdit;
            this.ResetUserPreferences.Enabled = true;
            this.ResetUserPreferences.Image = null;
            this.ResetUserPreferences.ShortcutKey = System.Windows.Forms.Keys.None; // "ResetUserPreferences"
            this.ResetUserPreferences.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ResetUserPreferences.SliderValue = 0;
            this.ResetUserPreferences.SuperTooltipInfo = null;
            this.ResetUserPreferences.Tag = null;
            resources.ApplyResources(this.ResetUserPreferences, "ResetUserPreferences");
            this.ResetUserPreferences.Visible = true;
            this.ResetUserPreferences.ExecuteAction += ResetUserPreferences_ExecuteAction;
            this.ResetUserPreferences.UpdateAction += delegate(object a, System.EventArgs b) {
                ResetUserPreferences.Enabled = CurrentFernView != null && this.App.Gui != null;
            };
            // 
            // ShowSupportPage
            // 
            this.ShowSupportPage.ActionName = "ShowSupportPage";
            this.ShowSupportPage.ButtonHighlighting = true;
            this.ShowSupportPage.Checked = false;
            this.ShowSupportPage.DisableShortcutInEditMode = false;
            this.ShowSupportPage.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowSupportPage.Enabled = true;
            this.ShowSupportPage.Image = null;
            this.ShowSupportPage.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowSupportPage"
            this.ShowSupportPage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowSupportPage.SliderValue = 0;
            this.ShowSupportPage.SuperTooltipInfo = null;
            this.ShowSupportPage.Tag = null;
            resources.ApplyResources(this.ShowSupportPage, "ShowSupportPage");
            this.ShowSupportPage.Visible = true;
            // 
            // ShowTrainingPage
            // 
            this.ShowTrainingPage.ActionName = "ShowTrainingPage";
            this.ShowTrainingPage.ButtonHighlighting = true;
            this.ShowTrainingPage.Checked = false;
            this.ShowTrainingPage.DisableShortcutInEditMode = false;
            this.ShowTrainingPage.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowTrainingPage.Enabled = true;
            this.ShowTrainingPage.Image = null;
            this.ShowTrainingPage.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowTrainingPage"
            this.ShowTrainingPage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowTrainingPage.SliderValue = 0;
            this.ShowTrainingPage.SuperTooltipInfo = null;
            this.ShowTrainingPage.Tag = null;
            resources.ApplyResources(this.ShowTrainingPage, "ShowTrainingPage");
            this.ShowTrainingPage.Visible = true;
            // 
            // ShowPurchasePage
            // 
            this.ShowPurchasePage.ActionName = "ShowPurchasePage";
            this.ShowPurchasePage.ButtonHighlighting = true;
            this.ShowPurchasePage.Checked = false;
            this.ShowPurchasePage.DisableShortcutInEditMode = false;
            this.ShowPurchasePage.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowPurchasePage.Enabled = true;
            this.ShowPurchasePage.Image = null;
            this.ShowPurchasePage.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowPurchasePage"
            this.ShowPurchasePage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowPurchasePage.SliderValue = 0;
            this.ShowPurchasePage.SuperTooltipInfo = null;
            this.ShowPurchasePage.Tag = null;
            resources.ApplyResources(this.ShowPurchasePage, "ShowPurchasePage");
            this.ShowPurchasePage.Visible = true;
            // 
            // ShowActivationPage
            // 
            this.ShowActivationPage.ActionName = "ShowActivationPage";
            this.ShowActivationPage.ButtonHighlighting = true;
            this.ShowActivationPage.Checked = false;
            this.ShowActivationPage.DisableShortcutInEditMode = false;
            this.ShowActivationPage.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowActivationPage.Enabled = false;
            this.ShowActivationPage.Image = null;
            this.ShowActivationPage.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowActivationPage"
            this.ShowActivationPage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowActivationPage.SliderValue = 0;
            this.ShowActivationPage.SuperTooltipInfo = null;
            this.ShowActivationPage.Tag = null;
            resources.ApplyResources(this.ShowActivationPage, "ShowActivationPage");
            this.ShowActivationPage.Visible = true;
            this.ShowActivationPage.ExecuteAction += ShowActivationPage_ExecuteAction;
            this.ShowActivationPage.UpdateAction += delegate(object a, System.EventArgs b) {
                ShowActivationPage.Enabled = App.CanActivateOrRenewNow;
            };
            // 
            // ShowFeedbackPage
            // 
            this.ShowFeedbackPage.ActionName = "ShowFeedbackPage";
            this.ShowFeedbackPage.ButtonHighlighting = true;
            this.ShowFeedbackPage.Checked = false;
            this.ShowFeedbackPage.DisableShortcutInEditMode = false;
            this.ShowFeedbackPage.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowFeedbackPage.Enabled = true;
            this.ShowFeedbackPage.Image = null;
            this.ShowFeedbackPage.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowFeedbackPage"
            this.ShowFeedbackPage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowFeedbackPage.SliderValue = 0;
            this.ShowFeedbackPage.SuperTooltipInfo = null;
            this.ShowFeedbackPage.Tag = null;
            resources.ApplyResources(this.ShowFeedbackPage, "ShowFeedbackPage");
            this.ShowFeedbackPage.Visible = true;
            // 
            // ShowWebsiteHome
            // 
            this.ShowWebsiteHome.ActionName = "ShowWebsiteHome";
            this.ShowWebsiteHome.ButtonHighlighting = true;
            this.ShowWebsiteHome.Checked = false;
            this.ShowWebsiteHome.DisableShortcutInEditMode = false;
            this.ShowWebsiteHome.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowWebsiteHome.Enabled = true;
            this.ShowWebsiteHome.Image = null;
            this.ShowWebsiteHome.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowWebsiteHome"
            this.ShowWebsiteHome.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowWebsiteHome.SliderValue = 0;
            this.ShowWebsiteHome.SuperTooltipInfo = null;
            this.ShowWebsiteHome.Tag = null;
            resources.ApplyResources(this.ShowWebsiteHome, "ShowWebsiteHome");
            this.ShowWebsiteHome.Visible = true;
            // 
            // SetTint
            // 
            this.SetTint.ActionName = "SetTint";
            this.SetTint.ButtonHighlighting = true;
            this.SetTint.Checked = false;
            this.SetTint.DisableShortcutInEditMode = false;
            this.SetTint.EditTransition = EditTransition.SaveTextReEdit;
            this.SetTint.Enabled = true;
            this.SetTint.Image = null;
            this.SetTint.ShortcutKey = System.Windows.Forms.Keys.None; // "SetTint"
            this.SetTint.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetTint.SliderValue = 0;
            this.SetTint.SuperTooltipInfo = null;
            this.SetTint.Tag = null;
            resources.ApplyResources(this.SetTint, "SetTint");
            this.SetTint.Visible = true;
            this.SetTint.ExecuteAction += SetTint_ExecuteAction;
            this.SetTint.UpdateAction += delegate(object a, System.EventArgs b) {
                SetTint.Enabled = CanEditContent && CurrentAbstraction != null &&
                    CurrentAbstraction.Flavor.CanTint;
            };
            // 
            // LastTintSet
            // 
            this.LastTintSet.ActionName = "LastTintSet";
            this.LastTintSet.ButtonHighlighting = true;
            this.LastTintSet.Checked = false;
            this.LastTintSet.DisableShortcutInEditMode = false;
            this.LastTintSet.EditTransition = EditTransition.SaveTextReEdit;
            this.LastTintSet.Enabled = true;
            this.LastTintSet.Image = null;
            this.LastTintSet.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T; // "LastTintSet"
            this.LastTintSet.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LastTintSet.SliderValue = 0;
            this.LastTintSet.SuperTooltipInfo = null;
            this.LastTintSet.Tag = null;
            resources.ApplyResources(this.LastTintSet, "LastTintSet");
            this.LastTintSet.Visible = true;
            this.LastTintSet.ExecuteAction += delegate(object a, System.EventArgs b) {
            };
            this.LastTintSet.UpdateAction += LastTintSet_UpdateAction;
            // 
            // ChooseBackgroundImage
            // 
            this.ChooseBackgroundImage.ActionName = "ChooseBackgroundImage";
            this.ChooseBackgroundImage.ButtonHighlighting = true;
            this.ChooseBackgroundImage.Checked = false;
            this.ChooseBackgroundImage.DisableShortcutInEditMode = false;
            this.ChooseBackgroundImage.EditTransition = EditTransition.SaveTextReEdit;
            this.ChooseBackgroundImage.Enabled = true;
            this.ChooseBackgroundImage.Image = null;
            this.ChooseBackgroundImage.ShortcutKey = System.Windows.Forms.Keys.None; // "ChooseBackgroundImage"
            this.ChooseBackgroundImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ChooseBackgroundImage.SliderValue = 0;
            this.ChooseBackgroundImage.SuperTooltipInfo = null;
            this.ChooseBackgroundImage.Tag = null;
            resources.ApplyResources(this.ChooseBackgroundImage, "ChooseBackgroundImage");
            this.ChooseBackgroundImage.Visible = true;
            this.ChooseBackgroundImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                EmbeddableImage image = ChooseImage(ChooseBackgroundImage);
                if (image != null)
                    WorkspaceView.SetBackgroundImage(image, true);
            };
            this.ChooseBackgroundImage.UpdateAction += delegate(object a, System.EventArgs b) {
                ChooseBackgroundImage.Enabled = CanEditContent || CanEditStructure;
            };
            // 
            // ClearBackgroundImage
            // 
            this.ClearBackgroundImage.ActionName = "ClearBackgroundImage";
            this.ClearBackgroundImage.ButtonHighlighting = true;
            this.ClearBackgroundImage.Checked = false;
            this.ClearBackgroundImage.DisableShortcutInEditMode = false;
            this.ClearBackgroundImage.EditTransition = EditTransition.SaveTextReEdit;
            this.ClearBackgroundImage.Enabled = true;
            this.ClearBackgroundImage.Image = null;
            this.ClearBackgroundImage.ShortcutKey = System.Windows.Forms.Keys.None; // "ClearBackgroundImage"
            this.ClearBackgroundImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ClearBackgroundImage.SliderValue = 0;
            this.ClearBackgroundImage.SuperTooltipInfo = null;
            this.ClearBackgroundImage.Tag = null;
            resources.ApplyResources(this.ClearBackgroundImage, "ClearBackgroundImage");
            this.ClearBackgroundImage.Visible = true;
            this.ClearBackgroundImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.SetBackgroundImage(null, true);
            };
            this.ClearBackgroundImage.UpdateAction += ClearBackgroundImage_UpdateAction;
            // 
            // SetBackgroundImage
            // 
            this.SetBackgroundImage.ActionName = "SetBackgroundImage";
            this.SetBackgroundImage.ButtonHighlighting = true;
            this.SetBackgroundImage.Checked = false;
            this.SetBackgroundImage.DisableShortcutInEditMode = false;
            this.SetBackgroundImage.EditTransition = EditTransition.SaveTextReEdit;
            this.SetBackgroundImage.Enabled = true;
            this.SetBackgroundImage.Image = null;
            this.SetBackgroundImage.ShortcutKey = System.Windows.Forms.Keys.None;    // "SetBackgroundImage"
            this.SetBackgroundImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetBackgroundImage.SliderValue = 0;
            this.SetBackgroundImage.SuperTooltipInfo = null;
            this.SetBackgroundImage.Tag = null;
            resources.ApplyResources(this.SetBackgroundImage, "SetBackgroundImage");
            this.SetBackgroundImage.Visible = true;
            this.SetBackgroundImage.ExecuteAction += SetBackgroundImage_ExecuteAction;
            this.SetBackgroundImage.UpdateAction += SetBackgroundImage_UpdateAction;
            // 
            // SetBackgroundImageVisibility
            // 
            this.SetBackgroundImageVisibility.ActionName = "SetBackgroundImageVisibility";
            this.SetBackgroundImageVisibility.ButtonHighlighting = true;
            this.SetBackgroundImageVisibility.Checked = false;
            this.SetBackgroundImageVisibility.DisableShortcutInEditMode = false;
            this.SetBackgroundImageVisibility.EditTransition = EditTransition.SaveTextReEdit;
            this.SetBackgroundImageVisibility.Enabled = true;
            this.SetBackgroundImageVisibility.Image = null;
            this.SetBackgroundImageVisibility.ShortcutKey = System.Windows.Forms.Keys.None; // "SetBackgroundImageVisibility"
            this.SetBackgroundImageVisibility.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetBackgroundImageVisibility.SliderValue = 0;
            this.SetBackgroundImageVisibility.SuperTooltipInfo = null;
            this.SetBackgroundImageVisibility.Tag = null;
            resources.ApplyResources(this.SetBackgroundImageVisibility, "SetBackgroundImageVisibility");
            this.SetBackgroundImageVisibility.Visible = true;
            this.SetBackgroundImageVisibility.ExecuteAction += delegate(object a, System.EventArgs b) {
                DBC.Require(a is DevComponents.DotNetBar.Controls.Slider);
                float v = (a as DevComponents.DotNetBar.Controls.Slider).Value *
                    BackgroundImageVisibilityStep;
                if (v < 0f) v = 0f;
                WorkspaceView.SetOpacity(v);
            };
            this.SetBackgroundImageVisibility.UpdateAction += SetBackgroundImageVisibility_UpdateAction;
            // 
            // ShowForumPage
            // 
            this.ShowForumPage.ActionName = "ShowForumPage";
            this.ShowForumPage.ButtonHighlighting = true;
            this.ShowForumPage.Checked = false;
            this.ShowForumPage.DisableShortcutInEditMode = false;
            this.ShowForumPage.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowForumPage.Enabled = true;
            this.ShowForumPage.Image = null;
            this.ShowForumPage.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowForumPage"
            this.ShowForumPage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowForumPage.SliderValue = 0;
            this.ShowForumPage.SuperTooltipInfo = null;
            this.ShowForumPage.Tag = null;
            resources.ApplyResources(this.ShowForumPage, "ShowForumPage");
            this.ShowForumPage.Visible = true;
            // 
            // TextOutlineCopyAll
            // 
            this.TextOutlineCopyAll.ActionName = "CopyTextOutline";
            this.TextOutlineCopyAll.ButtonHighlighting = true;
            this.TextOutlineCopyAll.Checked = false;
            this.TextOutlineCopyAll.DisableShortcutInEditMode = false;
            this.TextOutlineCopyAll.EditTransition = EditTransition.TakeNoAction;
            this.TextOutlineCopyAll.Enabled = true;
            this.TextOutlineCopyAll.Image = null;
            this.TextOutlineCopyAll.ShortcutKey = System.Windows.Forms.Keys.None; // "TextOutlineCopyAll"
            this.TextOutlineCopyAll.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.TextOutlineCopyAll.SliderValue = 0;
            this.TextOutlineCopyAll.SuperTooltipInfo = null;
            this.TextOutlineCopyAll.Tag = null;
            resources.ApplyResources(this.TextOutlineCopyAll, "TextOutlineCopyAll");
            this.TextOutlineCopyAll.Visible = true;
            this.TextOutlineCopyAll.ExecuteAction += TextOutlineCopyAll_ExecuteAction;
            this.TextOutlineCopyAll.UpdateAction += delegate(object a, System.EventArgs b) {
                TextOutlineCopyAll.Enabled = this.App.TextView != null && App.TextView.MapShown;
            };
            // 
            // FullScreenToggle
            // 
            this.FullScreenToggle.ActionName = "FullScreenToggle";
            this.FullScreenToggle.ButtonHighlighting = true;
            this.FullScreenToggle.Checked = false;
            this.FullScreenToggle.DisableShortcutInEditMode = false;
            this.FullScreenToggle.EditTransition = EditTransition.TakeNoAction;
            this.FullScreenToggle.Enabled = true;
            this.FullScreenToggle.Image = null;
            this.FullScreenToggle.ShortcutKey = System.Windows.Forms.Keys.F11; // "FullScreenToggle"
            this.FullScreenToggle.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.FullScreenToggle.SliderValue = 0;
            this.FullScreenToggle.SuperTooltipInfo = null;
            this.FullScreenToggle.Tag = null;
            resources.ApplyResources(this.FullScreenToggle, "FullScreenToggle");
            this.FullScreenToggle.Visible = true;
            this.FullScreenToggle.ExecuteAction += FullScreenToggle_ExecuteAction;
            // 
            // AutoEvaluateMap
            // 
            this.AutoEvaluateMap.ActionName = "AutoEvaluateMap";
            this.AutoEvaluateMap.ButtonHighlighting = true;
            this.AutoEvaluateMap.Checked = false;
            this.AutoEvaluateMap.DisableShortcutInEditMode = false;
            this.AutoEvaluateMap.EditTransition = EditTransition.SaveTextReEdit;
            this.AutoEvaluateMap.Enabled = true;
            this.AutoEvaluateMap.Image = null;
            this.AutoEvaluateMap.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.E; // "AutoEvaluateMap"
            this.AutoEvaluateMap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.AutoEvaluateMap.SliderValue = 0;
            this.AutoEvaluateMap.SuperTooltipInfo = null;
            this.AutoEvaluateMap.Tag = null;
            resources.ApplyResources(this.AutoEvaluateMap, "AutoEvaluateMap");
            this.AutoEvaluateMap.Visible = true;
            this.AutoEvaluateMap.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.AutoEvaluateMap(CurrentAbstraction);
            };
            this.AutoEvaluateMap.UpdateAction += delegate(object a, System.EventArgs b) {
                AutoEvaluateMap.Enabled = CanEditContent && CurrentAbstraction != null;
            };
            // 
            // FrameGrab
            // 
            this.FrameGrab.ActionName = "FrameGrab";
            this.FrameGrab.ButtonHighlighting = true;
            this.FrameGrab.Checked = false;
            this.FrameGrab.DisableShortcutInEditMode = false;
            this.FrameGrab.EditTransition = EditTransition.TakeNoAction;
            this.FrameGrab.Enabled = true;
            this.FrameGrab.Image = null;
            this.FrameGrab.ShortcutKey = System.Windows.Forms.Keys.F7; // "FrameGrab"
            this.FrameGrab.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.FrameGrab.SliderValue = 0;
            this.FrameGrab.SuperTooltipInfo = null;
            this.FrameGrab.Tag = null;
            resources.ApplyResources(this.FrameGrab, "FrameGrab");
            this.FrameGrab.Visible = true;
            this.FrameGrab.ExecuteAction += FrameGrab_ExecuteAction;
            this.FrameGrab.UpdateAction += delegate(object a, System.EventArgs b) {
                FrameGrab.Enabled = CurrentFernView != null;
            };
            // 
            // FrameNext
            // 
            this.FrameNext.ActionName = "FrameNext";
            this.FrameNext.ButtonHighlighting = true;
            this.FrameNext.Checked = false;
            this.FrameNext.DisableShortcutInEditMode = false;
            this.FrameNext.EditTransition = EditTransition.SaveTextExitEdit;
            this.FrameNext.Enabled = true;
            this.FrameNext.Image = null;
            this.FrameNext.ShortcutKey = System.Windows.Forms.Keys.F6; // "FrameNext"
            this.FrameNext.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.FrameNext.SliderValue = 0;
            this.FrameNext.SuperTooltipInfo = null;
            this.FrameNext.Tag = null;
            resources.ApplyResources(this.FrameNext, "FrameNext");
            this.FrameNext.Visible = true;
            this.FrameNext.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.CurrentFernView.Presentation.GoNext();
            };
            this.FrameNext.UpdateAction += FrameNext_UpdateAction;
            // 
            // FramesClearAll
            // 
            this.FramesClearAll.ActionName = "FramesClearAll";
            this.FramesClearAll.ButtonHighlighting = true;
            this.FramesClearAll.Checked = false;
            this.FramesClearAll.DisableShortcutInEditMode = false;
            this.FramesClearAll.EditTransition = EditTransition.SaveTextReEdit;
            this.FramesClearAll.Enabled = true;
            this.FramesClearAll.Image = null;
            this.FramesClearAll.ShortcutKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F7; // "FramesClearAll"
            this.FramesClearAll.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.FramesClearAll.SliderValue = 0;
            this.FramesClearAll.SuperTooltipInfo = null;
            this.FramesClearAll.Tag = null;
            resources.ApplyResources(this.FramesClearAll, "FramesClearAll");
            this.FramesClearAll.Visible = true;
            this.FramesClearAll.ExecuteAction += FramesClearAll_ExecuteAction;
            this.FramesClearAll.UpdateAction += FramesClearAll_UpdateAction;
            // 
            // CopyAsHtml
            // 
            this.CopyAsHtml.ActionName = "CopyAsHtml";
            this.CopyAsHtml.ButtonHighlighting = true;
            this.CopyAsHtml.Checked = false;
            this.CopyAsHtml.DisableShortcutInEditMode = false;
            this.CopyAsHtml.EditTransition = EditTransition.TakeNoAction;
            this.CopyAsHtml.Enabled = true;
            this.CopyAsHtml.Image = null;
            this.CopyAsHtml.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyAsHtml"
            this.CopyAsHtml.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyAsHtml.SliderValue = 0;
            this.CopyAsHtml.SuperTooltipInfo = null;
            this.CopyAsHtml.Tag = null;
            resources.ApplyResources(this.CopyAsHtml, "CopyAsHtml");
            this.CopyAsHtml.Visible = true;
            this.CopyAsHtml.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.CurrentFernView.CopyAsHtml();
            };
            this.CopyAsHtml.UpdateAction += CopyAsHtml_UpdateAction;
            // 
            // NextMap
            // 
            this.NextMap.ActionName = "NextMap";
            this.NextMap.ButtonHighlighting = true;
            this.NextMap.Checked = false;
            this.NextMap.DisableShortcutInEditMode = false;
            this.NextMap.EditTransition = EditTransition.SaveTextExitEdit;
            this.NextMap.Enabled = true;
            this.NextMap.Image = null;
            this.NextMap.ShortcutKey = System.Windows.Forms.Keys.None; // "NextMap"
            this.NextMap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.NextMap.SliderValue = 0;
            this.NextMap.SuperTooltipInfo = null;
            this.NextMap.Tag = null;
            resources.ApplyResources(this.NextMap, "NextMap");
            this.NextMap.Visible = true;
            this.NextMap.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.CurrentFernView.SelectNextMap();
            };
            this.NextMap.UpdateAction += delegate(object a, System.EventArgs b) {
                this.NextMap.Enabled = CurrentFernView != null && !CurrentFernView.InEditMode &&
                    CurrentFernView.CanSelectNextMap;
            };
            // 
            // SetVisibility
            // 
            this.SetVisibility.ActionName = "SetVisibility";
            this.SetVisibility.ButtonHighlighting = true;
            this.SetVisibility.Checked = false;
            this.SetVisibility.DisableShortcutInEditMode = false;
            this.SetVisibility.EditTransition = EditTransition.SaveTextReEdit;
            this.SetVisibility.Enabled = true;
            this.SetVisibility.Image = null;
            this.SetVisibility.ShortcutKey = System.Windows.Forms.Keys.None; // "SetVisibility"
            this.SetVisibility.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetVisibility.SliderValue = 0;
            this.SetVisibility.SuperTooltipInfo = null;
            this.SetVisibility.Tag = null;
            resources.ApplyResources(this.SetVisibility, "SetVisibility");
            this.SetVisibility.Visible = true;
            this.SetVisibility.ExecuteAction += delegate(object a, System.EventArgs b) {
                DBC.Require(a is DevComponents.DotNetBar.Controls.Slider);
                DevComponents.DotNetBar.Controls.Slider s
                    = a as DevComponents.DotNetBar.Controls.Slider;
                double v;
                if (s.Value == s.Maximum) v = 1;
                else v = FormatDouble(VisibilityStep * s.Value);
                WorkspaceView.SetVisibility(v);
                SetVisibilityRefresh();
            };
            this.SetVisibility.UpdateAction += delegate(object a, System.EventArgs b) {
                SetVisibility.Enabled = CurrentFernView != null;
                int sliderValue = CurrentVisibilitySliderValue;
                if (SetVisibility.Enabled && SetVisibility.Items.Count > 0 &&
                    SetVisibility.SliderValue != sliderValue)
                    SetVisibility.SliderValue = sliderValue;
            };
            // 
            // ResetScratchpadText
            // 
            this.ResetScratchpadText.ActionName = "ResetScratchpadText";
            this.ResetScratchpadText.ButtonHighlighting = true;
            this.ResetScratchpadText.Checked = false;
            this.ResetScratchpadText.DisableShortcutInEditMode = false;
            this.ResetScratchpadText.EditTransition = EditTransition.SaveTextReEdit;
            this.ResetScratchpadText.Enabled = true;
            this.ResetScratchpadText.Image = null;
            this.ResetScratchpadText.ShortcutKey = System.Windows.Forms.Keys.None; // "ResetScratchpadText"
            this.ResetScratchpadText.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ResetScratchpadText.SliderValue = 0;
            this.ResetScratchpadText.SuperTooltipInfo = null;
            this.ResetScratchpadText.Tag = null;
            resources.ApplyResources(this.ResetScratchpadText, "ResetScratchpadText");
            this.ResetScratchpadText.Visible = true;
            this.ResetScratchpadText.ExecuteAction += ResetScratchpadText_ExecuteAction;
            this.ResetScratchpadText.UpdateAction += delegate(object a, System.EventArgs b) {
                ResetScratchpadText.Enabled = CanEditContent &&
                    App.Gui.GetScratchpadText() != DefaultScratchpadText;
            };
            // 
            // ClearScratchpadText
            // 
            this.ClearScratchpadText.ActionName = "ClearScratchpadText";
            this.ClearScratchpadText.ButtonHighlighting = true;
            this.ClearScratchpadText.Checked = false;
            this.ClearScratchpadText.DisableShortcutInEditMode = false;
            this.ClearScratchpadText.EditTransition = EditTransition.SaveTextReEdit;
            this.ClearScratchpadText.Enabled = true;
            this.ClearScratchpadText.Image = null;
            this.ClearScratchpadText.ShortcutKey = System.Windows.Forms.Keys.None; // "ClearScratchpadText"
            this.ClearScratchpadText.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ClearScratchpadText.SliderValue = 0;
            this.ClearScratchpadText.SuperTooltipInfo = null;
            this.ClearScratchpadText.Tag = null;
            resources.ApplyResources(this.ClearScratchpadText, "ClearScratchpadText");
            this.ClearScratchpadText.Visible = true;
            this.ClearScratchpadText.ExecuteAction += delegate(object a, System.EventArgs b) {
                App.Gui.SetScratchpadText(string.Empty);
            };
            this.ClearScratchpadText.UpdateAction += delegate(object a, System.EventArgs b) {
                ClearScratchpadText.Enabled = CanEditContent;
            };
            // 
            // ClearNodeImage
            // 
            this.ClearNodeImage.ActionName = "ClearNodeImage";
            this.ClearNodeImage.ButtonHighlighting = true;
            this.ClearNodeImage.Checked = false;
            this.ClearNodeImage.DisableShortcutInEditMode = false;
            this.ClearNodeImage.EditTransition = EditTransition.SaveTextReEdit;
            this.ClearNodeImage.Enabled = true;
            this.ClearNodeImage.Image = null;
            this.ClearNodeImage.ShortcutKey = System.Windows.Forms.Keys.None; // "ClearNodeImage"
            this.ClearNodeImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ClearNodeImage.SliderValue = 0;
            this.ClearNodeImage.SuperTooltipInfo = null;
            this.ClearNodeImage.Tag = null;
            resources.ApplyResources(this.ClearNodeImage, "ClearNodeImage");
            this.ClearNodeImage.Visible = true;
            this.ClearNodeImage.ExecuteAction += ClearNodeImage_ExecuteAction;
            this.ClearNodeImage.UpdateAction += delegate(object a, System.EventArgs b) {
                ClearNodeImage.Visible = CurrentAbstraction != null &&
                    CurrentAbstraction.ImageKey != string.Empty;
                ClearNodeImage.Enabled = CanEditContent && CurrentAbstraction != null &&
                    CurrentAbstraction.ImageKey != string.Empty &&
                    !CurrentAbstraction.IsPureImage && CurrentShape.FernFlavor.CanToggleImageSize;
            };
            // 
            // TrimCurrentMap
            // 
            this.TrimCurrentMap.ActionName = "TrimCurrentMap";
            this.TrimCurrentMap.ButtonHighlighting = true;
            this.TrimCurrentMap.Checked = false;
            this.TrimCurrentMap.DisableShortcutInEditMode = false;
            this.TrimCurrentMap.EditTransition = EditTransition.SaveTextReEdit;
            this.TrimCurrentMap.Enabled = true;
            this.TrimCurrentMap.Image = null;
            this.TrimCurrentMap.ShortcutKey = System.Windows.Forms.Keys.None; // "TrimCurrentMap"
            this.TrimCurrentMap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.TrimCurrentMap.SliderValue = 0;
            this.TrimCurrentMap.SuperTooltipInfo = null;
            this.TrimCurrentMap.Tag = null;
            resources.ApplyResources(this.TrimCurrentMap, "TrimCurrentMap");
            this.TrimCurrentMap.Visible = true;
            this.TrimCurrentMap.ExecuteAction += delegate(object a, System.EventArgs b) {
                FernView view = CurrentFernView;
                view.Trim(view.Selection.MyRoot, true);
            };
            this.TrimCurrentMap.UpdateAction += delegate(object a, System.EventArgs b) {
                TrimCurrentMap.Enabled = CanEditStructure && CurrentFernView.Selection != null;
            };
            // 
            // ToggleEnforceLevels
            // 
            this.ToggleEnforceLevels.ActionName = "ToggleEnforceLevels";
            this.ToggleEnforceLevels.ButtonHighlighting = true;
            this.ToggleEnforceLevels.Checked = false;
            this.ToggleEnforceLevels.DisableShortcutInEditMode = false;
            this.ToggleEnforceLevels.EditTransition = EditTransition.SaveTextReEdit;
            this.ToggleEnforceLevels.Enabled = true;
            this.ToggleEnforceLevels.Image = null;
            this.ToggleEnforceLevels.ShortcutKey = System.Windows.Forms.Keys.None; // "ToggleEnforceLevels"
            this.ToggleEnforceLevels.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ToggleEnforceLevels.SliderValue = 0;
            this.ToggleEnforceLevels.SuperTooltipInfo = null;
            this.ToggleEnforceLevels.Tag = null;
            resources.ApplyResources(this.ToggleEnforceLevels, "ToggleEnforceLevels");
            this.ToggleEnforceLevels.Visible = true;
            this.ToggleEnforceLevels.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.LayoutManager.ToggleEnforceLevels();
            };
            this.ToggleEnforceLevels.UpdateAction += ToggleEnforceLevels_UpdateAction;
            // 
            // SetImageToThumbnail
            // 
            this.SetImageToThumbnail.ActionName = "SetImageToThumbnail";
            this.SetImageToThumbnail.ButtonHighlighting = true;
            this.SetImageToThumbnail.Checked = false;
            this.SetImageToThumbnail.DisableShortcutInEditMode = false;
            this.SetImageToThumbnail.EditTransition = EditTransition.SaveTextReEdit;
            this.SetImageToThumbnail.Enabled = true;
            this.SetImageToThumbnail.Image = null;
            this.SetImageToThumbnail.ShortcutKey = System.Windows.Forms.Keys.None; // "SetImageToThumbnail"
            this.SetImageToThumbnail.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetImageToThumbnail.SliderValue = 0;
            this.SetImageToThumbnail.SuperTooltipInfo = null;
            this.SetImageToThumbnail.Tag = null;
            resources.ApplyResources(this.SetImageToThumbnail, "SetImageToThumbnail");
            this.SetImageToThumbnail.Visible = true;
            this.SetImageToThumbnail.ExecuteAction += SetImageToThumbnail_ExecuteAction;
            this.SetImageToThumbnail.UpdateAction += SetImageToThumbnail_UpdateAction;
            // 
            // SetImageToBoxWidth
            // 
            this.SetImageToBoxWidth.ActionName = "SetImageToBoxWidth";
            this.SetImageToBoxWidth.ButtonHighlighting = true;
            this.SetImageToBoxWidth.Checked = false;
            this.SetImageToBoxWidth.DisableShortcutInEditMode = false;
            this.SetImageToBoxWidth.EditTransition = EditTransition.SaveTextReEdit;
            this.SetImageToBoxWidth.Enabled = true;
            this.SetImageToBoxWidth.Image = null;
            this.SetImageToBoxWidth.ShortcutKey = System.Windows.Forms.Keys.None; // "SetImageToBoxWidth"
            this.SetImageToBoxWidth.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetImageToBoxWidth.SliderValue = 0;
            this.SetImageToBoxWidth.SuperTooltipInfo = null;
            this.SetImageToBoxWidth.Tag = null;
            resources.ApplyResources(this.SetImageToBoxWidth, "SetImageToBoxWidth");
            this.SetImageToBoxWidth.Visible = true;
            this.SetImageToBoxWidth.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.SetImageWidth(CurrentAbstraction,
                    CurrentFernView.GetPresentation(CurrentAbstraction).MaxImageWidth);
            };
            this.SetImageToBoxWidth.UpdateAction += SetImageToBoxWidth_UpdateAction;
            // 
            // AddNote
            // 
            this.AddNote.ActionName = "AddNote";
            this.AddNote.ButtonHighlighting = true;
            this.AddNote.Checked = false;
            this.AddNote.DisableShortcutInEditMode = false;
            this.AddNote.EditTransition = EditTransition.SaveTextExitEdit;
            this.AddNote.Enabled = true;
            this.AddNote.Image = null;
            this.AddNote.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.N; // "AddNote"
            this.AddNote.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.AddNote.SliderValue = 0;
            this.AddNote.SuperTooltipInfo = null;
            this.AddNote.Tag = null;
            resources.ApplyResources(this.AddNote, "AddNote");
            this.AddNote.Visible = true;
            this.AddNote.ExecuteAction += AddNote_ExecuteAction;
            this.AddNote.UpdateAction += delegate(object a, System.EventArgs b) {
                this.AddNote.Enabled = CanEditStructure;
            };
            // 
            // AppEditThemesAction
            // 
            this.AppEditThemesAction.ActionName = "AppEditThemesAction";
            this.AppEditThemesAction.ButtonHighlighting = true;
            this.AppEditThemesAction.Checked = false;
            this.AppEditThemesAction.DisableShortcutInEditMode = false;
            this.AppEditThemesAction.EditTransition = EditTransition.SaveTextReEdit;
            this.AppEditThemesAction.Enabled = true;
            this.AppEditThemesAction.Image = null;
            this.AppEditThemesAction.ShortcutKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Control; // "AppEditThemesAction"
            this.AppEditThemesAction.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.AppEditThemesAction.SliderValue = 0;
            this.AppEditThemesAction.SuperTooltipInfo = null;
            this.AppEditThemesAction.Tag = null;
            resources.ApplyResources(this.AppEditThemesAction, "AppEditThemesAction");
            this.AppEditThemesAction.Visible = true;
            this.AppEditThemesAction.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.Gui.ShowTemplateEditor();
            };
            this.AppEditThemesAction.UpdateAction += AppEditThemesAction_UpdateAction;
            // 
            // ToggleContextHull
            // 
            this.ToggleContextHull.ActionName = "ToggleContextHull";
            this.ToggleContextHull.ButtonHighlighting = true;
            this.ToggleContextHull.Checked = false;
            this.ToggleContextHull.DisableShortcutInEditMode = false;
            this.ToggleContextHull.EditTransition = EditTransition.TakeNoAction;
            this.ToggleContextHull.Enabled = true;
            this.ToggleContextHull.Image = null;
            this.ToggleContextHull.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L; // "ToggleContextHull"
            this.ToggleContextHull.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ToggleContextHull.SliderValue = 0;
            this.ToggleContextHull.SuperTooltipInfo = null;
            this.ToggleContextHull.Tag = null;
            resources.ApplyResources(this.ToggleContextHull, "ToggleContextHull");
            this.ToggleContextHull.Visible = true;
            this.ToggleContextHull.ExecuteAction += ToggleContextHull_ExecuteAction;
            this.ToggleContextHull.UpdateAction += delegate(object a, System.EventArgs b) {
                ToggleContextHull.Enabled = CurrentFernView != null;
                ToggleContextHull.Checked = CurrentFernView != null &&
                    CurrentFernView.EvaluationMode.ShowContextHull;
            };
            // 
            // InsertImage
            // 
            this.InsertImage.ActionName = "InsertImage";
            this.InsertImage.ButtonHighlighting = true;
            this.InsertImage.Checked = false;
            this.InsertImage.DisableShortcutInEditMode = false;
            this.InsertImage.EditTransition = EditTransition.SaveTextReEdit;
            this.InsertImage.Enabled = true;
            this.InsertImage.Image = null;
            this.InsertImage.ShortcutKey = System.Windows.Forms.Keys.None; // "InsertImage"
            this.InsertImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.InsertImage.SliderValue = 0;
            this.InsertImage.SuperTooltipInfo = null;
            this.InsertImage.Tag = null;
            resources.ApplyResources(this.InsertImage, "InsertImage");
            this.InsertImage.Visible = true;
            this.InsertImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                EmbeddableImage image = ChooseImage(InsertImage);

                if (image != null)
                {
                    IFileDialogMgmt dialogs = this.App.InstanceServices.Dialogs;
                    string key = ImageCache.GetValidImageKey(dialogs.LastPath);
                    ImageCache.DeregisterImage(key);
                    ImageCache.RegisterImage(key, image);
                    if (CurrentAbstraction != null)
                        this.App.SetImageKey(CurrentAbstraction, key, true);
                    else
                    {
                        this.App.StartBlock();
                        INode node = this.App.Create(NodeFlavor.FirstLevelSupportStmt, true);
                        node.IsPureImage = true;
                        this.App.SetImageKey(CurrentAbstraction, key, true);
                        this.App.EndBlock();
                    }
                }
            };
            this.InsertImage.UpdateAction += delegate(object a, System.EventArgs b) {
                InsertImage.Enabled = CanEditStructure;
            };
            // 
            // SetMapOverviewOn
            // 
            this.SetMapOverviewOn.ActionName = "SetMapOverviewOn";
            this.SetMapOverviewOn.ButtonHighlighting = true;
            this.SetMapOverviewOn.Checked = false;
            this.SetMapOverviewOn.DisableShortcutInEditMode = false;
            this.SetMapOverviewOn.EditTransition = EditTransition.SaveTextReEdit;
            this.SetMapOverviewOn.Enabled = true;
            this.SetMapOverviewOn.Image = null;
            this.SetMapOverviewOn.ShortcutKey = System.Windows.Forms.Keys.None; // "SetMapOverviewOn"
            this.SetMapOverviewOn.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetMapOverviewOn.SliderValue = 0;
            this.SetMapOverviewOn.SuperTooltipInfo = null;
            this.SetMapOverviewOn.Tag = null;
            resources.ApplyResources(this.SetMapOverviewOn, "SetMapOverviewOn");
            this.SetMapOverviewOn.Visible = true;
            this.SetMapOverviewOn.ExecuteAction += SetMapOverviewOn_ExecuteAction;
            this.SetMapOverviewOn.UpdateAction += SetMapOverviewOn_UpdateAction;
            // 
            // SetMapOverviewOff
            // 
            this.SetMapOverviewOff.ActionName = "SetMapOverviewOff";
            this.SetMapOverviewOff.ButtonHighlighting = true;
            this.SetMapOverviewOff.Checked = false;
            this.SetMapOverviewOff.DisableShortcutInEditMode = false;
            this.SetMapOverviewOff.EditTransition = EditTransition.SaveTextReEdit;
            this.SetMapOverviewOff.Enabled = true;
            this.SetMapOverviewOff.Image = null;
            this.SetMapOverviewOff.ShortcutKey = System.Windows.Forms.Keys.None; // "SetMapOverviewOff"
            this.SetMapOverviewOff.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetMapOverviewOff.SliderValue = 0;
            this.SetMapOverviewOff.SuperTooltipInfo = null;
            this.SetMapOverviewOff.Tag = null;
            resources.ApplyResources(this.SetMapOverviewOff, "SetMapOverviewOff");
            this.SetMapOverviewOff.Visible = true;
            this.SetMapOverviewOff.ExecuteAction += SetMapOverviewOff_ExecuteAction;
            this.SetMapOverviewOff.UpdateAction += delegate(object a, System.EventArgs b) {
                UpdateMapOverview(SetMapOverviewOff, DisplayOption.Off);
            };
            // 
            // SetMapOverviewAuto
            // 
            this.SetMapOverviewAuto.ActionName = "SetMapOverviewAuto";
            this.SetMapOverviewAuto.ButtonHighlighting = true;
            this.SetMapOverviewAuto.Checked = false;
            this.SetMapOverviewAuto.DisableShortcutInEditMode = false;
            this.SetMapOverviewAuto.EditTransition = EditTransition.SaveTextReEdit;
            this.SetMapOverviewAuto.Enabled = true;
            this.SetMapOverviewAuto.Image = null;
            this.SetMapOverviewAuto.ShortcutKey = System.Windows.Forms.Keys.None; // "SetMapOverviewAuto"
            this.SetMapOverviewAuto.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.SetMapOverviewAuto.SliderValue = 0;
            this.SetMapOverviewAuto.SuperTooltipInfo = null;
            this.SetMapOverviewAuto.Tag = null;
            resources.ApplyResources(this.SetMapOverviewAuto, "SetMapOverviewAuto");
            this.SetMapOverviewAuto.Visible = true;
            this.SetMapOverviewAuto.ExecuteAction += SetMapOverviewAuto_ExecuteAction;
            this.SetMapOverviewAuto.UpdateAction += delegate(object a, System.EventArgs b) {
                UpdateMapOverview(SetMapOverviewAuto, DisplayOption.Auto);
            };
            // 
            // ChangeTypeToLast
            // 
            this.ChangeTypeToLast.ActionName = "ChangeTypeToLast";
            this.ChangeTypeToLast.ButtonHighlighting = true;
            this.ChangeTypeToLast.Checked = false;
            this.ChangeTypeToLast.DisableShortcutInEditMode = false;
            this.ChangeTypeToLast.EditTransition = EditTransition.SaveTextReEdit;
            this.ChangeTypeToLast.Enabled = true;
            this.ChangeTypeToLast.Image = null;
            this.ChangeTypeToLast.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T; // "ChangeTypeToLast"
            this.ChangeTypeToLast.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ChangeTypeToLast.SliderValue = 0;
            this.ChangeTypeToLast.SuperTooltipInfo = null;
            this.ChangeTypeToLast.Tag = null;
            this.ChangeTypeToLast.Text = null;
            this.ChangeTypeToLast.Visible = true;
            this.ChangeTypeToLast.ExecuteAction += delegate(object a, System.EventArgs b) {
                ChangeNodeTypeTo(CurrentAbstraction, GetAlternateLastType(CurrentAbstraction));
            };
            this.ChangeTypeToLast.UpdateAction += ChangeTypeToLast_UpdateAction;
            // 
            // ChangeTypeTo
            // 
            this.ChangeTypeTo.ActionName = "ChangeTypeTo";
            this.ChangeTypeTo.ButtonHighlighting = true;
            this.ChangeTypeTo.Checked = false;
            this.ChangeTypeTo.DisableShortcutInEditMode = false;
            this.ChangeTypeTo.EditTransition = EditTransition.SaveTextReEdit;
            this.ChangeTypeTo.Enabled = true;
            this.ChangeTypeTo.Image = null;
            this.ChangeTypeTo.ShortcutKey = System.Windows.Forms.Keys.None; // "ChangeTypeTo"
            this.ChangeTypeTo.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ChangeTypeTo.SliderValue = 0;
            this.ChangeTypeTo.SuperTooltipInfo = null;
            this.ChangeTypeTo.Tag = null;
            resources.ApplyResources(this.ChangeTypeTo, "ChangeTypeTo");
            this.ChangeTypeTo.Visible = true;
            this.ChangeTypeTo.ExecuteAction += ChangeTypeTo_ExecuteAction;
            this.ChangeTypeTo.UpdateAction += delegate(object a, System.EventArgs b) {
                ChangeTypeTo.Enabled = CanChangeTypeWithValidSelection();
            };
            // 
            // ShowHyperlinkEditor
            // 
            this.ShowHyperlinkEditor.ActionName = "ShowHyperlinkEditor";
            this.ShowHyperlinkEditor.ButtonHighlighting = true;
            this.ShowHyperlinkEditor.Checked = false;
            this.ShowHyperlinkEditor.DisableShortcutInEditMode = false;
            this.ShowHyperlinkEditor.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowHyperlinkEditor.Enabled = true;
            this.ShowHyperlinkEditor.Image = null;
            this.ShowHyperlinkEditor.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K; // "ShowHyperlinkEditor"
            this.ShowHyperlinkEditor.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowHyperlinkEditor.SliderValue = 0;
            this.ShowHyperlinkEditor.SuperTooltipInfo = null;
            this.ShowHyperlinkEditor.Tag = null;
            resources.ApplyResources(this.ShowHyperlinkEditor, "ShowHyperlinkEditor");
            this.ShowHyperlinkEditor.Visible = true;
            this.ShowHyperlinkEditor.ExecuteAction += delegate(object a, System.EventArgs b) {
                if (CurrentAbstraction == null)
                {
                    this.App.Create(NodeFlavor.FirstLevelSupportStmt, a is DevComponents.DotNetBar.ButtonItem);
                    WorkspaceView.Refresh();
                }
                this.App.Gui.ShowHyperlinkEditor();
            };
            this.ShowHyperlinkEditor.UpdateAction += delegate(object a, System.EventArgs b) {
                ShowHyperlinkEditor.Enabled = CanEditContent && CurrentAbstraction != null;
            };
            // 
            // RemoveHyperlink
            // 
            this.RemoveHyperlink.ActionName = "RemoveHyperlink";
            this.RemoveHyperlink.ButtonHighlighting = true;
            this.RemoveHyperlink.Checked = false;
            this.RemoveHyperlink.DisableShortcutInEditMode = false;
            this.RemoveHyperlink.EditTransition = EditTransition.SaveTextReEdit;
            this.RemoveHyperlink.Enabled = true;
            this.RemoveHyperlink.Image = null;
            this.RemoveHyperlink.ShortcutKey = System.Windows.Forms.Keys.None; // "RemoveHyperlink"
            this.RemoveHyperlink.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.RemoveHyperlink.SliderValue = 0;
            this.RemoveHyperlink.SuperTooltipInfo = null;
            this.RemoveHyperlink.Tag = null;
            resources.ApplyResources(this.RemoveHyperlink, "RemoveHyperlink");
            this.RemoveHyperlink.Visible = true;
            this.RemoveHyperlink.ExecuteAction += delegate(object a, System.EventArgs b) {
                this.App.SetHyperlink(CurrentAbstraction, string.Empty, string.Empty, string.Empty, false);
            };
            this.RemoveHyperlink.UpdateAction += delegate(object a, System.EventArgs b) {
                RemoveHyperlink.Enabled = CurrentAbstraction != null && CanEditContent &&
                    CurrentAbstraction.Hyperlink.Text != string.Empty;
            };
            // 
            // ChangeBoxTo
            // 
            this.ChangeBoxTo.ActionName = "ChangeBoxTo";
            this.ChangeBoxTo.ButtonHighlighting = true;
            this.ChangeBoxTo.Checked = false;
            this.ChangeBoxTo.DisableShortcutInEditMode = false;
            this.ChangeBoxTo.EditTransition = EditTransition.SaveTextReEdit;
            this.ChangeBoxTo.Enabled = true;
            this.ChangeBoxTo.Image = null;
            this.ChangeBoxTo.ShortcutKey = System.Windows.Forms.Keys.None; // "ChangeBoxTo"
            this.ChangeBoxTo.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ChangeBoxTo.SliderValue = 0;
            this.ChangeBoxTo.SuperTooltipInfo = null;
            this.ChangeBoxTo.Tag = null;
            resources.ApplyResources(this.ChangeBoxTo, "ChangeBoxTo");
            this.ChangeBoxTo.Visible = true;
            this.ChangeBoxTo.ExecuteAction += delegate(object a, System.EventArgs b) {
                ItemOptions options = ToMorphOptions(a);
                this.App.StartBlock();
                INode node = CurrentAbstraction;
                if (App.CanMorphTo(node, options.Flavor))
                    App.MorphTo(node, options.Flavor);
                if (options.CustomGroup != null && options.CustomType != null)
                    App.ChangeToCustomType(node, options.CustomGroup, options.CustomType);
                if (CurrentFernView != null)
                    CurrentFernView.AutoExpandSelection();
                this.App.EndBlock();
            };
            this.ChangeBoxTo.UpdateAction += delegate(object a, System.EventArgs b) {
                ChangeBoxTo.Enabled = CanEditStructure && CurrentAbstraction != null &&
                    ! CurrentAbstraction.MapLocked;
            };
            // 
            // ChangeBoxToTooltip
            // 
            this.ChangeBoxToTooltip.ActionName = "ChangeBoxToTooltip";
            this.ChangeBoxToTooltip.ButtonHighlighting = true;
            this.ChangeBoxToTooltip.Checked = false;
            this.ChangeBoxToTooltip.DisableShortcutInEditMode = false;
            this.ChangeBoxToTooltip.EditTransition = EditTransition.SaveTextReEdit;
            this.ChangeBoxToTooltip.Enabled = true;
            this.ChangeBoxToTooltip.Image = null;
            this.ChangeBoxToTooltip.ShortcutKey = System.Windows.Forms.Keys.None; // "ChangeBoxToTooltip"
            this.ChangeBoxToTooltip.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ChangeBoxToTooltip.SliderValue = 0;
            this.ChangeBoxToTooltip.SuperTooltipInfo = null;
            this.ChangeBoxToTooltip.Tag = null;
            resources.ApplyResources(this.ChangeBoxToTooltip, "ChangeBoxToTooltip");
            this.ChangeBoxToTooltip.Visible = true;
            this.ChangeBoxToTooltip.ExecuteAction += ChangeBoxToTooltip_ExecuteAction;
            this.ChangeBoxToTooltip.UpdateAction += delegate(object a, System.EventArgs b) {
                ChangeBoxToTooltip.Enabled = CurrentAbstraction != null;
            };
            // 
            // CopyWorkspaceAsImage
            // 
            this.CopyWorkspaceAsImage.ActionName = "CopyWorkspaceAsImage";
            this.CopyWorkspaceAsImage.ButtonHighlighting = true;
            this.CopyWorkspaceAsImage.Checked = false;
            this.CopyWorkspaceAsImage.DisableShortcutInEditMode = false;
            this.CopyWorkspaceAsImage.EditTransition = EditTransition.SaveTextReEdit;
            this.CopyWorkspaceAsImage.Enabled = true;
            this.CopyWorkspaceAsImage.Image = null;
            this.CopyWorkspaceAsImage.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyWorkspaceAsImage"
            this.CopyWorkspaceAsImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyWorkspaceAsImage.SliderValue = 0;
            this.CopyWorkspaceAsImage.SuperTooltipInfo = null;
            this.CopyWorkspaceAsImage.Tag = null;
            resources.ApplyResources(this.CopyWorkspaceAsImage, "CopyWorkspaceAsImage");
            this.CopyWorkspaceAsImage.Visible = true;
            this.CopyWorkspaceAsImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsImage(Specificity.Workspace);
            };
            this.CopyWorkspaceAsImage.UpdateAction += delegate(object a, System.EventArgs b) {
                this.CopyWorkspaceAsImage.Enabled = ViewNotNull && ! App.IsWorkspaceEmpty;
            };
            // 
            // CopyWorkspaceAsBitmap
            // 
            this.CopyWorkspaceAsBitmap.ActionName = "CopyWorkspaceAsBitmap";
            this.CopyWorkspaceAsBitmap.ButtonHighlighting = true;
            this.CopyWorkspaceAsBitmap.Checked = false;
            this.CopyWorkspaceAsBitmap.DisableShortcutInEditMode = false;
            this.CopyWorkspaceAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
            this.CopyWorkspaceAsBitmap.Enabled = true;
            this.CopyWorkspaceAsBitmap.Image = null;
            this.CopyWorkspaceAsBitmap.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyWorkspaceAsBitmap"
            this.CopyWorkspaceAsBitmap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyWorkspaceAsBitmap.SliderValue = 0;
            this.CopyWorkspaceAsBitmap.SuperTooltipInfo = null;
            this.CopyWorkspaceAsBitmap.Tag = null;
            resources.ApplyResources(this.CopyWorkspaceAsBitmap, "CopyWorkspaceAsBitmap");
            this.CopyWorkspaceAsBitmap.Visible = true;
            this.CopyWorkspaceAsBitmap.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsBitmap(Specificity.Workspace, false);
            };
            this.CopyWorkspaceAsBitmap.UpdateAction += CopyWorkspaceAsBitmap_UpdateAction;
            // 
            // CopyBranchAsImage
            // 
            this.CopyBranchAsImage.ActionName = "CopyBranchAsImage";
            this.CopyBranchAsImage.ButtonHighlighting = true;
            this.CopyBranchAsImage.Checked = false;
            this.CopyBranchAsImage.DisableShortcutInEditMode = false;
            this.CopyBranchAsImage.EditTransition = EditTransition.SaveTextReEdit;
            this.CopyBranchAsImage.Enabled = true;
            this.CopyBranchAsImage.Image = null;
            this.CopyBranchAsImage.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyBranchAsImage"
            this.CopyBranchAsImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyBranchAsImage.SliderValue = 0;
            this.CopyBranchAsImage.SuperTooltipInfo = null;
            this.CopyBranchAsImage.Tag = null;
            resources.ApplyResources(this.CopyBranchAsImage, "CopyBranchAsImage");
            this.CopyBranchAsImage.Visible = true;
            this.CopyBranchAsImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsImage(Specificity.Node);
            };
            this.CopyBranchAsImage.UpdateAction += CopyBranchAsImage_UpdateAction;
            // 
            // CopyMapAsImage
            // 
            this.CopyMapAsImage.ActionName = "CopyMapAsImage";
            this.CopyMapAsImage.ButtonHighlighting = true;
            this.CopyMapAsImage.Checked = false;
            this.CopyMapAsImage.DisableShortcutInEditMode = false;
            this.CopyMapAsImage.EditTransition = EditTransition.SaveTextReEdit;
            this.CopyMapAsImage.Enabled = true;
            this.CopyMapAsImage.Image = null;
            this.CopyMapAsImage.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyMapAsImage"
            this.CopyMapAsImage.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyMapAsImage.SliderValue = 0;
            this.CopyMapAsImage.SuperTooltipInfo = null;
            this.CopyMapAsImage.Tag = null;
            resources.ApplyResources(this.CopyMapAsImage, "CopyMapAsImage");
            this.CopyMapAsImage.Visible = true;
            this.CopyMapAsImage.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsImage(Specificity.MapRoot);
            };
            this.CopyMapAsImage.UpdateAction += delegate(object a, System.EventArgs b) {
                CopyMapAsImage.Enabled = ViewNotNull && WorkspaceView.CanCopyOrDelete(true);
            };
            // 
            // CopyMapAsBitmap
            // 
            this.CopyMapAsBitmap.ActionName = "CopyMapAsBitmap";
            this.CopyMapAsBitmap.ButtonHighlighting = true;
            this.CopyMapAsBitmap.Checked = false;
            this.CopyMapAsBitmap.DisableShortcutInEditMode = false;
            this.CopyMapAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
            this.CopyMapAsBitmap.Enabled = true;
            this.CopyMapAsBitmap.Image = null;
            this.CopyMapAsBitmap.ShortcutKey = System.Windows.Forms.Keys.None; // "CopyMapAsBitmap"
            this.CopyMapAsBitmap.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CopyMapAsBitmap.SliderValue = 0;
            this.CopyMapAsBitmap.SuperTooltipInfo = null;
            this.CopyMapAsBitmap.Tag = null;
            resources.ApplyResources(this.CopyMapAsBitmap, "CopyMapAsBitmap");
            this.CopyMapAsBitmap.Visible = true;
            this.CopyMapAsBitmap.ExecuteAction += delegate(object a, System.EventArgs b) {
                WorkspaceView.CopyAsBitmap(Specificity.MapRoot, false);
            };
            this.CopyMapAsBitmap.UpdateAction += delegate(object a, System.EventArgs b) {
                CopyMapAsBitmap.Enabled = ViewNotNull && WorkspaceView.CanCopyOrDelete(false);
            };
            // 
            // AutoTrim
            // 
            this.AutoTrim.ActionName = "AutoTrim";
            this.AutoTrim.ButtonHighlighting = true;
            this.AutoTrim.Checked = false;
            this.AutoTrim.DisableShortcutInEditMode = false;
            this.AutoTrim.EditTransition = EditTransition.SaveTextReEdit;
            this.AutoTrim.Enabled = true;
            this.AutoTrim.Image = null;
            this.AutoTrim.ShortcutKey = System.Windows.Forms.Keys.None; // "AutoTrim"
            this.AutoTrim.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.AutoTrim.SliderValue = 0;
            this.AutoTrim.SuperTooltipInfo = null;
            this.AutoTrim.Tag = null;
            resources.ApplyResources(this.AutoTrim, "AutoTrim");
            this.AutoTrim.Visible = true;
            this.AutoTrim.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.AutoTrim = ! CurrentFernView.AutoTrim;
            };
            this.AutoTrim.UpdateAction += AutoTrim_UpdateAction;
            // 
            // IncreaseFontSize
            // 
            this.IncreaseFontSize.ActionName = "IncreaseFontSize";
            this.IncreaseFontSize.ButtonHighlighting = true;
            this.IncreaseFontSize.Checked = false;
            this.IncreaseFontSize.DisableShortcutInEditMode = false;
            this.IncreaseFontSize.EditTransition = EditTransition.SaveTextReEdit;
            this.IncreaseFontSize.Enabled = true;
            this.IncreaseFontSize.Image = null;
            this.IncreaseFontSize.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.I; // "IncreaseFontSize"
            this.IncreaseFontSize.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.IncreaseFontSize.SliderValue = 0;
            this.IncreaseFontSize.SuperTooltipInfo = null;
            this.IncreaseFontSize.Tag = null;
            resources.ApplyResources(this.IncreaseFontSize, "IncreaseFontSize");
            this.IncreaseFontSize.Visible = true;
            this.IncreaseFontSize.ExecuteAction += delegate(object a, System.EventArgs b) {
                ChangeFontSize(true);
            };
            this.IncreaseFontSize.UpdateAction += IncreaseFontSize_UpdateAction;
            // 
            // DecreaseFontSize
            // 
            this.DecreaseFontSize.ActionName = "DecreaseFontSize";
            this.DecreaseFontSize.ButtonHighlighting = true;
            this.DecreaseFontSize.Checked = false;
            this.DecreaseFontSize.DisableShortcutInEditMode = false;
            this.DecreaseFontSize.EditTransition = EditTransition.SaveTextReEdit;
            this.DecreaseFontSize.Enabled = true;
            this.DecreaseFontSize.Image = null;
            this.DecreaseFontSize.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.U; // "DecreaseFontSize"
            this.DecreaseFontSize.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.DecreaseFontSize.SliderValue = 0;
            this.DecreaseFontSize.SuperTooltipInfo = null;
            this.DecreaseFontSize.Tag = null;
            resources.ApplyResources(this.DecreaseFontSize, "DecreaseFontSize");
            this.DecreaseFontSize.Visible = true;
            this.DecreaseFontSize.ExecuteAction += delegate(object a, System.EventArgs b) {
                ChangeFontSize(false);
            };
            this.DecreaseFontSize.UpdateAction += DecreaseFontSize_UpdateAction;
            // 
            // Find
            // 
            this.Find.ActionName = "FindDialog";
            this.Find.ButtonHighlighting = true;
            this.Find.Checked = false;
            this.Find.DisableShortcutInEditMode = false;
            this.Find.EditTransition = EditTransition.SaveTextReEdit;
            this.Find.Enabled = true;
            this.Find.Image = null;
            this.Find.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F; // "FindDialog"
            this.Find.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Find.SliderValue = 0;
            this.Find.SuperTooltipInfo = null;
            this.Find.Tag = null;
            resources.ApplyResources(this.Find, "Find");
            this.Find.Visible = true;
            this.Find.ExecuteAction += Find_ExecuteAction;
            this.Find.UpdateAction += Find_UpdateAction;
            // 
            // ShowHideLockedHeadings
            // 
            this.ShowHideLockedHeadings.ActionName = "ShowHideLockedHeadings";
            this.ShowHideLockedHeadings.ButtonHighlighting = true;
            this.ShowHideLockedHeadings.Checked = false;
            this.ShowHideLockedHeadings.DisableShortcutInEditMode = false;
            this.ShowHideLockedHeadings.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowHideLockedHeadings.Enabled = true;
            this.ShowHideLockedHeadings.Image = null;
            this.ShowHideLockedHeadings.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowHideLockedHeadings"
            this.ShowHideLockedHeadings.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowHideLockedHeadings.SliderValue = 0;
            this.ShowHideLockedHeadings.SuperTooltipInfo = null;
            this.ShowHideLockedHeadings.Tag = null;
            resources.ApplyResources(this.ShowHideLockedHeadings, "ShowHideLockedHeadings");
            this.ShowHideLockedHeadings.Visible = true;
            this.ShowHideLockedHeadings.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.ToggleShowHideLockedHeading();
                this.App.InstanceManager.UserPreferences.ShowLockedHeading = CurrentFernView.ShowLockedHeading;
            };
            this.ShowHideLockedHeadings.UpdateAction += delegate(object a, System.EventArgs b) {
                ShowHideLockedHeadings.Enabled = CurrentFernView != null;
                ShowHideLockedHeadings.Checked = CurrentFernView != null &&
                    CurrentFernView.ShowLockedHeading;
            };
            // 
            // BranchSpacingPlus
            // 
            this.BranchSpacingPlus.ActionName = "BranchSpacingPlus";
            this.BranchSpacingPlus.ButtonHighlighting = true;
            this.BranchSpacingPlus.Checked = false;
            this.BranchSpacingPlus.DisableShortcutInEditMode = false;
            this.BranchSpacingPlus.EditTransition = EditTransition.SaveTextReEdit;
            this.BranchSpacingPlus.Enabled = true;
            this.BranchSpacingPlus.Image = null;
            this.BranchSpacingPlus.ShortcutKey = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F9; // "BranchSpacingPlus"
            this.BranchSpacingPlus.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.BranchSpacingPlus.SliderValue = 0;
            this.BranchSpacingPlus.SuperTooltipInfo = null;
            this.BranchSpacingPlus.Tag = null;
            resources.ApplyResources(this.BranchSpacingPlus, "BranchSpacingPlus");
            this.BranchSpacingPlus.Visible = true;
            this.BranchSpacingPlus.ExecuteAction += BranchSpacingPlus_ExecuteAction;
            this.BranchSpacingPlus.UpdateAction += delegate(object a, System.EventArgs b) {
                BranchSpacingPlus.Enabled = CurrentFernView != null &&
                    CurrentAbstraction != null;
            };
            // 
            // ToolbarLocation
            // 
            this.ToolbarLocation.ActionName = "ToolbarLocation";
            this.ToolbarLocation.ButtonHighlighting = true;
            this.ToolbarLocation.Checked = false;
            this.ToolbarLocation.DisableShortcutInEditMode = false;
            this.ToolbarLocation.EditTransition = EditTransition.SaveTextReEdit;
            this.ToolbarLocation.Enabled = true;
            this.ToolbarLocation.Image = null;
            this.ToolbarLocation.ShortcutKey = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F10; // "ToolbarLocation"
            this.ToolbarLocation.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ToolbarLocation.SliderValue = 0;
            this.ToolbarLocation.SuperTooltipInfo = null;
            this.ToolbarLocation.Tag = null;
            resources.ApplyResources(this.ToolbarLocation, "ToolbarLocation");
            this.ToolbarLocation.Visible = true;
            this.ToolbarLocation.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.SetSeparation(CurrentAbstraction, MapSeparation.Minimal,
                    MapSettings.LevelSpacing.Value - 1);
            };
            this.ToolbarLocation.UpdateAction += delegate(object a, System.EventArgs b) {
                ToolbarLocation.Enabled = CurrentFernView != null && CurrentAbstraction != null;
            };
            // 
            // LockHeading
            // 
            this.LockHeading.ActionName = "LockHeading";
            this.LockHeading.ButtonHighlighting = true;
            this.LockHeading.Checked = false;
            this.LockHeading.DisableShortcutInEditMode = false;
            this.LockHeading.EditTransition = EditTransition.SaveTextReEdit;
            this.LockHeading.Enabled = true;
            this.LockHeading.Image = null;
            this.LockHeading.ShortcutKey = System.Windows.Forms.Keys.None; // "LockHeading"
            this.LockHeading.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.LockHeading.SliderValue = 0;
            this.LockHeading.SuperTooltipInfo = null;
            this.LockHeading.Tag = null;
            resources.ApplyResources(this.LockHeading, "LockHeading");
            this.LockHeading.Visible = true;
            this.LockHeading.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.SetLockHeading(CurrentAbstraction, ! CurrentShape.HeadingLocked);
            };
            this.LockHeading.UpdateAction += LockHeading_UpdateAction;
            // 
            // ToggleWorkspaceLock
            // 
            this.ToggleWorkspaceLock.ActionName = "ToggleWorkspaceLock";
            this.ToggleWorkspaceLock.ButtonHighlighting = true;
            this.ToggleWorkspaceLock.Checked = false;
            this.ToggleWorkspaceLock.DisableShortcutInEditMode = false;
            this.ToggleWorkspaceLock.EditTransition = EditTransition.SaveTextExitEdit;
            this.ToggleWorkspaceLock.Enabled = true;
            this.ToggleWorkspaceLock.Image = null;
            this.ToggleWorkspaceLock.ShortcutKey = System.Windows.Forms.Keys.None; // "ToggleWorkspaceLock"
            this.ToggleWorkspaceLock.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ToggleWorkspaceLock.SliderValue = 0;
            this.ToggleWorkspaceLock.SuperTooltipInfo = null;
            this.ToggleWorkspaceLock.Tag = null;
            resources.ApplyResources(this.ToggleWorkspaceLock, "ToggleWorkspaceLock");
            this.ToggleWorkspaceLock.Visible = true;
            this.ToggleWorkspaceLock.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.Canvas.WorkspaceLock.ToggleAll();
                if (ToggleWorkspaceLock.Checked)
                {
                    // turning off workspace lock; restoring panels which were present earlier
                    this.App.InstanceServices.Gui.ShowBuildPanel(LastPanePresenceBuild);
                    this.App.InstanceServices.Gui.ShowTextPanel(LastPanePresenceText);
                }
                else
                {
                    // turning on workspace lock; storing current panel states and closing
                    LastPanePresenceBuild = DisplayTemplatePanelToggle.Checked;
                    LastPanePresenceText = DisplayPanelRightToggle.Checked;
                    this.App.InstanceServices.Gui.ShowBuildPanel(false);
                    this.App.InstanceServices.Gui.ShowTextPanel(false);
                    this.App.Gui.HideCustomStylesDialog();
                }
                ToggleWorkspaceLock.Checked = ! ToggleWorkspaceLock.Checked;
            };
            this.ToggleWorkspaceLock.UpdateAction += delegate(object a, System.EventArgs b) {
                ToggleWorkspaceLock.Enabled = ! EditionManager.IsReader && CurrentFernView != null;
            };
            // 
            // AppEditPageEditorAction
            // 
            this.AppEditPageEditorAction.ActionName = "AppEditPageEditorAction";
            this.AppEditPageEditorAction.ButtonHighlighting = true;
            this.AppEditPageEditorAction.Checked = false;
            this.AppEditPageEditorAction.DisableShortcutInEditMode = false;
            this.AppEditPageEditorAction.EditTransition = EditTransition.SaveTextReEdit;
            this.AppEditPageEditorAction.Enabled = true;
            this.AppEditPageEditorAction.Image = null;
            this.AppEditPageEditorAction.ShortcutKey = System.Windows.Forms.Keys.F3; // "AppEditPageEditorAction"
            this.AppEditPageEditorAction.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.AppEditPageEditorAction.SliderValue = 0;
            this.AppEditPageEditorAction.SuperTooltipInfo = null;
            this.AppEditPageEditorAction.Tag = null;
            resources.ApplyResources(this.AppEditPageEditorAction, "AppEditPageEditorAction");
            this.AppEditPageEditorAction.Visible = true;
            this.AppEditPageEditorAction.ExecuteAction += AppEditPageEditor_ExecuteAction;
            this.AppEditPageEditorAction.UpdateAction += AppEditPageEditor_UpdateAction;
            // 
            // FindNext
            // 
            this.FindNext.ActionName = "FindNext";
            this.FindNext.ButtonHighlighting = true;
            this.FindNext.Checked = false;
            this.FindNext.DisableShortcutInEditMode = false;
            this.FindNext.EditTransition = EditTransition.SaveTextReEdit;
            this.FindNext.Enabled = true;
            this.FindNext.Image = null;
            this.FindNext.ShortcutKey = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F3; // "FindNext"
            this.FindNext.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.FindNext.SliderValue = 0;
            this.FindNext.SuperTooltipInfo = null;
            this.FindNext.Tag = null;
            resources.ApplyResources(this.FindNext, "FindNext");
            this.FindNext.Visible = true;
            this.FindNext.ExecuteAction += delegate(object a, System.EventArgs b) {
                App.Finder.Find(false);
            };
            this.FindNext.UpdateAction += delegate(object a, System.EventArgs b) {
                FindNext.Enabled = App.Finder.CanFind;
            };
            // 
            // CheckForLatestVersion
            // 
            this.CheckForLatestVersion.ActionName = "CheckForLatestVersion";
            this.CheckForLatestVersion.ButtonHighlighting = true;
            this.CheckForLatestVersion.Checked = false;
            this.CheckForLatestVersion.DisableShortcutInEditMode = false;
            this.CheckForLatestVersion.EditTransition = EditTransition.SaveTextReEdit;
            this.CheckForLatestVersion.Enabled = true;
            this.CheckForLatestVersion.Image = null;
            this.CheckForLatestVersion.ShortcutKey = System.Windows.Forms.Keys.None; // "CheckForLatestVersion"
            this.CheckForLatestVersion.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CheckForLatestVersion.SliderValue = 0;
            this.CheckForLatestVersion.SuperTooltipInfo = null;
            this.CheckForLatestVersion.Tag = null;
            resources.ApplyResources(this.CheckForLatestVersion, "CheckForLatestVersion");
            this.CheckForLatestVersion.Visible = true;
            this.CheckForLatestVersion.ExecuteAction += delegate(object a, System.EventArgs b) {
                Ixrorio.Licensing.LatestVersionCheckerService.Check(Ixrorio.Licensing.LatestVersionCheckerService.SHOW_IF_LATEST, false);
            };
            // 
            // ShowChildren
            // 
            this.ShowChildren.ActionName = "ShowChildren";
            this.ShowChildren.ButtonHighlighting = true;
            this.ShowChildren.Checked = false;
            this.ShowChildren.DisableShortcutInEditMode = false;
            this.ShowChildren.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowChildren.Enabled = true;
            this.ShowChildren.Image = null;
            this.ShowChildren.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H; // "HideOrShowChildren"
            this.ShowChildren.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowChildren.SliderValue = 0;
            this.ShowChildren.SuperTooltipInfo = null;
            this.ShowChildren.Tag = null;
            resources.ApplyResources(this.ShowChildren, "ShowChildren");
            this.ShowChildren.Visible = true;
            this.ShowChildren.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.ShowHideChildren(CurrentOrDynamicSelection, true);
            };
            this.ShowChildren.UpdateAction += delegate(object a, System.EventArgs b) {
                ShowChildren.Enabled = CanUseFlexibleHiding && CurrentShape != null &&
                    ! CurrentOrDynamicSelection.VisibleChildren;
                ShowChildren.Visible = ShowChildren.Enabled;
            };

            // 
            // HideChildren
            // 
            this.HideChildren.ActionName = "HideChildren";
            this.HideChildren.ButtonHighlighting = true;
            this.HideChildren.Checked = false;
            this.HideChildren.DisableShortcutInEditMode = false;
            this.HideChildren.EditTransition = EditTransition.SaveTextReEdit;
            this.HideChildren.Enabled = true;
            this.HideChildren.Image = null;
            this.HideChildren.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H; // "HideOrShowChildren"
            this.HideChildren.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.HideChildren.SliderValue = 0;
            this.HideChildren.SuperTooltipInfo = null;
            this.HideChildren.Tag = null;
            resources.ApplyResources(this.HideChildren, "HideChildren");
            this.HideChildren.Visible = true;
            this.HideChildren.ExecuteAction += HideChildren_ExecuteAction;
            this.HideChildren.UpdateAction += HideChildren_UpdateAction;
            // 
            // FoldChildren
            // 
            this.FoldChildren.ActionName = "FoldChildren";
            this.FoldChildren.ButtonHighlighting = true;
            this.FoldChildren.Checked = false;
            this.FoldChildren.DisableShortcutInEditMode = false;
            this.FoldChildren.EditTransition = EditTransition.SaveTextReEdit;
            this.FoldChildren.Enabled = true;
            this.FoldChildren.Image = null;
            this.FoldChildren.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U; // "FoldChildren"
            this.FoldChildren.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.FoldChildren.SliderValue = 0;
            this.FoldChildren.SuperTooltipInfo = null;
            this.FoldChildren.Tag = null;
            resources.ApplyResources(this.FoldChildren, "FoldChildren");
            this.FoldChildren.Visible = true;
            this.FoldChildren.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.FoldChildren(CurrentOrDynamicSelection);
            };
            this.FoldChildren.UpdateAction += FoldChildren_UpdateAction;
            // 
            // ShowNextLevel
            // 
            this.ShowNextLevel.ActionName = "ShowNextLevel";
            this.ShowNextLevel.ButtonHighlighting = true;
            this.ShowNextLevel.Checked = false;
            this.ShowNextLevel.DisableShortcutInEditMode = false;
            this.ShowNextLevel.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowNextLevel.Enabled = true;
            this.ShowNextLevel.Image = null;
            this.ShowNextLevel.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey; // "ShowNextLevel"
            this.ShowNextLevel.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowNextLevel.SliderValue = 0;
            this.ShowNextLevel.SuperTooltipInfo = null;
            this.ShowNextLevel.Tag = null;
            resources.ApplyResources(this.ShowNextLevel, "ShowNextLevel");
            this.ShowNextLevel.Visible = true;
            this.ShowNextLevel.ExecuteAction += ShowNextLevel_ExecuteAction;
            this.ShowNextLevel.UpdateAction += delegate(object a, System.EventArgs b) {
                ShowNextLevel.Enabled = CanUseFlexibleHiding &&
                    ShowNextNLevels(1);
            };
            // 
            // ShowNextTwoLevel
            // 
            this.ShowNextTwoLevel.ActionName = "ShowNextTwoLevel";
            this.ShowNextTwoLevel.ButtonHighlighting = true;
            this.ShowNextTwoLevel.Checked = false;
            this.ShowNextTwoLevel.DisableShortcutInEditMode = false;
            this.ShowNextTwoLevel.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowNextTwoLevel.Enabled = true;
            this.ShowNextTwoLevel.Image = null;
            this.ShowNextTwoLevel.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey; // "ShowNextTwoLevel"
            this.ShowNextTwoLevel.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowNextTwoLevel.SliderValue = 0;
            this.ShowNextTwoLevel.SuperTooltipInfo = null;
            this.ShowNextTwoLevel.Tag = null;
            resources.ApplyResources(this.ShowNextTwoLevel, "ShowNextTwoLevel");
            this.ShowNextTwoLevel.Visible = true;
            this.ShowNextTwoLevel.ExecuteAction += ShowNextTwoLevel_ExecuteAction;
            this.ShowNextTwoLevel.UpdateAction += ShowNextTwoLevel_UpdateAction;
            // 
            // ShowNextThreeLevel
            // 
            this.ShowNextThreeLevel.ActionName = "ShowNextThreeLevel";
            this.ShowNextThreeLevel.ButtonHighlighting = true;
            this.ShowNextThreeLevel.Checked = false;
            this.ShowNextThreeLevel.DisableShortcutInEditMode = false;
            this.ShowNextThreeLevel.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowNextThreeLevel.Enabled = true;
            this.ShowNextThreeLevel.Image = null;
            this.ShowNextThreeLevel.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey; // "ShowNextThreeLevel"
            this.ShowNextThreeLevel.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowNextThreeLevel.SliderValue = 0;
            this.ShowNextThreeLevel.SuperTooltipInfo = null;
            this.ShowNextThreeLevel.Tag = null;
            resources.ApplyResources(this.ShowNextThreeLevel, "ShowNextThreeLevel");
            this.ShowNextThreeLevel.Visible = true;
            this.ShowNextThreeLevel.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.UnFoldChildren(CurrentOrDynamicSelection, 3);
            };
            this.ShowNextThreeLevel.UpdateAction += delegate(object a, System.EventArgs b) {
                ShowNextThreeLevel.Enabled = CanUseFlexibleHiding && ShowNextNLevels(3);
            };
            // 
            // ShowAll
            // 
            this.ShowAll.ActionName = "ShowAll";
            this.ShowAll.ButtonHighlighting = true;
            this.ShowAll.Checked = false;
            this.ShowAll.DisableShortcutInEditMode = false;
            this.ShowAll.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowAll.Enabled = true;
            this.ShowAll.Image = null;
            this.ShowAll.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.A; // "ShowAll"
            this.ShowAll.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowAll.SliderValue = 0;
            this.ShowAll.SuperTooltipInfo = null;
            this.ShowAll.Tag = null;
            resources.ApplyResources(this.ShowAll, "ShowAll");
            this.ShowAll.Visible = true;
            this.ShowAll.ExecuteAction += ShowAll_ExecuteAction;
            this.ShowAll.UpdateAction += ShowAll_UpdateAction;

            // 
            // Minimize
            // 
            this.Minimize.ActionName = "Minimize";
            this.Minimize.ButtonHighlighting = true;
            this.Minimize.Checked = false;
            this.Minimize.DisableShortcutInEditMode = false;
            this.Minimize.EditTransition = EditTransition.SaveTextReEdit;
            this.Minimize.Enabled = true;
            this.Minimize.Image = null;
            this.Minimize.ShortcutKey = System.Windows.Forms.Keys.None;    // "Minimize"
            this.Minimize.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.Minimize.SliderValue = 0;
            this.Minimize.SuperTooltipInfo = null;
            this.Minimize.Tag = null;
            resources.ApplyResources(this.Minimize, "Minimize");
            this.Minimize.Visible = true;
            this.Minimize.ExecuteAction += Minimize_ExecuteAction;
            this.Minimize.UpdateAction += Minimize_UpdateAction;

            // 
            // ShowIntroWizard
            // 
            this.ShowIntroWizard.ActionName = "ShowIntroWizard";
            this.ShowIntroWizard.ButtonHighlighting = true;
            this.ShowIntroWizard.Checked = false;
            this.ShowIntroWizard.DisableShortcutInEditMode = false;
            this.ShowIntroWizard.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowIntroWizard.Enabled = true;
            this.ShowIntroWizard.Image = null;
            this.ShowIntroWizard.ShortcutKey = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.W; // "ShowIntroWizard"
            this.ShowIntroWizard.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowIntroWizard.SliderValue = 0;
            this.ShowIntroWizard.SuperTooltipInfo = null;
            this.ShowIntroWizard.Tag = null;
            resources.ApplyResources(this.ShowIntroWizard, "ShowIntroWizard");
            this.ShowIntroWizard.Visible = true;
            // 
            // ExportAsBundle
            // 
            this.ExportAsBundle.ActionName = "ExportAsBundle";
            this.ExportAsBundle.ButtonHighlighting = true;
            this.ExportAsBundle.Checked = false;
            this.ExportAsBundle.DisableShortcutInEditMode = false;
            this.ExportAsBundle.EditTransition = EditTransition.SaveTextReEdit;
            this.ExportAsBundle.Enabled = true;
            this.ExportAsBundle.Image = null;
            this.ExportAsBundle.ShortcutKey = System.Windows.Forms.Keys.None; // "ExportAsBundle"
            this.ExportAsBundle.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ExportAsBundle.SliderValue = 0;
            this.ExportAsBundle.SuperTooltipInfo = null;
            this.ExportAsBundle.Tag = null;
            resources.ApplyResources(this.ExportAsBundle, "ExportAsBundle");
            this.ExportAsBundle.Visible = true;
            this.ExportAsBundle.ExecuteAction += ExportAsBundle_ExecuteAction;
            this.ExportAsBundle.UpdateAction += ExportAsBundle_UpdateAction;
            // 
            // CheckSpelling
            // 
            this.CheckSpelling.ActionName = "CheckSpelling";
            this.CheckSpelling.ButtonHighlighting = true;
            this.CheckSpelling.Checked = false;
            this.CheckSpelling.DisableShortcutInEditMode = false;
            this.CheckSpelling.EditTransition = EditTransition.SaveTextExitEdit;
            this.CheckSpelling.Enabled = true;
            this.CheckSpelling.Image = null;
            this.CheckSpelling.ShortcutKey = System.Windows.Forms.Keys.None; // "CheckSpelling"
            this.CheckSpelling.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.CheckSpelling.SliderValue = 0;
            this.CheckSpelling.SuperTooltipInfo = null;
            this.CheckSpelling.Tag = null;
            resources.ApplyResources(this.CheckSpelling, "CheckSpelling");
            this.CheckSpelling.Visible = true;
            this.CheckSpelling.ExecuteAction += delegate(object a, System.EventArgs b) {
                CurrentFernView.CheckSpelling();
            };
            this.CheckSpelling.UpdateAction += delegate(object a, System.EventArgs b) {
                CheckSpelling.Enabled = CurrentFernView != null && App.RootNodeCount > 0;
            };
            // 
            // ShowHelp
            // 
            this.ShowHelp.ActionName = "ShowHelp";
            this.ShowHelp.ButtonHighlighting = true;
            this.ShowHelp.Checked = false;
            this.ShowHelp.DisableShortcutInEditMode = false;
            this.ShowHelp.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowHelp.Enabled = true;
            this.ShowHelp.Image = null;
            this.ShowHelp.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowHelp"
            this.ShowHelp.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowHelp.SliderValue = 0;
            this.ShowHelp.SuperTooltipInfo = null;
            this.ShowHelp.Tag = null;
            resources.ApplyResources(this.ShowHelp, "ShowHelp");
            this.ShowHelp.Visible = true;
            // 
            // ShowAboutBox
            // 
            this.ShowAboutBox.ActionName = "ShowAboutBox";
            this.ShowAboutBox.ButtonHighlighting = true;
            this.ShowAboutBox.Checked = false;
            this.ShowAboutBox.DisableShortcutInEditMode = false;
            this.ShowAboutBox.EditTransition = EditTransition.SaveTextReEdit;
            this.ShowAboutBox.Enabled = true;
            this.ShowAboutBox.Image = null;
            this.ShowAboutBox.ShortcutKey = System.Windows.Forms.Keys.None; // "ShowAboutBox"
            this.ShowAboutBox.ShortcutKeyAlt = System.Windows.Forms.Keys.None;
            this.ShowAboutBox.SliderValue = 0;
            this.ShowAboutBox.SuperTooltipInfo = null;
            this.ShowAboutBox.Tag = null;
            resources.ApplyResources(this.ShowAboutBox, "ShowAboutBox");
            this.ShowAboutBox.Visible = true;
        }
    }
    #endregion
}
