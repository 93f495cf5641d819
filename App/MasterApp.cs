using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Commands;
using Ixrorio.PowerPoint;
using Ixrorio.Scripting;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// The application of one document window: its model of maps and boxes, the commands that
    /// change it (each undoable), the views that show it, its scripts and files. The window
    /// (IGui) and its document services attach themselves with AttachGui; a headless app has
    /// neither.
    /// </summary>
    public partial class MasterApp : IMasterApp, IAppGui
    {
        private readonly ModelManagerProCon model;
        private readonly CommandManager commandManager = new CommandManager();
        private readonly List<IView> views = new List<IView>();
        private readonly ScriptManager scriptManager;
        private readonly ScriptFileFactory scriptFileFactory;
        private readonly FileFormatDetails currentHeader;
        private readonly PowerPointGeneratorAPI powerPoint = new PowerPointGeneratorAPI();
        private readonly Register<IFactoryForView> viewFactories = new Register<IFactoryForView>();
        private readonly AppClipboard clipboard;
        private readonly StringFinder finder;
        private IView currentView;
        private IGui gui;
        private IInstanceServices instanceServices;
        private int viewCount;

        public MasterApp(IFlavorFactory flavorFactory, ScriptFileFactory scriptFileFactory, FileFormatDetails currentHeader)
        {
            DBC.Require(flavorFactory != null && scriptFileFactory != null && currentHeader != null);
            model = new ModelManagerProCon(flavorFactory, commandManager);
            this.scriptFileFactory = scriptFileFactory;
            this.currentHeader = currentHeader;
            scriptManager = new ScriptManager(this);
            clipboard = new AppClipboard(this);
            finder = new StringFinder(this);
            commandManager.OnManagerUpdate += delegate
            {
                if (!commandManager.IsMidBlock)
                    AfterCommands();
            };
        }

        /// <summary>Joins the window and its document services to this app.</summary>
        public void AttachGui(IGui gui, IInstanceServices instanceServices)
        {
            this.gui = gui;
            this.instanceServices = instanceServices;
        }

        #region Properties

        public IGui Gui { get { return gui; } }
        public IInstanceServices InstanceServices { get { return instanceServices; } }
        public IInstanceManager InstanceManager { get { return instanceServices == null ? null : instanceServices.InstanceManager; } }
        public CommandManager CommandManager { get { return commandManager; } }
        public ModelManagerProCon Model { get { return model; } }
        public int Count { get { return model.Count; } }
        public ScriptManager ScriptManager { get { return scriptManager; } }
        public ScriptFileFactory ScriptFileFactory { get { return scriptFileFactory; } }
        public FileFormatDetails CurrentHeader { get { return currentHeader; } }
        /// <summary>The slides of this document; the presentation is made on first use.</summary>
        public PowerPointGeneratorAPI PowerPoint
        {
            get
            {
                if (powerPoint.Presentation == null)
                    powerPoint.Presentation = new Ixrorio.PowerPoint.Model.Presentation(commandManager);
                return powerPoint;
            }
        }
        public IAppClipboard Clipboard { get { return clipboard; } }
        public IStringFinder Finder { get { return finder; } }
        public IRegister<IFactoryForView> RegistryViewFactories { get { return viewFactories; } }
        public IEssayView EssayView { get; set; }

        /// <summary>What the map views of this app's document type draw with.</summary>
        public Ixrorio.Views.Fern.IFernViewParts ViewParts { get; set; }

        /// <summary>The text outline of the output panel, set by the window that shows it.</summary>
        public ITextView TextView { get; set; }

        public bool SuspendLayouts { get; set; }
        public bool StopPostCommandRefresh { get; set; }
        public IRepeatable LastRepeatable { get; private set; }
        public string LastDecisionSummary { get; private set; }

        /// <summary>The template manager of this document type.</summary>
        public TemplateManager TemplateMgr
        {
            get { return instanceServices == null ? null : instanceServices.DocumentType.TemplateManager as TemplateManager; }
        }

        public INode CurrentAbstraction
        {
            get { return currentView == null ? null : currentView.SelectedAbstraction; }
        }

        public IView CurrentView
        {
            get { return currentView; }
            set
            {
                if (value != null && !views.Contains(value))
                    views.Add(value);
                currentView = value;
                OnRefreshAllActions();
            }
        }

        /// <summary>Every view of this app.</summary>
        public IEnumerable<IView> Views { get { return views; } }

        public void RemoveView(IView view)
        {
            views.Remove(view);
            if (currentView == view)
                currentView = views.Count > 0 ? views[0] : null;
        }

        public string GetNewViewName()
        {
            return Constants.NAME_VIEW_FERN + (++viewCount);
        }

        #endregion

        #region Roots and nodes

        public INode[] GetRoots() { return model.GetRootNodes(); }
        public IEnumerable<INode> Nodes { get { return model.Nodes; } }
        public IEnumerable<INode> FindAll(Predicate<INode> condition) { return model.FindAll(condition); }
        public IEnumerable<INode> RootNodes { get { return model.RootNodes; } }
        public int RootNodeCount { get { return model.RootCount; } }
        public bool Contains(INode node) { return model.Contains(node); }
        public bool IsWorkspaceEmpty { get { return model.RootCount == 0; } }

        #endregion

        #region Commands

        public void Execute(ICommand cmd)
        {
            DBC.Require(cmd != null);
            commandManager.Add(cmd);
        }

        /// <summary>Runs a change of the model as one undoable command.</summary>
        private void Do(string name, Action execute, Action undo)
        {
            Execute(new ModelCommand(name, execute, undo));
        }

        public void TrimSubsequentCommands() { commandManager.TrimSubsequentCommands(); }
        public void StartBlock() { commandManager.StartBlock(); }

        public void EndBlock()
        {
            commandManager.EndBlock();
            if (!commandManager.IsMidBlock)
                AfterCommands();
        }

        public bool CanUndo() { return commandManager.CanUndo() && !commandManager.IsMidBlock; }
        public void Undo() { commandManager.Undo(); }
        public void Redo() { commandManager.Redo(); }
        public int CountUndos { get { return commandManager.CountUndos; } }

        public void ResetCommandManager()
        {
            commandManager.ClearCommandList();
            commandManager.ForceNonDirty();
        }

        /// <summary>After a command (or an outer block) is done, undone or redone: the views follow the model.</summary>
        private void AfterCommands()
        {
            if (StopPostCommandRefresh)
                return;
            foreach (IView view in views.ToArray())
                view.Update(null);
            OnRefreshUndoRedo();
            OnRefreshAllActions();
            OnRefreshGui();
        }

        #endregion

        #region Refresh and events

        public event RefreshActionsEventHandler RefreshAllActions;
        public event RefreshActionsEventHandler RefreshUndoRedo;
        public event RefreshGuiEventHandler RefreshGui;
        public event SelectionChangedHandler SelectionChanged;
        public event ProcessActionShortcutKeysEventHandler ProcessActionShortcutKeys;

        public void OnRefreshGui()
        {
            if (RefreshGui != null && instanceServices != null)
                RefreshGui(instanceServices.WindowsMainTitle);
        }

        public void OnRefreshAll(bool invalidateOnly)
        {
            foreach (IView view in views.ToArray())
            {
                if (invalidateOnly)
                    view.Refresh();
                else
                    view.Update(null);
            }
            OnRefreshAllActions();
        }

        public void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged();
            OnRefreshAllActions();
        }

        public void OnRefreshAllActions()
        {
            if (RefreshAllActions != null)
                RefreshAllActions();
        }

        public void OnRefreshUndoRedo()
        {
            if (RefreshUndoRedo != null)
                RefreshUndoRedo();
        }

        /// <summary>Shortcut keys go to the actions first, then to the current view.</summary>
        public void KeyDown(object sender, KeyEventArgs e)
        {
            if (ProcessActionShortcutKeys != null)
                foreach (ProcessActionShortcutKeysEventHandler handler in ProcessActionShortcutKeys.GetInvocationList())
                    if (handler(e))
                    {
                        e.Handled = true;
                        return;
                    }
            if (currentView != null)
                currentView.KeyDown(e);
        }

        public void LayoutAllViews(INode node)
        {
            LayoutAllViews(node, Stable.MapNode);
        }

        public void LayoutAllViews(INode node, Stable stable)
        {
            if (SuspendLayouts || node == null)
                return;
            foreach (IView view in views)
                view.Layout(node.MyRoot, stable);
        }

        public void UpdateAlliedViews(INode node, string heading, string body)
        {
            if (TextView != null)
                TextView.UpdateProperties();
        }

        #endregion

        public void ResetUserPreferences()
        {
            if (InstanceManager == null)
                return;
            InstanceManager.UserPreferences.ResetPreferencesOnly();
            if (gui != null)
                gui.ApplyUserPreferences(InstanceManager.UserPreferences);
            foreach (IView view in views)
                view.ApplyUserPreferences(InstanceManager.UserPreferences);
        }

        /// <summary>Whether the licence may be activated now: while no activated licence is held.</summary>
        public bool CanActivateOrRenewNow
        {
            get { return InstanceManager != null && InstanceManager.LicenseManager != null && !InstanceManager.LicenseManager.IsActivated; }
        }
    }

    /// <summary>Named entries, such as the factories of the kinds of view.</summary>
    public class Register<T> : IRegister<T>
    {
        private readonly Dictionary<string, T> items = new Dictionary<string, T>();

        public void Add(string key, T item) { items[key] = item; }
        public T Get(string key) { T item; items.TryGetValue(key, out item); return item; }
        public int Count { get { return items.Count; } }
        public System.Collections.IEnumerable Keys { get { return items.Keys; } }
    }
}
