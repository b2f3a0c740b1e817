/*
 * Lists the debugger's threads, one text line each, in a virtual list box under a toolbar, with
 * copy and activate-thread menu commands. SetThreads rebuilds the list from a ThreadInfo array and
 * stores each ThreadInfo in its item's Tag. Selection, copying and activation read the thread back
 * from that Tag. Activating a thread raises ThreadClick and then asks the debugger to switch to
 * that thread id. The list is emptied when the debugger resumes or stops. The Debugger setter
 * swaps those subscriptions, and disposal drops them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class ThreadsPanel : Panel, IDebuggerThreadsPanel
    {
        /// <summary>
        /// Format for each list line: {0} name, {1} thread id, {2} scope. For example, name
        /// "Main.cs", id 12 and scope "Run(int)" give "Main.cs [12] =&gt; Run(int)".
        /// </summary>
        public static string ThreadDisplayTextTemplate = "{0} [{1}] => {2}";
        public static bool DefaultLongTapForContextMenu = true;
        /// <summary>
        /// Read once, in the constructor, so changes only affect panels created afterwards.
        /// </summary>
        public static ListViewGridLinesDisplayMode DefaultGridLinesDisplayMode
            = ListViewGridLinesDisplayMode.Vertical;

        private readonly ObjectUniqueId titleId;
        private readonly ObjectUniqueId buttonIdMoreActions;
        private readonly ToolBar toolBar = new ToolBar() { ItemSize = 32 };
        private readonly VirtualListBox threadsView = new VirtualListBox() { HasBorder = false };
        private readonly ContextMenuStrip contextMenu
            = new ContextMenuStrip();
        private readonly MenuItem cmiCopy = new MenuItem();
        private readonly MenuItem cmiActivateThread = new MenuItem();

        public ThreadsPanel()
        {
            toolBar.Padding = 1;
            toolBar.SetVisibleBorders(false, false, false, true);

            Layout = LayoutStyle.Vertical;
            titleId = toolBar.AddText(Common.StringConsts.ThreadsPanelCaption);
            buttonIdMoreActions = ControlUtils.CreateMoreActionsButton(toolBar, contextMenu).UniqueId;
            toolBar.Parent = this;

            threadsView.GridLinesDisplayMode = DefaultGridLinesDisplayMode;
            threadsView.VerticalAlignment = VerticalAlignment.Fill;
            threadsView.Parent = this;

            // Each command pairs its action with a query that decides whether it can run, both of
            // which read the current selection.
            cmiActivateThread.Command = new Command(this.ActivateSelectedThread, CanActivateSelectedThread);
            cmiCopy.Command = new Command(this.CopyThreadInfo, CanCopyThreadInfo);

            threadsView.ContextMenuStrip = this.contextMenu;
            this.contextMenu.Add(cmiCopy);
            this.contextMenu.Add(cmiActivateThread);

            threadsView.MouseDoubleClick += OnThreadsViewDoubleClick;
            this.contextMenu.Opening += OnThreadsContextMenuOpening;
            cmiCopy.Click += OnCopyClick;
            LoadFromResource();

            if (DefaultLongTapForContextMenu)
            {
                ControlUtils.EnableContextMenuOnLongTap(threadsView);
            }
        }

        /// <summary>
        /// Raised by ActivateThread just before the debugger is asked to activate the thread.
        /// </summary>
        public event EventHandler<ThreadClickEventArgs>? ThreadClick;

        public static string ColumnHeaderName => Common.StringConsts.ColumnHeaderName;

        public static string ColumnHeaderID => Common.StringConsts.ColumnHeaderID;

        public static string ColumnHeaderScope => Common.StringConsts.ColumnHeaderScope;

        public VirtualListBox ThreadsView
        {
            get
            {
                return threadsView;
            }
        }

        public ToolBar ToolBar
        {
            get
            {
                return toolBar;
            }
        }

        IScriptDebuggerBase? debugger;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IScriptDebuggerBase? Debugger
        {
            get
            {
                return debugger;
            }

            set
            {
                // Reassigning the same instance is skipped, so the resume and stop handlers are
                // never attached twice.
                if (debugger != value)
                {
                    if (debugger != null)
                    {
                        debugger.ExecutionResumed -= OnDebuggerExecutionResumed;
                        debugger.DebuggingStopped -= OnDebuggerDebuggingStopped;
                    }

                    debugger = value;
                    if (debugger != null)
                    {
                        debugger.ExecutionResumed += OnDebuggerExecutionResumed;
                        debugger.DebuggingStopped += OnDebuggerDebuggingStopped;
                    }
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

        [Browsable(false)]
        public ThreadInfo? SelectedThread
        {
            get
            {
                // Null when nothing is selected or the selected item's Tag is not a ThreadInfo.
                return threadsView.SelectedItem?.Tag as ThreadInfo;
            }
        }

        [Browsable(false)]
        public int? SelectedIndex
        {
            get
            {
                return threadsView.SelectedIndex;
            }

            set
            {
                threadsView.SelectedIndex = value;
            }
        }

        public void SetDebugger(IScriptDebuggerBase? debugger)
        {
            Debugger = debugger;
        }

        public virtual void SetThreads(ThreadInfo[] threads)
        {
            // EndUpdate sits in finally so the view leaves update mode even if building an item
            // throws.
            threadsView.BeginUpdate();
            try
            {
                // The old items are always removed first, so an empty array leaves an empty list.
                ClearThreadsList();
                IScopeResolutionService? resolution = debugger?.ScopeResolutionService;

                foreach (ThreadInfo ti in threads)
                {
                    // Name choice: the file path relative to the scope service when one exists,
                    // otherwise the raw file path. A thread with no file shows its Title instead.
                    string name = ti.File != null ? (resolution != null ? resolution.GetRelativeFilePath(ti.File) : ti.File) : ti.Title;
                    string id = ti.ThreadId.ToString()!;
                    string scope = GetMethodName(ti);

                    ListControlItem item = new ListControlItem(
                        string.Format(ThreadDisplayTextTemplate, name, id, scope))
                        { ImageIndex = -1 };
                    // Tag holds the ThreadInfo that selection, copy and activation read back.
                    item.Tag = ti;
                    threadsView.Add(item);
                }
            }
            finally
            {
                threadsView.EndUpdate();
            }
        }

        public virtual void ClearThreadsList()
        {
            threadsView.Items.Clear();
        }

        public void ActivateSelectedThread()
        {
            // With no selection this passes null, and ActivateThread then does nothing.
            ActivateThread(SelectedThread!);
        }

        public bool CanActivateSelectedThread()
        {
            // Null is passed when nothing is selected, and CanActivateThread returns false for it.
            return CanActivateThread(this.SelectedThread!);
        }

        public virtual void CopyThreadInfo()
        {
            string? s = GetThreadInfoText();
            if (s != null)
            {
                Clipboard.SetText(s);
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it returns one ThreadCode line per
        /// selected thread, joined by line breaks with no trailing break. This uses the thread's
        /// Title rather than the file-based name shown in the list. Items whose Tag is null are
        /// skipped.
        /// </summary>
        public virtual string? GetThreadInfoText()
        {
            StringBuilder b = new StringBuilder();
            if (threadsView.SelectedItems.Count > 0)
            {
                for (int i = 0; i < threadsView.SelectedItems.Count; i++)
                {
                    ThreadInfo thread = (ThreadInfo)threadsView.SelectedItems[i].Tag!;
                    if (thread != null)
                    {
                        string s = string.Format(Common.StringConsts.ThreadCode, thread.Title, thread.ThreadId, GetMethodName(thread));
                        if (b.Length > 0)
                            b.AppendLine();
                        b.Append(s);
                    }
                }

                return b.ToString();
            }

            return null;
        }

        public virtual void ActivateThread(ThreadInfo thread)
        {
            // Requires a non-null thread that passes CanActivateThread. Both the event and the
            // debugger call are skipped otherwise.
            if (thread != null && CanActivateThread(thread))
            {
                ThreadClick?.Invoke(
                    this, new ThreadClickEventArgs()
                    {
                        Thread = thread,
                    });

                // Does nothing on the debugger when none is set, though ThreadClick has already
                // been raised.
                this.Debugger?.ActivateThread(thread.ThreadId);
            }
        }

        public void Localize()
        {
            LoadFromResource();
        }

        public virtual bool CanCopyThreadInfo()
        {
            return SelectedThread != null;
        }

        /// <summary>
        /// Returns whether a specified thread can be activated.
        /// </summary>
        /// <param name="thread">
        /// Thread to activate.
        /// </param>
        /// <returns>
        /// true if specified thread can be activated; otherwise false.
        /// </returns>
        protected virtual bool CanActivateThread(ThreadInfo thread)
        {
            // Threads with no managed frames cannot be activated.
            return thread != null && !thread.HasNoManagedFrames;
        }

        protected virtual void OnDebuggerDebuggingStopped(object? sender, DebuggingStoppedEventArgs e)
        {
            // Clearing runs through Invoke. The handle check skips it when the list's window has
            // not been created.
            Invoke(() =>
            {
                if (this.IsHandleCreated)
                    ClearThreadsList();
            });
        }

        protected virtual void OnDebuggerExecutionResumed(object? sender, ExecutionResumedEventArgs e)
        {
            Invoke(() =>
            {
                if (this.IsHandleCreated)
                    ClearThreadsList();
            });
        }

        protected virtual string GetMethodName(ThreadInfo thread)
        {
            string methodName = string.Empty;
            // Returns an empty string unless the thread has both a file and a line, or when no
            // scope resolution service is available.
            if (thread.File != null)
            {
                if (thread.Line != null)
                {
                    List<string> list = new List<string>();
                    IScopeResolutionService? resolution = debugger?.ScopeResolutionService;
                    // Only the line is passed, as the zero-based Y value; the column is always 0.
                    methodName = resolution != null ? resolution.GetMethodName(
                        thread.File, new System.Drawing.Point(0, thread.Line.Value - 1), list,
                        true, true) : string.Empty;

                    string argTypes = string.Empty;
                    foreach (string i in list)
                    {
                        // Joins the collected types with ", ". For example, list ["int", "string"]
                        // with name "Run" gives "Run(int, string)". An empty list adds no
                        // parentheses.
                        argTypes += argTypes != string.Empty ? string.Format(", {0}", i) : i;
                    }

                    if (argTypes != string.Empty)
                    {
                        methodName += string.Format("({0})", argTypes);
                    }
                }
            }

            return methodName;
        }

        protected virtual void OnThreadsViewDoubleClick(object? sender, EventArgs e)
        {
            ActivateSelectedThread();
        }

        protected virtual void OnCopyClick(object? sender, EventArgs e)
        {
            CopyThreadInfo();
        }

        protected virtual void OnThreadsContextMenuOpening(object? sender, CancelEventArgs e)
        {
        }

        private void LoadFromResource()
        {
            cmiCopy.Text = Common.StringConsts.CopyCaption;
            cmiActivateThread.Text = Common.StringConsts.ActivateThread;
        }

        /// <summary>
        /// Holder for a thread's name, id, scope, ThreadInfo and image URL. Each setter raises
        /// PropertyChanged with the property's name only when the value actually changes.
        /// DisplayText is computed on read and raises no change notice of its own.
        /// </summary>
        internal class ThreadData : INotifyPropertyChanged
        {
            string? name;
            int? id;
            string? scope;
            ThreadInfo? thread;
            string? imageUrl;

            public event PropertyChangedEventHandler? PropertyChanged;

            public string? Name
            {
                get
                {
                    return name;
                }

                set
                {
                    if (name != value)
                    {
                        name = value;
                        OnPropertyChanged("Name");
                    }
                }
            }

            public string DisplayText
            {
                get
                {
                    // Uses a fixed format matching the default shape of ThreadDisplayTextTemplate.
                    // Changes to that static field do not affect it.
                    return $"{Name} [{Id}] => {Scope}";
                }
            }

            public int? Id
            {
                get
                {
                    return id;
                }

                set
                {
                    if (id != value)
                    {
                        id = value;
                        OnPropertyChanged("Id");
                    }
                }
            }

            public string? Scope
            {
                get
                {
                    return scope;
                }

                set
                {
                    if (scope != value)
                    {
                        scope = value;
                        OnPropertyChanged("Scope");
                    }
                }
            }

            public ThreadInfo? Thread
            {
                get
                {
                    return thread;
                }

                set
                {
                    if (thread != value)
                    {
                        thread = value;
                        OnPropertyChanged("Thread");
                    }
                }
            }

            public string? ImageUrl
            {
                get
                {
                    return imageUrl;
                }

                set
                {
                    if (imageUrl != value)
                    {
                        imageUrl = value;
                        OnPropertyChanged("ImageUrl");
                    }
                }
            }

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
