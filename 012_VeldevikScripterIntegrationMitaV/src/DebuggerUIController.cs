using System;
using System.Drawing;
using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Veldevik.Syntax;
using MitaVo;

namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>
    /// Contains infrastructure for debugging scripts in the IDE.
    /// </summary>
    public partial class DebuggerUIController : BaseObject
    {
        /// <summary>
        /// Gets or sets a value indicating whether the same exception
        /// is reported to the Output panel only once.
        /// </summary>
        public bool SuppressSameException { get; set; } = true;

        private readonly IDebugEditContainer editorContainer;
        private ExecutionPosition? executionPosition;
        private IScriptDebuggerBase? debugger;
        private IDebuggerUICommands defaultCommands;
        private IDebuggerPanels? debuggerPanels;
        private StackFrame? stackFrame;

        /// <summary>
        /// Initializes a new instance of the <see cref="DebuggerUIController"/> class.
        /// </summary>
        /// <param name="owner">Owner of the controller which this class belongs to.</param>
        /// <param name="editorContainer">An interface which allows to manipulate editors.</param>
        /// <exception cref="ArgumentNullException"><paramref name="editorContainer"/> is <c>null</c>.</exception>
        public DebuggerUIController(object owner, IDebugEditContainer editorContainer)
        {
            // A null container is rejected here, so every later member can use editorContainer
            // without a null check.
            this.editorContainer = editorContainer
                ?? throw new ArgumentNullException(nameof(editorContainer));
            // The container outlives no subscription removal in the shown code; this handler stays
            // attached for the controller's lifetime.
            this.editorContainer.CommandExecuted += OnEditorContainerCommandExecuted;
            // Panels are still null at this point, so these commands start with neither panels nor
            // a debugger; the Debugger and DebuggerPanels setters rebuild them.
            defaultCommands = new DefaultDebuggerUIControllerCommands(debuggerPanels, null, editorContainer);
        }

        /// <summary>
        /// Occurs when exception occurs in the <see cref="Debugger"/>.
        /// </summary>
        public event EventHandler<HandledEventArgs<ExecutionStoppedEventArgs>>? ExceptionOccurred;

        /// <summary>
        /// The latest exception reported for scripts. Used to avoid outputting same exception
        /// more than once. See <see cref="SuppressSameException"/>.
        /// </summary>
        public ExecutionStoppedEventArgs? LastReportedExceptionInfo { get; set; }

        /// <summary>
        /// Gets or sets a value to the debugger.
        /// </summary>
        public IScriptDebuggerBase? Debugger
        {
            get
            {
                return debugger;
            }
            set
            {
                // Assigning the same instance is a no-op, so handlers are never attached twice to
                // one debugger.
                if (ReferenceEquals(debugger, value))
                    return;

                var oldValue = debugger;
                debugger = value;
                // The commands capture the debugger at construction, so they are rebuilt on every
                // change to keep them pointing at the current one.
                defaultCommands = new DefaultDebuggerUIControllerCommands(
                    debuggerPanels, debugger, editorContainer);

                // Runs after the field is updated, because OnDebuggerChanged reads the new value
                // through the Debugger property.
                OnDebuggerChanged(oldValue);
            }
        }

        /// <summary>
        /// Gets default debugger UI commands.
        /// </summary>
        public IDebuggerUICommands DefaultCommands
        {
            get
            {
                return defaultCommands;
            }
        }

        /// <summary>
        /// Gets or sets debugger panels.
        /// </summary>
        public IDebuggerPanels? DebuggerPanels
        {
            get
            {
                return debuggerPanels;
            }

            set
            {
                // Same-instance assignment returns early so panel handlers are not subscribed
                // twice.
                if (ReferenceEquals(debuggerPanels, value))
                    return;

                var oldDebuggerPanels = debuggerPanels;
                debuggerPanels = value;

                // Old panels are detached first so clicks on panels no longer in use stop reaching
                // this controller.
                if (oldDebuggerPanels is not null)
                {
                    if (oldDebuggerPanels.CallStack is not null)
                        oldDebuggerPanels.CallStack.CallStackClick -= OnCallStackClick;
                    oldDebuggerPanels.ActivePanelChanged
                        -= OnActivePanelChanged;
                    if (oldDebuggerPanels.Locals is not null)
                        oldDebuggerPanels.Locals.AddToWatchClick -= OnLocalsAddToWatchClick;
                    if (oldDebuggerPanels.Errors is not null)
                        oldDebuggerPanels.Errors.ErrorClick -= OnErrorClick;
                    if (oldDebuggerPanels.FindResults is not null)
                        oldDebuggerPanels.FindResults.FindResultClick -= OnFindResultClick;
                    if (oldDebuggerPanels.Breakpoints is not null)
                        oldDebuggerPanels.Breakpoints.BreakpointClick -= OnBreakpointClick;
                }

                // Each sub-panel is optional; only the ones present get handlers.
                if (debuggerPanels is not null)
                {
                    if (debuggerPanels.CallStack is not null)
                        debuggerPanels.CallStack.CallStackClick += OnCallStackClick;
                    debuggerPanels.ActivePanelChanged += OnActivePanelChanged;
                    if (debuggerPanels.Locals is not null)
                        debuggerPanels.Locals.AddToWatchClick += OnLocalsAddToWatchClick;
                    if (debuggerPanels.Errors is not null)
                        debuggerPanels.Errors.ErrorClick += OnErrorClick;
                    if (debuggerPanels.FindResults is not null)
                        debuggerPanels.FindResults.FindResultClick += OnFindResultClick;
                    if (debuggerPanels.Breakpoints is not null)
                        debuggerPanels.Breakpoints.BreakpointClick += OnBreakpointClick;
                    // Commands are rebuilt only when panels are set; clearing the panels to null
                    // keeps the previous commands and their old panels.
                    defaultCommands = new DefaultDebuggerUIControllerCommands(debuggerPanels, debugger, editorContainer);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating who listens commands.
        /// </summary>
        public virtual IDebuggerUICommands? CommandsListener { get; set; }

        /// <summary>
        /// Shows the <see cref="StackFrame"/>'s position
        /// </summary>
        /// <param name="frame"></param>
        public virtual void ShowStackFrameInEditor(StackFrame? frame)
        {
            // Frames without a file cannot be shown, so they are ignored.
            if (frame is null || string.IsNullOrEmpty(frame.File))
                return;
            var editor = editorContainer.TryActivateEditor(frame.File);
            if (editor is null)
                return;
            // Frame lines are 1-based and editor rows 0-based; a missing line defaults to 1,
            // giving row 0.
            var position = new Point(0, frame.Line.GetValueOrDefault(1) - 1);
            // Scrolling happens before moving the caret so the target row is on screen when focus
            // lands.
            editor.MakeVisible(position, true);
            editor.Position = position;
            editor.Focus();
        }

        /// <summary>
        /// Updates breakpoints.
        /// </summary>
        public virtual void UpdateBreakpoints()
        {
            foreach (var editor in editorContainer.Editors)
            {
                editor.UpdateBreakpoints();
            }
        }

        /// <summary>
        /// Writes the string that ends with new line into <see cref="Output"/> panel.
        /// </summary>
        /// <param name="s">The string.</param>
        public void WriteLineToOutput(string s, bool focusPanel = true)
        {
            // Marshals to the UI thread because debugger events may arrive on other threads.
            BaseObject.Invoke(() =>
            {
                // Every line goes out with the General kind, whatever its content.
                debuggerPanels?.Output?.WriteLineAndWait(s, OutputMessageKind.General);

                if (focusPanel)
                {
                    debuggerPanels?.FocusPanel(DebuggerPanelKinds.Output);
                }
            });
        }

        /// <summary>
        /// Navigates to specified script compilation error.
        /// </summary>
        /// <param name="error">The script compilation error.</param>
        public virtual void NavigateToCompilationError(ScriptCompilationDiagnostic error)
        {
            // Diagnostics hold 0-based line and column, while NavigateToFile takes 1-based values;
            // line 4, column 0 becomes 5, 1.
            NavigateToFile(error.FileName, error.Line + 1, error.Column + 1);
        }

        /// <summary>
        /// Navigates to the specified file.
        /// </summary>
        /// <param name="fileName">The file to navigate to.</param>
        /// <param name="lineNumber">The 1-based line number in the file.</param>
        /// <param name="columnNumber">The 1-based column number in the file.</param>
        public virtual void NavigateToFile(
            string? fileName,
            int? lineNumber,
            int? columnNumber = null)
        {
            // An empty or null name does nothing, not even focusing an editor.
            if (!string.IsNullOrEmpty(fileName))
            {
                var editor = editorContainer.TryActivateEditor(fileName);

                if (editor is null)
                    return;

                // The caret is not moved in an editor whose file failed to load, or when no line
                // is given; the editor still gets focus.
                if (!editor.LoadFailed && lineNumber != null)
                {
                    var col = columnNumber ?? 1;
                    var row = lineNumber ?? 1;

                    // Converts 1-based input to 0-based editor coordinates; a missing column means
                    // 1, so column 0.
                    col--;
                    row--;

                    editor.Position = new Point(col, row);
                    editor.MakeVisible(editor.Position, true);
                }

                editor.SetFocusIfPossible();
            }
        }

        /// <summary>
        /// Navigates to the specified file range.
        /// </summary>
        /// <param name="range">The range.</param>
        public virtual void NavigateToRange(IFileRange? range)
        {
            if (range is not null)
            {
                // StartPoint is passed as-is, so this treats its X and Y as 1-based like
                // NavigateToFile expects.
                NavigateToFile(range.FileName, range.StartPoint.Y, range.StartPoint.X);
            }
        }
    }
}
