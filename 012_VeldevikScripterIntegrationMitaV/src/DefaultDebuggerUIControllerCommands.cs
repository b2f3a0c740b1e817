using MitaVo;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI;

namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>
    /// Default commands that also add watches from the evaluate dialog to the watches panel.
    /// </summary>
    internal class DefaultDebuggerUIControllerCommands : DefaultDebuggerUICommands
    {
        private readonly IDebuggerPanels? panels;
        private readonly IDebugEditContainer editorContainer;

        public DefaultDebuggerUIControllerCommands(
            IDebuggerPanels? panels,
            IScriptDebuggerBase? debugger,
            IDebugEditContainer editorContainer)
            : base(debugger)
        {
            this.panels = panels;
            this.editorContainer = editorContainer;
        }

        /// <summary>
        /// Starts debugging, or continues in break mode, up to the caret line of the active editor,
        /// through a breakpoint there that goes again at the next stop or at the end of debugging,
        /// unless the user has an enabled one on that line.
        /// </summary>
        public override bool RunToCursor()
        {
            var editor = editorContainer.ActiveEditor;
            if (Debugger is null || editor is null)
                return false;

            // The caret row is 0-based and breakpoint lines 1-based, as in the editor's toggle.
            var file = editor.FileName;
            var line = editor.Position.Y + 1;
            if (Debugger.Breakpoints.Breakpoints.Any(x => x.Enabled && x.FilePath == file && x.LineNumber == line))
                return Debugger.IsStarted ? Continue() : Start();

            var breakpoint = Debugger.Breakpoints.AddBreakpoint(file, line);
            void RemoveBreakpoint(object? sender, EventArgs e)
            {
                Debugger.ExecutionStopped -= RemoveBreakpoint;
                Debugger.DebuggingStopped -= RemoveBreakpoint;
                Debugger.Breakpoints.RemoveBreakpoint(breakpoint);
            }

            Debugger.ExecutionStopped += RemoveBreakpoint;
            Debugger.DebuggingStopped += RemoveBreakpoint;
            if (Debugger.IsStarted ? Continue() : Start())
                return true;
            RemoveBreakpoint(this, EventArgs.Empty);
            return false;
        }

        protected override bool EvaluateCore(bool evaluateCurrentException)
        {
            // Without a debugger there is nothing to evaluate; returning false reports that the
            // command was not carried out.
            if (Debugger is null)
                return false;
            var dialog = new EvaluateDialog()
            {
                Debugger = Debugger,
                EvaluateCurrentException = evaluateCurrentException,
            };

            dialog.WatchAdded += Dialog_WatchAdded;
            // The dialog is not awaited, so this method returns true as soon as it is shown.
            dialog.ShowDialogAsync();

            return true;
        }

        private void Dialog_WatchAdded(object? sender, WatchAddedEventArgs e)
        {
            // Empty or null expressions are ignored so no blank watch is added.
            if (e.Expression is not null
                && e.Expression != string.Empty)
            {
                panels?.Watches?.AddWatch(e.Expression);
                panels?.FocusPanel(DebuggerPanelKinds.Watches);
            }
        }
    }
}
