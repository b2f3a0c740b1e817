/*
 * Hosts a toolbar and a tree view that show the results of debugger expression evaluation, plus
 * copy, copy-value and set-value commands for the selected row. Assigning a debugger through
 * Debugger or SetDebugger subscribes to its DebuggingStopped event and builds a fresh
 * EvaluationResultsTreeController bound to the tree view. EvaluateVariables hands expressions to
 * that controller with drawing suspended, and clearing happens when debugging stops. The context
 * menu selects the row under the cursor and refreshes command states before it shows, so menu
 * items always act on the row that was clicked. Derived panels supply the title and may override
 * the factory methods that build each menu item and command.
 */
using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using MitaVo;
using MitaVo.Localization;

using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>
/// Base implementation of the debugger panel that shows evaluated expressions
/// in a tree view. This class is abstract and should be extended by specific panel classes
/// that provide the panel title and implement specific behavior.
/// </summary>
public abstract class BaseEvaluationPanel : Panel, IDebuggerBaseEvaluationPanel
{
    /// <summary>
    /// Gets or sets whether the context menu of the tree view is shown on long tap.
    /// </summary>
    public static bool DefaultLongTapForContextMenu = true;

    /// <summary>
    /// Indicates whether the commands are suspended before evaluating and
    /// resumed after evaluating. The default is <see langword="true"/>.
    /// </summary>
    internal static bool SuspendCommandsBeforeEvaluatingCalled = true;

    /// <summary>
    /// Built once in the constructor through the virtual Create methods and never replaced, so the
    /// Command properties always read these instances.
    /// </summary>
    private readonly MenuItem copyMenuItem;
    private readonly MenuItem copyValueMenuItem;
    private readonly MenuItem setValueMenuItem;

    /// <summary>
    /// The separator menu item.
    /// </summary>
    private readonly MenuItem setValueSeparator = new("-");
    /// <summary>
    /// Single results tree; the tree controller, context menu and selection-based properties all
    /// work against this instance.
    /// </summary>
    private readonly StdTreeView treeView = new() { HasBorder = false };
    private readonly ToolBar toolBar = new()
    {
        TextVisible = true,
        ItemSize = 32,
    };
    /// <summary>
    /// Unique id of the title text on the toolbar, returned by AddText when the panel is built.
    /// </summary>
    private readonly ObjectUniqueId titleId;
    private readonly ObjectUniqueId buttonIdMoreActions;
    /// <summary>
    /// Backing field for Debugger; only the setter and DisposeManaged touch it, so event
    /// subscriptions stay paired with the current instance.
    /// </summary>
    private IScriptDebuggerBase? debugger;
    /// <summary>
    /// Recreated on each debugger change and disposed with the panel; null while no debugger is
    /// assigned.
    /// </summary>
    private EvaluationResultsTreeController? treeController;

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseEvaluationPanel"/> class.
    /// </summary>
    public BaseEvaluationPanel()
    {
        // Only the bottom border of the toolbar is visible, separating it from the tree below.
        toolBar.Padding = 1;
        toolBar.SetVisibleBorders(false, false, false, true);
        // GetPanelTitle is virtual and called from the base constructor, so the derived override
        // runs before the derived constructor body and must not rely on fields that body sets.
        titleId = toolBar.AddText(GetPanelTitle());
        Layout = LayoutStyle.Vertical;
        toolBar.Parent = this;
        // The Create methods are virtual and run here, before any derived constructor body, with
        // the same restriction as GetPanelTitle.
        copyMenuItem = CreateCopyMenuItem();
        copyValueMenuItem = CreateCopyValueMenuItem();
        setValueMenuItem = CreateSetValueMenuItem();

        // Vertical layout puts the toolbar first and the tree under it; Fill lets the tree take
        // the remaining height.
        treeView.VerticalAlignment = VerticalAlignment.Fill;
        treeView.Parent = this;
        // Opening selects the node under the cursor and refreshes command states before the menu
        // appears.
        ResultsTreeView.ContextMenu.Opening += OnContextMenuOpening;

        // The more-actions button opens the same context menu strip as the tree, so toolbar and
        // right-click give the same actions.
        buttonIdMoreActions = ControlUtils.CreateMoreActionsButton(toolBar,
            ResultsTreeView.ContextMenuStrip).UniqueId;

        // Read once per instance in the constructor; changing the static flag later affects only
        // panels created afterwards.
        if (DefaultLongTapForContextMenu)
        {
            ControlUtils.EnableContextMenuOnLongTap(ResultsTreeView, true);
        }
    }

    /// <summary>
    /// Gets the panel title for this panel. This is an abstract method
    /// that derived classes must implement to provide the title.
    /// </summary>
    /// <returns>The localized panel title.</returns>
    public abstract string GetPanelTitle();

    /// <summary>
    /// Gets the tool bar object.
    /// </summary>
    public ToolBar ToolBar
    {
        get => toolBar;
    }

    /// <summary>
    /// Returns command that may be used to copy evaluation expressions
    /// to the clipboard (Expression column).
    /// </summary>
    public virtual Command CopyCommand
    {
        // Throws InvalidOperationException when an overridden CreateCopyMenuItem attached a
        // command that is not a Command, or none.
        get => CopyMenuItem.Command as Command ?? throw new InvalidOperationException();
    }

    /// <summary>
    /// Returns command that may be used to copy evaluation value results
    /// to the clipboard (Value column).
    /// </summary>
    public virtual Command CopyValueCommand
    {
        get => CopyValueMenuItem.Command as Command ?? throw new InvalidOperationException();
    }

    /// <summary>
    /// Returns command that may be used to set new value for a variable.
    /// </summary>
    public virtual Command SetValueCommand
    {
        get => SetValueMenuItem.Command as Command ?? throw new InvalidOperationException();
    }

    /// <summary>
    /// Returns <see langword="true"/> when the <see cref="SetValueCommand"/>
    /// should be shown, e.g. when the debugger can set value. This is helper
    /// if you want to hide your set value controls when it is not supported.
    /// </summary>
    public virtual bool IsSetValueCommandVisible
    {
        get
        {
            // With no debugger the capabilities fall back to 0, so the flag test gives false; with
            // a debugger, only the SupportsSetValue bit decides.
            return ((Debugger?.Capabilities ?? 0)
                   & DebuggerCapabilities.SupportsSetValue) != 0;
        }
    }

    /// <summary>
    /// Gets <see cref="MenuItem"/> object that can be used
    /// to copy evaluation expressions to the clipboard (Expression column).
    /// </summary>
    public MenuItem CopyMenuItem => copyMenuItem;

    /// <summary>
    /// Gets <see cref="MenuItem"/> object that can be used
    /// to copy evaluation value results to the clipboard (from Value column).
    /// </summary>
    public MenuItem CopyValueMenuItem => copyValueMenuItem;

    /// <summary>
    /// Gets <see cref="MenuItem"/> object that can be used
    /// to set new value for variables.
    /// </summary>
    public MenuItem SetValueMenuItem => setValueMenuItem;

    /// <summary>
    /// Gets <see cref="MenuItem"/> object that
    /// is used to separate set value menu item in the context menu.
    /// </summary>
    public MenuItem SetValueSeparator => setValueSeparator;

    /// <summary>
    /// Gets tree view control.
    /// </summary>
    public StdTreeView ResultsTreeView
    {
        get => treeView;
    }

    /// <summary>
    /// Gets selected watch.
    /// </summary>
    [Browsable(false)]
    public virtual string? SelectedWatch
    {
        get
        {
            var node = ResultsTreeView.SelectedItem;
            if (node is null)
                return null;
            // Returns null when no controller exists or the controller finds no result for the
            // node.
            return TreeController?.GetResultFromNode(node)?.Expression;
        }
    }

    /// <summary>
    /// Gets the currently selected <see cref="EvaluationResult"/>.
    /// </summary>
    [Browsable(false)]
    public virtual EvaluationResult? SelectedResult
    {
        get
        {
            var node = ResultsTreeView.SelectedItem;
            if (node is null)
                return null;
            // Reads the result through the static helper, so unlike SelectedWatch it works even
            // when no tree controller exists.
            return EvaluationResultsTreeHelper.GetResultFromNode(node);
        }
    }

    /// <summary>
    /// Gets the text of the selected cell as a <see cref="string"/> object.
    /// </summary>
    [Browsable(false)]
    public string? SelectedText
    {
        get
        {
            var node = ResultsTreeView.SelectedItem;
            if (node is null)
                return null;
            return node.Text;
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    public virtual IScriptDebuggerBase? Debugger
    {
        get
        {
            return debugger;
        }

        set
        {
            // Reference comparison makes assigning the same debugger a no-op, so the tree
            // controller is not disposed and rebuilt needlessly.
            if (!ReferenceEquals(debugger, value))
            {
                var oldVal = debugger;
                debugger = value;
                OnDebuggerChanged(oldVal, value);
            }
        }
    }
    public EvaluationResultsTreeController? TreeController
    {
        get => treeController;

        private set => treeController = value;
    }

    /// <summary>
    /// Unsubscribing keeps a debugger that outlives this disposed panel from holding it alive
    /// and clearing it; the tree controller is disposed with the panel.
    /// </summary>
    protected override void DisposeManaged()
    {
        // Unsubscribing keeps a debugger that outlives the panel from calling into it after
        // disposal.
        if (debugger is not null)
            debugger.DebuggingStopped -= OnDebuggingStopped;
        // SafeDispose takes the field by ref, so the controller is released once and the field no
        // longer holds the disposed instance.
        BaseObject.SafeDispose(ref treeController);

        base.DisposeManaged();
    }

    /// <summary>
    /// Sets an object that shows debugging results.
    /// </summary>
    /// <param name="debugger">The debugger.</param>
    public void SetDebugger(IScriptDebuggerBase debugger)
    {
        Debugger = debugger;
    }

    /// <summary>
    /// Creates a new instance of the <see cref="Command"/> class
    /// that may be used to set variable value.
    /// </summary>
    public virtual Command CreateSetValueCommand()
    {
        // Execution and the can-execute check both delegate to virtual methods, so derived panels
        // can change behaviour without replacing the command.
        return new Command(() =>
        {
            RunSetValueCommand();
        }, () =>
        {
            return CanRunSetValueCommand();
        });
    }

    /// <summary>
    /// Creates a new instance of the <see cref="MenuItem"/> class
    /// that may be used to set variable value.
    /// </summary>
    public virtual MenuItem CreateSetValueMenuItem()
    {
        return new MenuItem()
        {
            Text = StringConsts.SetValueCaption,
            Command = CreateSetValueCommand(),
        };
    }

    /// <summary>
    /// Creates a new instance of the <see cref="Command"/> class
    /// that may be used to copy watch expression to the clipboard.
    /// </summary>
    public virtual Command CreateCopyCommand()
    {
        return new Command(() =>
        {
            RunCopyCommand();
        }, () =>
        {
            return CanRunCopyCommand();
        });
    }

    /// <summary>
    /// Creates a new instance of the <see cref="MenuItem"/> class
    /// that may be used to copy watch expression to the clipboard.
    /// </summary>
    public virtual MenuItem CreateCopyMenuItem()
    {
        return new MenuItem()
        {
            Text = CommonStrings.Default.ButtonCopy,
            Command = CreateCopyCommand(),
        };
    }

    /// <summary>
    /// Creates a new instance of the <see cref="Command"/> class
    /// that may be used to copy watch value to the clipboard.
    /// </summary>
    public virtual Command CreateCopyValueCommand()
    {
        // Enabled by the same check as the copy command, a non-empty selected expression, not by
        // the selected value.
        return new Command(() =>
        {
            RunCopyValueCommand();
        }, () =>
        {
            return CanRunCopyCommand();
        });
    }

    /// <summary>
    /// Creates a new instance of the <see cref="MenuItem"/> class
    /// that may be used to copy watch value to the clipboard.
    /// </summary>
    public virtual MenuItem CreateCopyValueMenuItem()
    {
        return new MenuItem()
        {
            Text = StringConsts.CopyValueCaption,
            Command = CreateCopyValueCommand(),
        };
    }

    /// <summary>
    /// Suspends commands before evaluating.
    /// </summary>
    public virtual ScriptDebuggerBase.SuspendCommandResult? SuspendCommandsBeforeEvaluating()
    {
        // The static switch affects every panel; when it is off, or the debugger is not a
        // ScriptDebuggerBase, null is returned and ResumeCommandsAfterEvaluating then does
        // nothing.
        if (SuspendCommandsBeforeEvaluatingCalled)
            return (Debugger as ScriptDebuggerBase)?.SuspendCommands(
                ScriptDebuggerBase.SuspendedCommandsWhenEvaluating);
        return null;
    }

    /// <summary>
    /// Resumes commands after evaluating.
    /// </summary>
    public virtual void ResumeCommandsAfterEvaluating(
        ScriptDebuggerBase.SuspendCommandResult? id)
    {
        // A null id means nothing was suspended, so there is nothing to resume; pass exactly the
        // result returned by SuspendCommandsBeforeEvaluating.
        if (id is null)
            return;

        (Debugger as ScriptDebuggerBase)?.ResumeSuspendedCommands(id);
    }

    /// <summary>
    /// Localizes with the current culture.
    /// </summary>
    public virtual void Localize()
    {
        copyMenuItem.Text = StringConsts.CopyCaption;
        copyValueMenuItem.Text = StringConsts.CopyValueCaption;
        setValueMenuItem.Text = StringConsts.SetValueCaption;
    }

    /// <summary>
    /// Evaluates variables.
    /// </summary>
    /// <param name="variableNames">
    /// An enumerable of expression strings to be evaluated. If empty,
    /// the tree is cleared.
    /// </param>
    /// <returns>
    /// A task representing the asynchronous operation.
    /// </returns>
    public virtual async Task EvaluateVariables(
        System.Collections.Generic.IEnumerable<string> variableNames)
    {
        // Without a started debugger or a controller, nothing is evaluated and the tree is left as
        // it is.
        if (Debugger == null || !Debugger.IsStarted || TreeController is null)
            return;

        // Materializing once fixes the expression list before the first await, so a lazy or
        // changing sequence is not enumerated again later.
        string[] variables = System.Linq.Enumerable.ToArray(variableNames);
        // Drawing stays suspended for the whole async evaluation; the finally block resumes it
        // even when evaluation throws or is cancelled.
        this.SuspendDrawing();
        try
        {
            await UpdateResultsTreeView(async () =>
            {
                // Passes the PreserveExpandedNodes option along with the captured array.
                await TreeController.EvaluateExpressionsAsync(
                    variables, EvaluationResultsTreeControllerOptions.PreserveExpandedNodes);
            });
        }
        finally
        {
            this.ResumeDrawing();
        }
    }

    /// <summary>
    /// Runs the command to copy the watch expression to the clipboard (Expression column).
    /// </summary>
    public virtual void RunCopyCommand()
    {
        var text = SelectedWatch;

        // A null or empty expression leaves the clipboard unchanged.
        if (!string.IsNullOrEmpty(text))
            Clipboard.SetText(text);
    }

    /// <summary>
    /// Runs command to copy the watch value to the clipboard (Value column).
    /// </summary>
    public virtual void RunCopyValueCommand()
    {
        var r = SelectedResult;

        if (r is not null)
        {
            // Only value results have a ValueString; other result kinds and empty values leave the
            // clipboard unchanged.
            if (r is ValueEvaluationResult v && !string.IsNullOrEmpty(v.ValueString))
                Clipboard.SetText(v.ValueString);
        }
    }

    /// <summary>
    /// Checks if watch value can be copied to clipboard.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> if can be copied; otherwise, <see langword="false"/>.
    /// </returns>
    public virtual bool CanRunCopyCommand()
    {
        return !string.IsNullOrEmpty(SelectedWatch);
    }

    /// <summary>
    /// Checks if set value command can be executed.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> if can be executed; otherwise, <see langword="false"/>.
    /// </returns>
    public virtual bool CanRunSetValueCommand()
    {
        // With no selection the null-conditional yields null and the type test gives false, so the
        // command is disabled.
        return ResultsTreeView.SelectedItem?
            .Tag is ValueEvaluationResult;
    }

    /// <summary>
    /// Returns <c>true</c> if the debugger is not <c>null</c> and is started.
    /// </summary>
    public bool DebuggerIsStarted()
    {
        return Debugger?.IsStarted ?? false;
    }

    /// <summary>
    /// Runs the command to change the variable value.
    /// </summary>
    public virtual void RunSetValueCommand()
    {
        var node = ResultsTreeView.SelectedItem;

        // The dialog needs an owner window, a controller and a selected node; if any is missing
        // the command quietly does nothing.
        if (ParentWindow is null || TreeController is null || node is null)
            return;

        SetValueHelper.ShowSetValueDialog(node, ParentWindow, TreeController);
    }

    /// <summary>
    /// Called when cancel evaluation must be executed.
    /// </summary>
    public Task CancelEvaluationAsync()
    {
        // When no controller exists there is nothing to cancel, and an already completed task is
        // returned so callers can always await.
        return TreeController?.CancelEvaluationAsync() ?? Task.CompletedTask;
    }

    /// <summary>
    /// Called when context menu is about to show.
    /// </summary>
    protected virtual void OnContextMenuOpening(object? sender, CancelEventArgs e)
    {
        // Right-click does not otherwise move the selection, so the node under the cursor is
        // selected first and the commands below read the row that was clicked.
        ResultsTreeView.SelectedItem = ResultsTreeView.GetNodeAtMouseCursor();
        // Recomputes enabled state from the new selection; the copy item is not refreshed here.
        copyValueMenuItem.UpdateCommandState();
        setValueMenuItem.UpdateCommandState();
        // Tagging the menu with the node lets menu handlers read the target row from the menu
        // itself.
        ResultsTreeView.ContextMenu.Tag = ResultsTreeView.SelectedItem;
    }

    /// <summary>
    /// Called when debugger has changed, updated property values.
    /// </summary>
    protected virtual void OnDebuggerChanged(IScriptDebuggerBase? oldVal,
        IScriptDebuggerBase? newVal)
    {
        // The handler moves from the old debugger to the new one, so only the current debugger can
        // clear this tree.
        if (oldVal is not null)
            oldVal.DebuggingStopped -= OnDebuggingStopped;

        if (newVal is not null)
            newVal.DebuggingStopped += OnDebuggingStopped;

        // The old controller is disposed before a new one is built, even when the new debugger is
        // null, so the panel never keeps a controller bound to a debugger it no longer has.
        BaseObject.SafeDispose(ref treeController);
        if (newVal == null || this.ResultsTreeView == null)
            return;

        // The new controller ties the debugger to this tree view; the callback passed here is
        // empty.
        TreeController = new EvaluationResultsTreeController(
            newVal,
            ResultsTreeView, () =>
            {
            });
    }

    /// <summary>
    /// Called when debugger has stopped debugging.
    /// </summary>
    protected virtual void OnDebuggingStopped(object? sender, DebuggingStoppedEventArgs e)
    {
        // The clear is handed to BaseObject.Invoke; it runs only once the control has a handle.
        BaseObject.Invoke(() =>
        {
            if (IsHandleCreated)
                ResultsTreeView.Clear();
        });
    }

    /// <summary>
    /// Runs the specified action that updates the results tree view.
    /// </summary>
    protected async Task UpdateResultsTreeView(Func<Task> action)
    {
        if (ResultsTreeView == null)
            return;
        try
        {
            // Exceptions from the action reach the caller; EvaluateVariables relies on this to run
            // its own finally block.
            await action();
        }
        finally
        {
        }
    }
}
