/*
 * Shows a script debugger's breakpoints as a sorted list with a toolbar and a context menu, and
 * turns user actions into changes on the debugger's breakpoint collection plus events. Setting
 * Debugger moves the subscription to the collection's Changed event onto the new debugger and
 * rebuilds the list. Each list item keeps its Breakpoint in Tag, and selection, delete,
 * enable/disable and navigation all read the breakpoint back from that tag. Deleting raises
 * BreakpointDeleted, carrying either one breakpoint or a list. Enabling or disabling writes the
 * breakpoint's Enabled and raises BreakpointStateChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Veldevik.Common;
using Veldevik.Common.MitaVo;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>
/// Displays breakpoints of current debugger.
/// </summary>
public class BreakpointsPanel : Panel, IDebuggerBreakpointsPanel
{
    /// <summary>
    /// Gets or sets whether context menu is shown on long tap by default.
    /// </summary>
    public static bool DefaultLongTapForContextMenu = true;

    /// <summary>
    /// Gets or sets template used to format breakpoint items.
    /// </summary>
    public static string DefaultBreakpointItemTemplate = "line: {1}, {0}";

    private readonly ToolBar toolBar = new()
    {
        TextVisible = true,
        ItemSize = 32,
    };

    /// <summary>
    /// Id of the title text item, exposed through ButtonIdTitle so callers can find that item on
    /// the toolbar.
    /// </summary>
    private readonly ObjectUniqueId titleId;
    /// <summary>
    /// Item images follow one convention everywhere in this class: index 0 marks an enabled
    /// breakpoint and 1 a disabled one.
    /// </summary>
    private readonly VirtualListBox breakpointsListBox = new()
    {
        HasBorder = false,
    };

    /// <summary>
    /// Texts come from LoadFromResource, and OnContextMenuOpening sets whether each item is enabled
    /// on every opening.
    /// </summary>
    private readonly MenuItem miDeleteBreakpoint = new();
    private readonly MenuItem miDisableBreakpoint = new();
    private readonly MenuItem miGoToSourceCode = new();
    private readonly ObjectUniqueId buttonIdMoreActions;
    private readonly ContextMenuStrip contextMenu = new();
    /// <summary>
    /// Backing delegate for BreakpointClick, kept as a field so NavigateToBreakpoint can test it
    /// for null and invoke it directly.
    /// </summary>
    private EventHandler<BreakpointClickEventArgs>? breakpointClick;
    /// <summary>
    /// Tracks which debugger's Breakpoints.Changed event this panel is subscribed to, so the
    /// subscription can be undone on change or dispose.
    /// </summary>
    private IScriptDebuggerBase? debugger;

    /// <summary>
    /// Initializes a new instance of the <see cref="BreakpointsPanel"/> class.
    /// </summary>
    public BreakpointsPanel()
    {
        toolBar.Padding = 1;
        toolBar.SetVisibleBorders(bottom: true);

        titleId = toolBar.AddText(StringConsts.BreakpointsPanelCaption);

        Layout = LayoutStyle.Dock;

        toolBar.Parent = this;

        breakpointsListBox.VerticalAlignment = VerticalAlignment.Fill;
        breakpointsListBox.Parent = this;

        // Check boxes are hidden, but UpdateList still sets IsChecked from Enabled, and
        // CheckedChanged maps a check change back onto the breakpoint.
        breakpointsListBox.CheckBoxVisible = false;
        breakpointsListBox.CheckedChanged += OnBreakPointListBoxCheckedChanged;
        breakpointsListBox.DoubleClick += OnBreakpointListBoxDoubleClick;

        // Fills the menu item texts before the items are added. Localize calls the same method to
        // refresh them.
        LoadFromResource();

        // The More Actions button below opens this same menu, so the enabled states set in
        // OnContextMenuOpening apply to both ways of opening it.
        breakpointsListBox.ContextMenuStrip = contextMenu;
        contextMenu.Opening += OnContextMenuOpening;

        breakpointsListBox.ContextMenuStrip.Add(miDeleteBreakpoint);
        breakpointsListBox.ContextMenuStrip.Add(miDisableBreakpoint);
        breakpointsListBox.ContextMenuStrip.Add(miGoToSourceCode);

        miDeleteBreakpoint.Click += OnDeleteBreakpointClick;
        miDisableBreakpoint.Click += OnDisableBreakpointClick;
        miGoToSourceCode.Click += OnGoToSourceCodeClick;

        buttonIdMoreActions = ControlUtils.CreateMoreActionsButton(this.toolBar, contextMenu).UniqueId;

        // The static is read only here, so changing DefaultLongTapForContextMenu later affects
        // only panels created afterwards.
        if (DefaultLongTapForContextMenu)
        {
            breakpointsListBox.EnableContextMenuOnLongTap();
        }
    }

    /// <summary>
    /// Specifies breakpoint click event handler.
    /// </summary>
    public event EventHandler<BreakpointClickEventArgs>? BreakpointClick
    {
        // Handlers go into the private breakpointClick field rather than a field-like event, which
        // lets NavigateToBreakpoint skip all work when no one listens.
        add
        {
            breakpointClick += value;
        }

        remove
        {
            breakpointClick -= value;
        }
    }

    /// <summary>
    /// Specifies breakpoint change state event handler.
    /// </summary>
    public event EventHandler<BreakpointChangedEventArgs>? BreakpointStateChanged;

    /// <summary>
    /// Specifies deleted breakpoints event handler.
    /// </summary>
    public event EventHandler<BreakpointChangedEventArgs>? BreakpointDeleted;

    /// <summary>
    /// Gets title tool bar item id.
    /// </summary>
    public ObjectUniqueId ButtonIdTitle => titleId;

    /// <summary>
    /// Gets More Actions tool bar button id.
    /// </summary>
    public ObjectUniqueId ButtonIdMoreActions => buttonIdMoreActions;

    /// <summary>
    /// Gets breakpoints list box.
    /// </summary>
    public VirtualListBox BreakpointsView => breakpointsListBox;

    /// <summary>
    /// Gets tool bar of this panel.
    /// </summary>
    public ToolBar ToolBar => toolBar;

    /// <summary>
    /// Gets or sets script debugger.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual IScriptDebuggerBase? Debugger
    {
        get
        {
            return debugger;
        }

        set
        {
            // Assigning the same debugger again returns early, avoiding a second Changed
            // subscription and a needless rebuild.
            if (debugger == value)
            {
                return;
            }

            // The old debugger is unsubscribed first, so its breakpoint changes no longer rebuild
            // this list.
            if (debugger is not null)
            {
                debugger.Breakpoints.Changed -= OnBreakpointsChanged;
            }

            var oldValue = debugger;
            debugger = value;

            if (debugger is not null)
            {
                debugger.Breakpoints.Changed += OnBreakpointsChanged;
            }

            // With a null debugger, UpdateList returns without clearing, so items from the
            // previous debugger stay shown.
            UpdateList();

            // Runs after the subscription and the rebuild, so an override sees the list already
            // built for the new debugger.
            OnDebuggerChanged(oldValue, debugger);
        }
    }

    /// <summary>
    /// Unsubscribing keeps a debugger that outlives this disposed panel from holding it alive
    /// and updating it.
    /// </summary>
    protected override void DisposeManaged()
    {
        if (debugger is not null)
            debugger.Breakpoints.Changed -= OnBreakpointsChanged;

        base.DisposeManaged();
    }

    /// <summary>
    /// Gets selected breakpoint.
    /// </summary>
    [Browsable(false)]
    public virtual Breakpoint? SelectedBreakpoint
    {
        get
        {
            // An empty selection gives null. With several items selected only the first counts,
            // and a Tag that is not a Breakpoint also gives null.
            if (breakpointsListBox.SelectedItems.Count <= 0)
            {
                return null;
            }

            return breakpointsListBox.SelectedItems[0].Tag as Breakpoint;
        }
    }

    /// <summary>
    /// Clear all breakpoints from list.
    /// </summary>
    public virtual void Clear()
    {
        // The breakpoints are copied before the collection is cleared, because the event needs
        // them afterwards. Without a debugger the list stays empty, the list box is still cleared,
        // and no event is raised.
        var deletedBreakpoints = new List<Breakpoint>();

        if (Debugger is not null)
        {
            foreach (var breakpoint in Debugger.Breakpoints.Breakpoints)
            {
                deletedBreakpoints.Add(breakpoint);
            }

            Debugger.Breakpoints.Clear();
        }

        breakpointsListBox.Items.Clear();
        OnBreakpointsDeleted(deletedBreakpoints);
    }

    /// <summary>
    /// Sets specified debugger.
    /// </summary>
    /// <param name="debugger">Debugger object.</param>
    public void SetDebugger(IScriptDebuggerBase? debugger)
    {
        Debugger = debugger;
    }

    /// <summary>
    /// Update breakpoint list.
    /// </summary>
    public virtual void UpdateList()
    {
        if (Debugger is null)
        {
            return;
        }

        // Without a scope resolution service, items show the full stored file path instead of a
        // relative one.
        var scopeService = Debugger.ScopeResolutionService;
        // BeginUpdate and EndUpdate are paired in try/finally, so the list box leaves update mode
        // even if building an item throws.
        breakpointsListBox.BeginUpdate();
        try
        {
            breakpointsListBox.Items.Clear();
            // Sorted by path, then by line. For example, a.cs:10, b.cs:3 and a.cs:2 are listed as
            // a.cs:2, a.cs:10, b.cs:3.
            foreach (var breakpoint in Debugger.Breakpoints.Breakpoints.ToList().OrderBy(x =>
                x.FilePath).ThenBy(x => x.LineNumber).ToList())
            {
                var filePath = scopeService is null ? breakpoint.FilePath :
                    scopeService.GetRelativeFilePath(breakpoint.FilePath);
                var item = new ListControlItem(string.Format(
                    DefaultBreakpointItemTemplate, filePath, breakpoint.LineNumber))
                {
                    ImageIndex = breakpoint.Enabled ? 0 : 1,
                    Tag = breakpoint,
                    IsChecked = breakpoint.Enabled,
                };
                breakpointsListBox.Items.Add(item);
            }
        }
        finally
        {
            breakpointsListBox.EndUpdate();
        }
    }

    /// <summary>
    /// Toggles a breakpoint at file and line.
    /// </summary>
    /// <param name="file">File path.</param>
    /// <param name="line">Line number.</param>
    public virtual void Toggle(string file, int line)
    {
        if (Debugger is null)
        {
            return;
        }

        // Matching uses exact string equality on FilePath, so the caller must pass the path in the
        // same form the breakpoint stores it.
        var bp = Debugger.Breakpoints.Breakpoints.FirstOrDefault(x => x.FilePath == file && x.LineNumber == line);
        if (bp != null)
        {
            Debugger.Breakpoints.RemoveBreakpoint(bp);
        }
        else
        {
            Debugger.Breakpoints.AddBreakpoint(file, line);
        }

        // Rebuilds the list so it shows the add or remove just made.
        UpdateList();
    }

    /// <summary>
    /// Localize the Panel.
    /// </summary>
    public virtual void Localize()
    {
        LoadFromResource();
    }

    /// <summary>
    /// Removes a breakpoint from the Debugger.
    /// </summary>
    protected virtual void OnDeleteBreakpointClick(object? sender, EventArgs e)
    {
        if (Debugger is null)
        {
            return;
        }

        // More than one selected item takes the batch path. One or none goes through
        // SelectedBreakpoint.
        if (breakpointsListBox.SelectedItems.Count > 1)
        {
            breakpointsListBox.BeginUpdate();
            try
            {
                var removeBreakpoints = new List<Breakpoint>();

                foreach (var item in breakpointsListBox.SelectedItems)
                {
                    if (item.Tag is Breakpoint breakpoint)
                    {
                        removeBreakpoints.Add(breakpoint);
                        breakpointsListBox.Items.Remove(item);
                    }
                }

                // List items are removed before the debugger call, inside the open update. The
                // Changed handler skips its rebuild while the list box reports an update in
                // progress.
                Debugger.Breakpoints.RemoveBreakpoints(removeBreakpoints);
                OnBreakpointsDeleted(removeBreakpoints);
            }
            finally
            {
                breakpointsListBox.EndUpdate();
            }
        }
        else
        {
            var breakpoint = SelectedBreakpoint;
            if (breakpoint is not null)
            {
                // On failure a message is shown and the method returns: the list item stays and no
                // event is raised.
                if (!Debugger.Breakpoints.RemoveBreakpoint(breakpoint))
                {
                    MessageBoxHandler.Show(StringConsts.BreakpointRemoveError, StringConsts.ErrorCaption);
                    return;
                }

                if (breakpointsListBox.SelectedItems.Count > 0)
                {
                    breakpointsListBox.Items.Remove(breakpointsListBox.SelectedItems[0]);
                }

                OnBreakpointDeleted(breakpoint);
            }
        }
    }

    /// <summary>
    /// Enables/disables a breakpoint in the Debugger.
    /// </summary>
    protected virtual void OnDisableBreakpointClick(object? sender, EventArgs e)
    {
        breakpointsListBox.BeginUpdate();
        try
        {
            // The first selected breakpoint decides the direction for all selected items. For
            // example, a selection of [disabled, enabled] gives setEnabled = true, so both become
            // enabled.
            var setEnabled = SelectedBreakpoint is not null && !SelectedBreakpoint.Enabled;
            if (breakpointsListBox.SelectedItems.Count > 0)
            {
                for (var i = 0; i < breakpointsListBox.SelectedItems.Count; i++)
                {
                    if (breakpointsListBox.SelectedItems[i].Tag is Breakpoint breakpoint)
                    {
                        breakpointsListBox.SelectedItems[i].ImageIndex = setEnabled ? 0 : 1;
                        OnBreakpointStateChanged(breakpoint, setEnabled);
                    }
                }
            }
        }
        finally
        {
            breakpointsListBox.EndUpdate();
        }
    }

    /// <summary>
    /// Navigates to the breakpoint source code.
    /// </summary>
    protected virtual void OnGoToSourceCodeClick(object? sender, EventArgs e)
    {
        NavigateToBreakpoint();
    }

    protected virtual void OnBreakpointsChanged(object? sender, EventArgs e)
    {
        // A rebuild is skipped while the list box is inside an update, so the panel's own batch
        // edits are not overwritten halfway through.
        BaseObject.Invoke(() =>
        {
            if (breakpointsListBox.InUpdates)
            {
                return;
            }

            UpdateList();
        });
    }

    /// <summary>
    /// Delete and Enable/Disable need a selected breakpoint. Go to source needs exactly one
    /// selected item, so selecting two disables it even though Delete still acts on both.
    /// </summary>
    protected virtual void OnContextMenuOpening(object? sender, CancelEventArgs e)
    {
        var breakpoint = SelectedBreakpoint;
        var enabled = breakpoint is not null;
        miDeleteBreakpoint.Enabled = enabled;
        miDisableBreakpoint.Enabled = enabled;
        miGoToSourceCode.Enabled = breakpointsListBox.SelectedItems.Count == 1;

        if (breakpoint != null)
        {
            // The caption reflects the first selected breakpoint, which matches how
            // OnDisableBreakpointClick picks its direction.
            miDisableBreakpoint.Text = breakpoint.Enabled ? StringConsts.DisableBreakpointCaption :
                StringConsts.EnableBreakpointCaption;
        }
    }

    /// <summary>
    /// Is called when debugger changed.
    /// </summary>
    /// <param name="oldValue">Old debugger.</param>
    /// <param name="newValue">New debugger.</param>
    protected virtual void OnDebuggerChanged(IScriptDebuggerBase? oldValue, IScriptDebuggerBase? newValue)
    {
    }

    /// <summary>
    /// Is called when a breakpoint deleted.
    /// </summary>
    /// <param name="breakpoint">Breakpoint object.</param>
    protected virtual void OnBreakpointDeleted(Breakpoint? breakpoint)
    {
        if (breakpoint is not null)
        {
            BreakpointDeleted?.Invoke(this, new() { Breakpoint = breakpoint });
        }
    }

    /// <summary>
    /// Is called when a list of breakpoints deleted.
    /// </summary>
    /// <param name="breakpoints">Breakpoint List object.</param>
    protected virtual void OnBreakpointsDeleted(IList<Breakpoint> breakpoints)
    {
        // An empty list raises nothing. The batch form fills Breakpoints while OnBreakpointDeleted
        // fills Breakpoint, and both use the same BreakpointDeleted event.
        if (breakpoints.Count > 0)
        {
            BreakpointDeleted?.Invoke(this, new() { Breakpoints = breakpoints });
        }
    }

    /// <summary>
    /// Raises <see cref="BreakpointClick"/> event.Navigates to a breakpoint.
    /// </summary>
    protected virtual void NavigateToBreakpoint()
    {
        // Does nothing when there is no handler or no selected breakpoint. Both double-click and
        // Go to source code end up here.
        if(breakpointClick is not null)
        {
            var breakpoint = SelectedBreakpoint;
            if (breakpoint is not null)
            {
                breakpointClick(
                    this,
                    new()
                    {
                        Breakpoint = breakpoint,
                    });
            }
        }
    }

    /// <summary>
    /// Is breakpoints list box double clicked.
    /// </summary>
    protected virtual void OnBreakpointListBoxDoubleClick(object? sender, EventArgs e)
    {
        NavigateToBreakpoint();
    }

    /// <summary>
    /// Is checked changed.
    /// </summary>
    protected virtual void OnBreakPointListBoxCheckedChanged(object? sender, EventArgs e)
    {
        breakpointsListBox.DoInsideUpdate(() =>
        {
            // Uses the selected item and copies its IsChecked into the breakpoint's Enabled, all
            // inside the list box's update scope.
            var item = breakpointsListBox.SelectedItem;
            if(item is null)
            {
                return;
            }

            OnBreakpointStateChanged(item.Tag as Breakpoint, item.IsChecked);
        });
    }

    /// <summary>
    /// Is breakpoint state changed.
    /// </summary>
    protected virtual void OnBreakpointStateChanged(Breakpoint? breakpoint, bool enabled)
    {
        if (breakpoint is not null)
        {
            // Writes Enabled directly on the debugger's breakpoint object, then raises the event
            // with only that breakpoint in the arguments.
            breakpoint.Enabled = enabled;
            BreakpointStateChanged?.Invoke(this, new() { Breakpoint = breakpoint });
        }
    }

    private void LoadFromResource()
    {
        // Resets the toggle item to the Disable caption. OnContextMenuOpening switches it per
        // selection each time the menu opens.
        miDeleteBreakpoint.Text = StringConsts.DeleteBreakpointCaption;
        miDisableBreakpoint.Text = StringConsts.DisableBreakpointCaption;
        miGoToSourceCode.Text = StringConsts.GoToSourceCodeCaption;
    }
}
