using System;
using System.Collections.Generic;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.AppAndViews.Interfaces;
using System.Windows.Forms;
using Ixrorio.Commands;
using Ixrorio.PowerPoint;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Public "API" to the master tekChart system.
    /// </summary>
    public interface IMasterApp : IAppBase
    {
        IGui Gui { get; }

        /// <summary>
        /// Execute the specified command.
        /// </summary>
        /// <param name="cmd">The command to execute.</param>
        void Execute(ICommand cmd);
        void TrimSubsequentCommands();
        CommandManager CommandManager { get; }

        /// <summary>
        /// Run the given script.
        /// </summary>
        /// <param name="script"></param>
        void RunScript(string script);

        /// <summary>
        /// Load a file into the master app.
        /// </summary>
        /// <param name="path">Path to the file to open.</param>
        ILoadFileMessage LoadFile(string path);

        INode[] GetRoots();
        IEnumerable<INode> Nodes { get; } 

        IEnumerable<INode> FindAll(Predicate<INode> condition);
        IEnumerable<INode> RootNodes { get; }
        int RootNodeCount { get; }

        /// <summary>
        /// Change the parent of a node.
        /// </summary>
        /// <param name="node">The node to change the parent of.</param>
        /// <param name="newParent">The new parent of the node.</param>
        void AttachToNewParent(INode node, INode newParent);
        void AttachToNewParent(INode node, INode newParent, int index);
        void AttachToNewParent(INode node, INode newParent, int index, bool doLayout);
        void DetachFromParent(INode Abstraction);
        void DetachFromParent(INode Abstraction, bool doLayout);
        void Annotate(INode node, INode annotation);

        /// <summary>
        /// Push the node up or down the contents of the parent
        /// </summary>
        void Push(INode node, ReorderDirection dir);
        void Push(INode node, int index);

        void PasteBelow(INode parent);
        bool CanPasteBelow(INode parent);

        INode CreateRootNode(NodeFlavor flavor, bool atDefaultLocation);
        INode Create(NodeFlavor flavor, bool atDefaultLocation);
        INode CreateChild(INode parent, NodeFlavor flavor);
        INode CreateChild(INode parent, NodeFlavor flavor, int index);
        INode CreateAnnotation(INode node, NodeFlavor flavor);

        bool Contains(INode node);
        void SetText(INode node, string text);
        void SetImageKey(INode node, string imageKey, bool repeatable);
        IAppClipboard Clipboard { get; }
        void MorphTo(INode node, NodeFlavor flavor);
        bool CanMorphTo(INode node, NodeFlavor flavor);
        void MorphToNext(INode node);
        void SetEvaluation(INode node, Rating value);
        void SetEvaluation(INode node, Rating value, bool repeatable);
        void ClearAllEvaluationsOnMap(INode node);
        void AutoEvaluateMap(INode CurrentAbstraction);

        /// <summary>
        /// Be careful with this one.
        /// </summary>
        void OnRefreshGui();

        void OnRefreshAll(bool invalidateOnly);
        event RefreshActionsEventHandler RefreshAllActions;
        event RefreshActionsEventHandler RefreshUndoRedo;
        void OnSelectionChanged();
        void OnRefreshAllActions();
        void OnRefreshUndoRedo();

        bool StopPostCommandRefresh { get; set; }

        /// <summary>
        /// Delete the map and everything in it.
        /// </summary>
        void DeleteAll();

        /// <summary>
        /// The essay view.
        /// </summary>
        IEssayView EssayView { get; set; }

        /// <summary>
        /// Export the current in-essay map and optionally open the file after saving.
        /// </summary>
        /// <param name="view">The view we are going to export (currently only essay or map views can do this)</param>
        /// <param name="openFileAfterExport">Open in browser after creation.</param>
        void Export(IView view, bool openFileAfterExport);

        /// <summary>
        /// Provide a text only overview of the map, generate on demand.
        /// </summary>
        ITextView TextView { get;  }

        void UpdateAlliedViews(INode node, string heading, string body);
        void KeyDown(object sender, KeyEventArgs e);
        event ProcessActionShortcutKeysEventHandler ProcessActionShortcutKeys;

        /// <summary>
        /// Count of number of undos that are still on the command manager.
        /// </summary>
        int CountUndos
        {
            get;
        }

        /// <summary>
        /// Get a new unique view name.
        /// </summary>
        /// <returns></returns>
        string GetNewViewName();


        /// <summary>
        /// Must always be available to create new view of any type - map view, essay view, text view ...
        /// but cannot implement them all here as it would be very circular so just have an instance
        /// of the register you can use, without implementing all types here.
        /// </summary>
        IRegister<IFactoryForView> RegistryViewFactories { get; }

        /// <summary>
        /// Kludge - used when creating the setting dialog, we dont want the
        /// responder to immediately create a new view, so we wait until
        /// the apply button is pressed to create the new view.
        /// </summary>
        bool SuspendLayouts { get; set; }

        void SetTint(INode node, int tint);
        void SetTint(INode node, int tint, bool repeatable);
        string GetDuplicateScript(IView view, INode node, bool recursive);
        string GetDuplicateScript(IView view, INode node, bool recursive, bool optimise, bool includeImageRegistration);

        /// <summary>
        /// Execute the script in the given template to copy the template to the map.
        /// </summary>
        void RunTemplateScript(ITemplate t);
        void ResetCommandManager();

        /// Delete, don't add to setvisibility. Used for substitution, undelete() is called straight after.
        void DeleteNodeNoLayout(INode node);
        void Excise(INode node); // delete the node and its children without trashing it.
        void ResetUserPreferences();
        void LayoutAllViews(INode node);
        void LayoutAllViews(INode node, Stable stable);
        IRepeatable LastRepeatable { get; }
        string LastDecisionSummary { get;  }
        bool LoadRemoteFile(string path);
        bool CanChangeTypeTo(INode node, string group, string type);
        void ChangeToCustomType(INode node, string group, string type);
        void SetEditPrompt(INode CurrentAbstraction, string prompt);
        void SetIsVisible(INode node, bool visible);

        void SetHyperlink(INode node, String relativeLink, String link, String description, bool useExternally);
        
        void SetFontSizeDelta(INode node, int delta);
        void SetEdgeStyle(INode node, IEdgeStyle style);
        void SetEdgeStyle(INode node, IEdgeStyle style, bool recursive);
        void SetEdgeStyle(INode node, string layout, string head, string tail, bool spreadChildEdges);
        void SetBoxStyle(INode node, IBoxStyle style);
        void SetBoxStyle(INode node, IBoxStyle style, bool recursive);
        void SetBoxStyle(INode node, string outline, float penWidth, int outlineRgbVal);
        void SetBoxOutline(INode node, string style, float penWidth, int rgbVal, bool show);
        void SetFillStyle(INode node, IFillStyle style);
        void SetFillStyle(INode node, IFillStyle style, bool recursive);
        void SetBoxFill(INode node, int rgbVal, bool show);
        void SetBoxOutlineStyle(INode node, OutlineStyle style, bool recursive);
        void SetBoxOutlineColor(INode node, System.Drawing.Color color, bool recursive);
        void SetBoxOutlineWidth(INode node, float penWidth, bool recursive);
        void SetBoxOutlineShow(INode node, bool show, bool recursive);
        void SetBoxFillColor(INode node, System.Drawing.Color color, bool recursive);
        void SetBoxFillShow(INode NodeOfInterest, bool show, bool recursive);

        void SetEdgeStyleLayout(INode node, EdgeLayout SelectedEdgeLayout, bool recursive);
        void SetEdgeStyleHead(INode node, EdgePointer edgePointer, bool recursive);
        void SetEdgeStyleTail(INode node, EdgePointer edgePointer, bool recursive);
        void SetEdgeStyleSpread(INode node, bool isSpread, bool recursive);

        void GenerateDecisionSummary(INode node, bool includeAnalysis, bool refreshOnly);
        void SetNodeNotes(INode node, string notes);
        void CopyDecisionSummary();

        IStringFinder Finder { get; }
        void OpenExternalProductFile(IExternalFile file);

        /// <summary>
        /// Convert links to be relative to the given path if they are relative
        /// to the nodes current filename. This is used to make edits to
        /// the product path and update the associated to relative links.
        /// </summary>
        string MakeLocalLinksRelativeTo(string relativeTo);
        void SetTag(INode node, string key, object value);
        void AddMapNode(INode Abstraction, System.Drawing.Point to);
        void AddMapNode(INode Abstraction);
        void RemoveIsolatedMapNode(INode iNode);

        /// <summary>
        /// Provide access to export to power point
        /// </summary>
        PowerPointGeneratorAPI PowerPoint { get; }
    }

    public delegate bool ProcessActionShortcutKeysEventHandler(KeyEventArgs e);
}
