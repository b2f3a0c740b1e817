using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing;

using MitaVo;
using Veldevik.Drawing;

using Veldevik.Scripter.Debugger;

using Veldevik.Common;
using System.IO;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class CallStackPanel :
        Panel, IDebuggerCallStackPanel
    {
        /// <summary>
        /// Defines CallStackPanel output information.
        /// </summary>
        [Flags]
        public enum CallStackOptions
        {
            /// <summary>
            /// Include method parameter types to the output.
            /// </summary>
            ParameterTypes = 1,

            /// <summary>
            /// Include methods parameter names to the output.
            /// </summary>
            ParameterNames = 2,

            /// <summary>
            /// Include method source code line number.
            /// </summary>
            LineNumbers = 4,
        }

        /// <summary>
        /// Gets or sets a value indicating whether <see cref="CallStackPanel"/>
        /// automatically makes context menu visible when user uses long tap
        /// (which is also used as a right mouse click substitution on mobile platforms).
        /// </summary>
        public static bool DefaultLongTapForContextMenu = true;

        private readonly ObjectUniqueId titleId;
        private readonly ObjectUniqueId buttonIdMoreActions;

        private readonly StdTreeView view = new StdTreeView() { HasBorder = false };
        private readonly MenuItem miShowParameterTypes = new MenuItem();
        private readonly MenuItem miShowParameterNames = new MenuItem();
        private readonly MenuItem miShowLineNumbers = new MenuItem();
        private readonly MenuItem miSwitchToFrame = new MenuItem();
        private readonly MenuItem miGoToSourceCode = new MenuItem();
        private readonly MenuItem miCopy = new MenuItem();
        private readonly ToolBar toolBar = new ToolBar() { TextVisible = true, ItemSize = 32 };
        private readonly ContextMenuStrip contextMenu = new ContextMenuStrip();

        private IScriptDebuggerBase debugger;
        /// <summary>
        /// The default value 7 turns on parameter types, parameter names and line numbers.
        /// </summary>
        private CallStackOptions options = CallStackPanel.CallStackOptions.ParameterTypes |
            CallStackOptions.ParameterNames | CallStackOptions.LineNumbers;

        /// <summary>
        /// Initializes new instance of <see cref="CallStackPanel"/> class.
        /// </summary>
        public CallStackPanel()
        {
            toolBar.Padding = 1;
            toolBar.SetVisibleBorders(false, false, false, true);

            titleId = toolBar.AddText(StringConsts.CallStackPanelCaption);

            Layout = LayoutStyle.Vbox;
            toolBar.Parent = this;

            view.VerticalAlignment = VerticalAlignment.Fill;

            view.Parent = this;
            // The menu captions are loaded before the items are added to the menu. Localize calls
            // the same method again to refresh the texts.
            this.LoadFromResource();

            view.ContextMenuStrip = contextMenu;

            view.ListBox.MouseDoubleClick += OnCallStackViewDoubleClick;

            contextMenu.Opening += OnContextMenuOpening;

            view.ContextMenuStrip.Add(miCopy);
            view.ContextMenuStrip.Add("-");
            view.ContextMenuStrip.Add(miSwitchToFrame);
            view.ContextMenuStrip.Add(miGoToSourceCode);
            view.ContextMenuStrip.Add("-");
            view.ContextMenuStrip.Add(miShowParameterTypes);
            view.ContextMenuStrip.Add(miShowParameterNames);
            view.ContextMenuStrip.Add(miShowLineNumbers);

            miCopy.Click += OnCopyClick;
            miGoToSourceCode.Click += OnGoToSourceCodeClick;
            miSwitchToFrame.Click += OnSwitchToFrameClick;

            miShowParameterTypes.Click += OnShowParameterTypesClick;
            miShowParameterNames.Click += OnShowParameterNamesClick;
            miShowLineNumbers.Click += OnShowLineNumbersClick;

            // The more-actions button opens the same context menu, so its items share the enabling
            // done in OnContextMenuOpening.
            buttonIdMoreActions = ControlUtils.CreateMoreActionsButton(
                toolBar, contextMenu).UniqueId;

            if (DefaultLongTapForContextMenu)
                ControlUtils.EnableContextMenuOnLongTap(view, true);

            // The check marks are synced from the default options, which have all three flags set.
            // Later changes are synced in OnOptionsChanged.
            miShowParameterTypes.Checked = IsParameterTypeVisible;
            miShowParameterNames.Checked = IsParameterNameVisible;
            miShowLineNumbers.Checked = IsLineNumberVisible;
        }

        /// <summary>
        /// Occurs when user clicks on a call stack frame (navigates to a stack frame).
        /// </summary>
        public event EventHandler<CallStackClickEventArgs>? CallStackClick;

        /// <inheritdoc/>
        public event EventHandler? FramesChanged;

        /// <inheritdoc/>
        public ToolBar ToolBar
        {
            get
            {
                return toolBar;
            }
        }

        /// <inheritdoc/>
        public ObjectUniqueId ButtonIdTitle
        {
            get { return titleId; }
        }

        /// <inheritdoc/>
        public ObjectUniqueId ButtonIdMoreActions
        {
            get { return buttonIdMoreActions; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether line numbers
        /// are visible in the call stack list.
        /// </summary>
        public bool IsLineNumberVisible
        {
            get
            {
                return Options.HasFlag(CallStackOptions.LineNumbers);
            }

            set
            {
                // Only the LineNumbers bit is changed. The other flags are kept through the
                // Options setter, which refreshes the view.
                Options = value ?
                    options | CallStackOptions.LineNumbers : options & ~CallStackOptions.LineNumbers;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether parameter types
        /// are visible in the call stack list.
        /// </summary>
        public bool IsParameterTypeVisible
        {
            get
            {
                return Options.HasFlag(CallStackOptions.ParameterTypes);
            }

            set
            {
                // Only the ParameterTypes bit is changed and the other flags are kept.
                Options = value ?
                    options | CallStackOptions.ParameterTypes : options & ~CallStackOptions.ParameterTypes;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether parameter names
        /// are visible in the call stack list.
        /// </summary>
        public bool IsParameterNameVisible
        {
            get
            {
                return Options.HasFlag(CallStackOptions.ParameterNames);
            }

            set
            {
                // Only the ParameterNames bit is changed and the other flags are kept.
                Options = value ?
                    options | CallStackOptions.ParameterNames : options & ~CallStackOptions.ParameterNames;
            }
        }

        /// <summary>
        /// Gets <see cref="StdTreeView"/> control for displaying information about call stack.
        /// </summary>
        /// <value><see cref="StdTreeView"/> control for displaying information about call stack.</value>
        public StdTreeView ResultsTreeView
        {
            get
            {
                return view;
            }
        }

        /// <summary>
        /// Gets or sets <see cref="IScriptDebuggerBase"/> assigned to this class.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IScriptDebuggerBase? Debugger
        {
            get { return debugger; }

            set
            {
                // The handlers are moved from the old debugger to the new one, so a replaced
                // debugger no longer clears this list. OnDebuggerChanged runs only when the
                // reference actually changes.
                if (debugger != value)
                {
                    if (debugger != null)
                    {
                        debugger.ExecutionResumed -= OnDebuggerExecutionResumed;
                        debugger.DebuggingStopped -= OnDebuggerDebuggingStopped;
                    }

                    var old = debugger;
                    debugger = value;

                    if (debugger != null)
                    {
                        debugger.ExecutionResumed += OnDebuggerExecutionResumed;
                        debugger.DebuggingStopped += OnDebuggerDebuggingStopped;
                    }

                    OnDebuggerChanged(old, debugger);
                }
            }
        }

        /// <summary>
        /// Unsubscribing keeps a debugger that outlives this disposed panel from holding it alive
        /// and clearing it.
        /// </summary>
        protected override void DisposeManaged()
        {
            if (debugger != null)
            {
                debugger.ExecutionResumed -= OnDebuggerExecutionResumed;
                debugger.DebuggingStopped -= OnDebuggerDebuggingStopped;
            }

            base.DisposeManaged();
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public StackFrame? SelectedFrame
        {
            get
            {
                return view.SelectedItem?.Tag as StackFrame;
            }
        }

        /// <summary>
        /// Gets or sets value of the <see cref="CallStackOptions"/>. Default is 7
        /// (<see cref="CallStackOptions.ParameterTypes"/>,
        /// <see cref="CallStackOptions.ParameterNames"/>,
        /// <see cref="CallStackOptions.LineNumbers"/>).
        /// </summary>
        public CallStackOptions Options
        {
            get
            {
                return options;
            }

            set
            {
                // Setting the same value again raises nothing. This keeps the Is...Visible setters
                // from re-rendering when a flag is already in that state.
                if (options != value)
                {
                    options = value;
                    OnOptionsChanged();
                }
            }
        }

        /// <summary>
        /// Switches to most recently stack frame.
        /// </summary>
        public virtual void TrySwitchToTopUserStackFrame()
        {
            if (Debugger == null)
                return;

            // The frames are scanned top down, and the switch goes to the first one that passes
            // CanSwitchToFrame. If no frame qualifies, nothing happens.
            foreach (TreeViewItem item in view.RootItem.Items)
            {
                var frame = item.Tag as StackFrame;

                if (CanSwitchToFrame(frame))
                {
                    Debugger.SwitchToStackFrame(frame);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs command defined in the <see cref="Debugger"/> for switchig
        /// to the source code file defined for the currently selected <see cref="StackFrame"/>.
        /// </summary>
        public virtual void RunGoToSourceCodeCommand()
        {
            StackFrame? frame = SelectedFrame;

            if (CanSwitchToFrame(frame))
            {
                CallStackClick?.Invoke(this, new CallStackClickEventArgs()
                {
                    StackFrame = frame
                });
            }
        }

        /// <summary>
        /// Updates list of stack frames.
        /// </summary>
        /// <param name="frames">New list of stack frames.</param>
        public virtual void SetFrames(StackFrame[] frames)
        {
            // BeginUpdate and EndUpdate bracket the rebuild. FramesChanged fires in the finally
            // block, so it is raised even when building an item throws.
            view.BeginUpdate();

            try
            {
                view.Clear();

                var first = true;

                foreach (var frame in frames)
                {
                    var si = new TreeViewItem(GetCallStackString(frame))
                    {
                        ImageIndex = first ? 0 : -1,
                        Tag = frame
                    };

                    if (!CanSwitchToFrame(frame))
                    {
                        si.ForegroundColor = Veldevik.Drawing.SystemColors.GrayText;
                        si.HideSelection = true;
                    }

                    view.Add(si, false);

                    first = false;
                }
            }
            finally
            {
                view.EndUpdate();

                FramesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Switches to selected stack frame.
        /// </summary>
        public virtual void RunSwitchToFrameCommand()
        {
            StackFrame? frame = SelectedFrame;
            if (CanSwitchToFrame(frame))
            {
                // CallStackClick is raised before the debugger switches frames. Subscribers
                // therefore see the requested frame before the debugger's own switch runs.
                CallStackClick?.Invoke(this, new CallStackClickEventArgs()
                {
                    StackFrame = frame
                });

                // Only the images are refreshed here, so the selected frame gets its marker
                // without the item texts being recomputed.
                UpdateCallStack(true);

                debugger?.SwitchToStackFrame(frame);
            }
        }

        /// <summary>
        /// Localizes all texts on panel.
        /// </summary>
        public virtual void Localize()
        {
            this.LoadFromResource();
        }

        /// <summary>
        /// Sets debugger object used when debugger is running.
        /// Note that <see cref="Debugger"/> property should be used
        /// if the debugger is not running.
        /// </summary>
        /// <param name="debugger">Debugger object used when debugger is running.
        /// Use <b>null</b> value if debugger has stopped.</param>
        public void SetDebugger(IScriptDebuggerBase? debugger)
        {
            this.Debugger = debugger;
        }

        /// <summary>
        /// Copies selected items to the clipboard.
        /// </summary>
        public virtual void RunCopyCommand()
        {
            var sb = new StringBuilder();
            // The selection is copied to an array before it is walked. Items without a StackFrame
            // tag are skipped, and names are joined with line breaks. If nothing is selected, an
            // empty string goes to the clipboard.
            foreach (ListControlItem item in view.ListBox.SelectedItems.ToArray())
            {
                var frame = item.Tag as StackFrame;

                if (frame != null)
                {
                    if (sb.Length > 0)
                        sb.AppendLine();
                    sb.Append(frame.Name);
                }
            }

            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Determines whether it is possible to switch to <see cref="StackFrame"/>.
        /// </summary>
        /// <param name="frame">Value of <see cref="StackFrame"/>.</param>
        /// <returns><b>true</b> if debugger can switch to <see cref="StackFrame"/>; <b>false</b> otherwise.</returns>
        protected virtual bool CanSwitchToFrame(StackFrame? frame)
        {
            // A frame can be switched to only if it is user code, managed, has a line and a file,
            // and that file exists on disk. Frames that fail this check are greyed out in
            // SetFrames and ignored by the switch and go-to-source commands.
            if (frame != null && frame.IsMyCode && frame.IsManaged)
            {
                if (frame.Line != null && frame.File != null)
                    return File.Exists(frame.File);
            }

            return false;
        }

        /// <summary>
        /// Handles <see cref="IScriptDebuggerBase.ExecutionResumed"/> event raised when script debugger resumed.
        /// </summary>
        /// <param name="sender">The source of event.</param>
        /// <param name="e">A <see cref="ExecutionResumedEventArgs"/> that contains event data.</param>
        protected virtual void OnDebuggerExecutionResumed(object? sender, ExecutionResumedEventArgs e)
        {
            ClearCallStackList();
        }


        /// <summary>
        /// Handles <see cref="IScriptDebuggerBase.DebuggingStopped"/> event raised when script debugger stopped.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="DebuggingStoppedEventArgs"/> that contains event data.</param>
        protected virtual void OnDebuggerDebuggingStopped(object? sender, DebuggingStoppedEventArgs e)
        {
            // This marshals onto the UI thread and skips the clear when the control has no handle
            // yet. ClearCallStackList makes the same check.
            Invoke(() =>
            {
                if (IsHandleCreated)
                    ClearCallStackList();
            });
        }

        /// <summary>
        /// Called when value of <see cref="Debugger"/> property changes.
        /// </summary>
        /// <param name="oldVal">The old value of the property.</param>
        /// <param name="newVal">The new value of the property.</param>
        protected virtual void OnDebuggerChanged(IScriptDebuggerBase? oldVal, IScriptDebuggerBase? newVal)
        {
        }

        /// <summary>
        /// Refreshes view according to the new value of <see cref="Options"/> property.
        /// </summary>
        protected virtual void OnOptionsChanged()
        {
            // The refresh is posted instead of run inline, so it happens later on the UI thread.
            // Setting several options in a row queues one refresh per actual change.
            Post(() =>
            {
                miShowParameterTypes.Checked = IsParameterTypeVisible;
                miShowParameterNames.Checked = IsParameterNameVisible;
                miShowLineNumbers.Checked = IsLineNumberVisible;

                UpdateCallStack();
            });
        }

        /// <summary>
        /// Updates callstack according to the <see cref="Options"/>.
        /// </summary>
        /// <param name="onlyImages">Set to <b>true</b> for updating images only.</param>
        protected virtual void UpdateCallStack(bool onlyImages)
        {
            view.BeginUpdate();

            try
            {
                var first = true;

                // Item images follow a fixed scheme. The first frame always keeps image 0. Any
                // other frame gets image 1 if it is selected and -1 otherwise. When nothing is
                // selected, every non-first item is reset to -1.
                foreach (TreeViewItem item in view.RootItem.Items)
                {
                    var frame = item.Tag as StackFrame;

                    if (frame != null)
                    {
                        if (!onlyImages)
                        {
                            item.Text = GetCallStackString(frame);
                        }

                        item.ImageIndex = first ? 0 : -1;

                        // The first frame is never given the selection marker, so its
                        // current-position image stays even while it is selected.
                        if (view.SelectedItem != null)
                        {
                            if (!first)
                            {
                                if (item.Equals(view.SelectedItem))
                                {
                                    item.ImageIndex = 1;
                                }
                                else
                                {
                                    item.ImageIndex = -1;
                                }
                            }
                        }

                        first = false;
                    }
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }

        /// <summary>
        /// Executes a command for switching to selected frame.
        /// </summary>
        protected virtual void OnCallStackViewDoubleClick(object? sender, EventArgs e)
        {
            this.RunSwitchToFrameCommand();
        }

        /// <summary>
        /// Toggles visibility of the line numbers.
        /// </summary>
        protected virtual void OnShowLineNumbersClick(object? sender, EventArgs e)
        {
            IsLineNumberVisible = !IsLineNumberVisible;
        }

        /// <summary>
        /// Toggles visibility of the paramater names.
        /// </summary>
        protected virtual void OnShowParameterNamesClick(object? sender, EventArgs e)
        {
            IsParameterNameVisible = !IsParameterNameVisible;
        }

        /// <summary>
        /// Toggles visibility of the paramater types.
        /// </summary>
        protected virtual void OnShowParameterTypesClick(object? sender, EventArgs e)
        {
            IsParameterTypeVisible = !IsParameterTypeVisible;
        }

        /// <summary>
        /// Runs command for copying text to clipboard.
        /// </summary>
        protected virtual void OnCopyClick(object? sender, EventArgs e)
        {
            RunCopyCommand();
        }

        /// <summary>
        /// Switches to selected frame.
        /// </summary>
        protected virtual void OnSwitchToFrameClick(object? sender, EventArgs e)
        {
            RunSwitchToFrameCommand();
        }

        /// <summary>
        /// Runs command for switching to source code of the selected frame.
        /// </summary>
        protected virtual void OnGoToSourceCodeClick(object? sender, EventArgs e)
        {
            RunGoToSourceCodeCommand();
        }

        /// <summary>
        /// Discovers the behavior of the context menu and enables/disables its items.
        /// </summary>
        protected virtual void OnContextMenuOpening(object? sender, CancelEventArgs e)
        {
            bool f = SelectedFrame != null;
            miCopy.Enabled = f;
            // Switching and going to source act on a single frame, so they are disabled when
            // several items are selected. Copy only needs some frame to be selected.
            miSwitchToFrame.Enabled = f && view.ListBox.SelectedItems.Count == 1;
            miGoToSourceCode.Enabled = f && view.ListBox.SelectedItems.Count == 1;
        }

        /// <summary>
        /// Gets string presentation for the <see cref="StackFrame"/>.
        /// </summary>
        /// <param name="frame"><see cref="StackFrame"/> which string representation is needed.</param>
        /// <returns>String representation of the specified <see cref="StackFrame"/>.</returns>
        protected virtual string GetCallStackString(StackFrame frame)
        {
            string name = frame.Name;

            // The parameter list is only stripped when "(" comes before ")". For example, "Foo
            // (int x)" and "Foo(int x)" both give "Foo". A name without parentheses is shown
            // unchanged.
            int a = frame.Name.IndexOf('(');
            int b = frame.Name.IndexOf(')');

            if (a >= 0 && a < b)
            {
                // Trim drops a space before "(".
                name = frame.Name.Substring(0, a).Trim();
            }

            string lineNo = frame.Line != null ? frame.Line.ToString()! : string.Empty;

            var resultStr = name;

            // Line numbers and parameters are only added when the frame has both a file and a
            // line. Other frames show the bare name.
            if (frame.File != null)
            {
                if (frame.Line != null)
                {
                    var parameters = new List<string>();
                    // Parameters are rebuilt from the source file, not from the frame name. The
                    // service takes a zero-based row, so frame line 12 becomes row 11. If the
                    // debugger or its service is null, the list stays empty and no parentheses are
                    // added.
                    debugger?.ScopeResolutionService?.GetMethodName(frame.File,
                        new System.Drawing.Point(0, (int)frame.Line! - 1), parameters,
                        options.HasFlag(CallStackOptions.ParameterNames),
                        options.HasFlag(CallStackOptions.ParameterTypes));

                    string parameterList = string.Empty;

                    // The collected pieces are joined with ", ". For example, ["int x", "string
                    // s"] becomes "int x, string s".
                    foreach (var parameter in parameters)
                        parameterList += parameterList != string.Empty ? string.Format(", {0}", parameter) : parameter;

                    // Empty parentheses are never appended, so a method that resolves to no
                    // parameters shows just its name.
                    if (parameterList != string.Empty)
                        resultStr += string.Format("({0})", parameterList);
                    if (this.options.HasFlag(CallStackOptions.LineNumbers) && lineNo != string.Empty)
                        resultStr += string.Format(StringConsts.CallStackCode, lineNo);
                }
            }

            return resultStr;
        }

        /// <summary>
        /// Clears list of the call stack frames.
        /// </summary>
        private void ClearCallStackList()
        {
            Invoke(() =>
            {
                if (IsHandleCreated)
                    view.Clear();
            });
        }

        /// <summary>
        /// Refreshes call stack.
        /// </summary>
        private void UpdateCallStack()
        {
            this.UpdateCallStack(false);
        }

        /// <summary>
        /// Loads strings from the resources.
        /// </summary>
        private void LoadFromResource()
        {
            miCopy.Text = StringConsts.CopyCaption;
            miSwitchToFrame.Text = StringConsts.SwitchToFrameCaption;
            miGoToSourceCode.Text = StringConsts.GoToSourceCodeCaption;
            miShowParameterTypes.Text = StringConsts.ShowParameterTypesCaption;
            miShowParameterNames.Text = StringConsts.ShowParameterNamesCaption;
            miShowLineNumbers.Text = StringConsts.ShowLineNumbersCaption;
        }
    }
}
