/*
 * Hosts the debugger's output, errors, find results, threads, watches, locals, call stack and
 * breakpoints panels as tabs of one tab control. The constructor builds each panel once through
 * overridable factory methods and records it in a PanelInfo array, then UpdatePages turns that
 * array into tab pages for the kinds whose flags are set in VisiblePanels. Setting Debugger pushes
 * the new debugger into the panels through OnDebuggerChanged, and every change of the selected tab
 * raises ActivePanelChanged. Callers reach the panels either through the IDebuggerPanels interface
 * properties or through the concrete-typed ones, and both return the same objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Veldevik.Drawing;
using Veldevik.Scripter.Debugger;
using MitaVo;
using static Veldevik.Common.StringConsts;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    [DesignerCategory("Code")]
    public class DebuggerPanelsTabControl : TabControl, IDebuggerPanels
    {
        static DebuggerPanelsTabControl()
        {
        }

        /// <summary>
        /// Ties a panel's caption, kind flag and control together; TabPage holds the page showing
        /// the panel and is set back to null each time the pages are rebuilt, so it stays null for
        /// a panel that is not visible.
        /// </summary>
        public class PanelInfo
        {
            public PanelInfo(string name, DebuggerPanelKinds kind, Control control)
            {
                Name = name;
                Kind = kind;
                Control = control;
            }

            public string Name { get; }

            public DebuggerPanelKinds Kind { get; }

            public Control Control { get; }

            public TabPage TabPage { get; set; }
        }

        /// <summary>
        /// Built once in the constructor and never replaced; its order is the tab order, because
        /// AddPagesForVisiblePanels walks it from start to end.
        /// </summary>
        private readonly PanelInfo[] panels;

        private IScriptDebuggerBase debugger;

        private OutputPanel outputPanel;

        private ErrorsPanel errorsPanel;

        private FindResultsPanel findResultsPanel;

        private ThreadsPanel threadsPanel;

        private WatchesPanel watchesPanel;

        private LocalsPanel localsPanel;

        private CallStackPanel callStackPanel;

        private BreakpointsPanel breakpointsPanel;

        /// <summary>
        /// Flag set of the panels to show; a panel gets a tab when its Kind shares any bit with
        /// this value.
        /// </summary>
        private DebuggerPanelKinds visiblePanels = IDebuggerPanels.DefaultVisiblePanels;

        public DebuggerPanelsTabControl()
        {
            // CreatePanels must run first because UpdatePages iterates the panels array; both are
            // virtual, so an override runs here, before a derived class's constructor body.
            panels = CreatePanels();
            UpdatePages();
            SuggestedHeight = 200;
            // The handler is attached after the first page build, so selection changes made while
            // the pages are first created happen before it exists.
            SelectedPageChanged += OnSelectedDebuggerPanelChanged;
        }

        public event EventHandler ActivePanelChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DebuggerPanelKinds VisiblePanels
        {
            get => visiblePanels;
            // An equal value is ignored; any other value removes every page and rebuilds them,
            // which also resets each PanelInfo.TabPage.
            set
            {
                if (visiblePanels == value)
                    return;
                visiblePanels = value;
                UpdatePages();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IScriptDebuggerBase Debugger
        {
            get => debugger;
            // Equality on an interface-typed value is reference equality, so only a different
            // debugger object reaches OnDebuggerChanged, which also receives the replaced one.
            set
            {
                if (debugger == value)
                    return;
                var oldValue = debugger;
                debugger = value;
                OnDebuggerChanged(oldValue, debugger);
            }
        }

        public IDebuggerOutputPanel Output => outputPanel;

        public IDebuggerErrorsPanel Errors => errorsPanel;

        public IDebuggerFindResultsPanel FindResults => findResultsPanel;

        public IDebuggerThreadsPanel Threads => threadsPanel;

        public IDebuggerWatchesPanel Watches => watchesPanel;

        public IDebuggerLocalsPanel Locals => localsPanel;

        public OutputPanel OutputPanel => outputPanel;

        public ErrorsPanel ErrorsPanel => errorsPanel;

        public FindResultsPanel FindResultsPanel => findResultsPanel;

        public ThreadsPanel ThreadsPanel => threadsPanel;

        public WatchesPanel WatchesPanel => watchesPanel;

        public LocalsPanel LocalsPanel => localsPanel;

        public CallStackPanel CallStackPanel => callStackPanel;

        public BreakpointsPanel BreakpointsPanel => breakpointsPanel;

        public IDebuggerCallStackPanel CallStack => callStackPanel;

        public IDebuggerBreakpointsPanel Breakpoints => breakpointsPanel;

        /// <summary>
        /// Does nothing when Output is null.
        /// </summary>
        public void AddOutputContextMenuAction(string title, Action action)
        {
            Output?.AddContextMenuAction(title, action);
        }

        /// <summary>
        /// Yields the panel fields in a fixed order and skips any field that an overridden factory
        /// left null.
        /// </summary>
        public IEnumerable<AbstractControl> GetPanels()
        {
            if (OutputPanel != null)
                yield return OutputPanel;
            if (ErrorsPanel != null)
                yield return ErrorsPanel;
            if (FindResultsPanel != null)
                yield return FindResultsPanel;
            if (ThreadsPanel != null)
                yield return ThreadsPanel;
            if (WatchesPanel != null)
                yield return WatchesPanel;
            if (LocalsPanel != null)
                yield return LocalsPanel;
            if (CallStackPanel != null)
                yield return CallStackPanel;
            if (BreakpointsPanel != null)
                yield return BreakpointsPanel;
        }

        public IEnumerable<ToolBar> GetToolBars()
        {
            if (OutputPanel != null)
                yield return OutputPanel.ToolBar;
            if (ErrorsPanel != null)
                yield return ErrorsPanel.ToolBar;
            if (FindResultsPanel != null)
                yield return FindResultsPanel.ToolBar;
            if (ThreadsPanel != null)
                yield return ThreadsPanel.ToolBar;
            if (WatchesPanel != null)
                yield return WatchesPanel.ToolBar;
            if (LocalsPanel != null)
                yield return LocalsPanel.ToolBar;
            if (CallStackPanel != null)
                yield return CallStackPanel.ToolBar;
            if (BreakpointsPanel != null)
                yield return BreakpointsPanel.ToolBar;
        }

        /// <summary>
        /// ParentBackColor is cleared before BackColor is assigned on each toolbar, so the given
        /// color is set as the toolbar's own.
        /// </summary>
        public virtual void SetToolBarBackColor(Color color)
        {
            foreach (ToolBar p in GetToolBars())
            {
                var c = p as AbstractControl;
                c.ParentBackColor = false;
                c.BackColor = color;
            }
        }

        public void AddShowTempFolderToContextMenu()
        {
            AddOutputContextMenuAction("Show Temp Folder", () =>
            {
                Veldevik.Common.PathUtilities.OpenFolderInFileExplorer(Veldevik.Common.PathUtilities.GetTempPath());
            });
        }

        public void AddShowTestActionsToContextMenu()
        {
            AddOutputContextMenuAction("Show Test Actions Dialog", LogUtils.ShowTestActionsDialog);
        }

        /// <summary>
        /// Appends the three entries to the output panel's context menu in this order: developer
        /// tools, test actions, then temp folder.
        /// </summary>
        public void AddDebugToolsToContextMenu()
        {
            AddDeveloperToolsToContextMenu();
            AddShowTestActionsToContextMenu();
            AddShowTempFolderToContextMenu();
        }

        public void AddDeveloperToolsToContextMenu()
        {
            AddOutputContextMenuAction("Developer Tools", DialogFactory.ShowDeveloperTools);
        }

        /// <summary>
        /// Reads the PanelInfo stored in the selected page's Tag and tests for overlapping bits, so
        /// a combined argument such as Locals|Watches returns true when either tab is selected;
        /// with no selected page it returns false.
        /// </summary>
        public bool IsPanelActive(DebuggerPanelKinds panel)
        {
            return SelectedPage?.Tag is PanelInfo info && (info.Kind & panel) != 0;
        }

        /// <summary>
        /// Matches Kind exactly, so a combined flag value finds no panel and First throws
        /// InvalidOperationException; for a hidden panel, TabPage is null and null is assigned to
        /// SelectedPage.
        /// </summary>
        public virtual void FocusPanel(DebuggerPanelKinds panelKind)
        {
            SelectedPage = panels
                .First(x => x.Kind == panelKind).TabPage;
        }

        /// <summary>
        /// The Create*Panel factories let a subclass supply its own panel types; CreatePanels calls
        /// them once, during construction.
        /// </summary>
        protected virtual OutputPanel CreateOutputPanel()
        {
            return new OutputPanel();
        }

        protected virtual ErrorsPanel CreateErrorsPanel()
        {
            return new ErrorsPanel();
        }

        protected virtual FindResultsPanel CreateFindResultsPanel()
        {
            return new FindResultsPanel();
        }

        protected virtual ThreadsPanel CreateThreadsPanel()
        {
            return new ThreadsPanel();
        }

        protected virtual WatchesPanel CreateWatchesPanel()
        {
            return new WatchesPanel();
        }

        protected virtual LocalsPanel CreateLocalsPanel()
        {
            return new LocalsPanel();
        }

        protected virtual CallStackPanel CreateCallStackPanel()
        {
            return new CallStackPanel();
        }

        protected virtual BreakpointsPanel CreateBreakpointsPanel()
        {
            return new BreakpointsPanel();
        }

        /// <summary>
        /// Hands newValue to each non-null panel that accepts a debugger; oldValue is not used here
        /// but is passed on for overrides.
        /// </summary>
        protected virtual void OnDebuggerChanged(IScriptDebuggerBase oldValue, IScriptDebuggerBase newValue)
        {
            if (Breakpoints != null)
                Breakpoints.Debugger = newValue;
            if (CallStack != null)
                CallStack.Debugger = newValue;
            if (Output != null)
                Output.Debugger = newValue;
            if (Locals != null)
                Locals.Debugger = newValue;
            if (Watches != null)
                Watches.Debugger = newValue;
            if (Errors != null)
                Errors.Debugger = newValue;
            if (Threads != null)
                Threads.Debugger = newValue;
        }

        protected virtual void UpdatePages()
        {
            void RemoveAllPages()
            {
                // Each panel control is removed from its old page and the page's PanelInfo link is
                // cleared, so CreatePage can place the same control on a fresh page.
                var pages = Pages.Cast<TabPage>();
                foreach (var p in pages)
                {
                    var c = (p.Tag as PanelInfo);
                    if (c != null)
                        c.TabPage = null;
                    p.Controls.Clear();
                }
                Pages.Clear();
            }

            void AddPagesForVisiblePanels()
            {
                foreach (var panel in this.panels)
                {
                    // For example, with VisiblePanels set to Output|Errors only those two panels
                    // match, giving two tabs in array order: Output first, then Errors.
                    if ((panel.Kind & VisiblePanels) != 0)
                    {
                        var newPage = CreatePage(panel);
                        panel.TabPage = newPage;
                        Pages.Add(newPage);
                    }
                }
            }

            RemoveAllPages();
            AddPagesForVisiblePanels();
        }

        /// <summary>
        /// The fields are created in one order but added to the list in another, and the list order
        /// (output, errors, breakpoints, call stack, locals, watches, threads, find results)
        /// becomes the tab order.
        /// </summary>
        protected virtual PanelInfo[] CreatePanels()
        {
            var panels = new List<PanelInfo>();

            void Add(string name, DebuggerPanelKinds kind, Control control)
            {
                panels.Add(new PanelInfo(name, kind, control));
            }

            outputPanel = CreateOutputPanel();
            breakpointsPanel = CreateBreakpointsPanel();
            callStackPanel = CreateCallStackPanel();
            localsPanel = CreateLocalsPanel();
            watchesPanel = CreateWatchesPanel();
            threadsPanel = CreateThreadsPanel();
            errorsPanel = CreateErrorsPanel();
            findResultsPanel = CreateFindResultsPanel();

            Add(OutputPanelCaption, DebuggerPanelKinds.Output, outputPanel);
            Add(ErrorsPanelTabLabel, DebuggerPanelKinds.Errors, errorsPanel);
            Add(BreakpointsPanelCaption, DebuggerPanelKinds.Breakpoints, breakpointsPanel);
            Add(CallStackPanelCaption, DebuggerPanelKinds.CallStack, callStackPanel);
            Add(LocalsPanelCaption, DebuggerPanelKinds.Locals, localsPanel);
            Add(WatchesPanelCaption, DebuggerPanelKinds.Watches, watchesPanel);
            Add(ThreadsPanelCaption, DebuggerPanelKinds.Threads, threadsPanel);
            Add(FindResultsPanelCaption, DebuggerPanelKinds.FindResults, findResultsPanel);

            // Each listed toolbar gets a SizeChanged handler that captures the whole array, so
            // when one toolbar is resized the group's minimum height is set to that toolbar's new
            // height, keeping the linked toolbars level.
            void AdjustToolbarAligment(params AbstractControl[] toolbars)
            {
                foreach (var toolbar in toolbars)
                {
                    toolbar.SizeChanged += (sender, e) =>
                    {
                        if (sender is not AbstractControl c)
                            return;
                        Group(toolbars).MinHeight(c.Height);
                    };
                }
            }

            // Only the output, errors and find results toolbars are linked by height; the other
            // panels' toolbars are sized on their own.
            AdjustToolbarAligment(outputPanel.ToolBar, errorsPanel.ToolBar, findResultsPanel.ToolBar);

            return panels.ToArray();
        }

        /// <summary>
        /// Turns the base control's SelectedPageChanged into ActivePanelChanged, with this control
        /// as the sender and empty arguments.
        /// </summary>
        protected virtual void OnSelectedDebuggerPanelChanged(object sender, EventArgs e)
        {
            ActivePanelChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The Tag links the page back to its PanelInfo, which IsPanelActive reads; the control is
        /// docked to fill the whole page.
        /// </summary>
        private static TabPage CreatePage(PanelInfo panel)
        {
            var page = new TabPage(panel.Name);
            page.Tag = panel;
            page.Controls.Add(panel.Control);
            panel.Control.Dock = DockStyle.Fill;
            return page;
        }
    }
}
