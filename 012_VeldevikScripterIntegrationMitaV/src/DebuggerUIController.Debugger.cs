/*
 * Connects a script debugger to the editors and debugger panels. OnDebuggerChanged moves the
 * handler subscriptions from the old debugger to the new one, and most handlers then do their
 * editor and panel work inside BaseObject.Invoke. When execution stops, the handlers store and
 * mark the execution position, refresh the active panels and send exceptions to the Output panel.
 * When execution resumes or debugging ends, the execution and stack frame markers are cleared.
 * Before a continue, step or stop, locals and watches evaluation is cancelled, and editor commands
 * for definitions, references and implementations end in navigation or in the Find Results panel.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Veldevik.Syntax;
using MitaVo;
using StringConsts = Veldevik.Common.StringConsts;

namespace Veldevik.Scripter.Integration.MitaVo
{
    public partial class DebuggerUIController : BaseObject
    {
        /// <summary>
        /// Handles a click on a find result.
        /// </summary>
        protected virtual void OnFindResultClick(
            object? sender, FindResultClickEventArgs e)
        {
            // NavigateToRange ignores a null range, so a result without a file range does nothing.
            NavigateToRange(e.FileRange);
        }

        /// <summary>
        /// Called when <see cref="Debugger"/> is changed.
        /// </summary>
        /// <param name="oldValue">The previous debugger.</param>
        protected virtual void OnDebuggerChanged(IScriptDebuggerBase? oldValue)
        {
            // The previous debugger is unsubscribed first so that its events no longer reach this
            // controller; otherwise both debuggers would drive the same editors and panels.
            if (oldValue is not null)
            {
                oldValue.Breakpoints.BreakpointStateChanged -= OnBreakpointStateChanged;
                oldValue.Breakpoints.BreakpointRemoved -= OnBreakpointRemoved;
                oldValue.Breakpoints.Changed -= OnBreakpointsChanged;
                oldValue.StackFrameSwitched -= OnDebuggerStackFrameSwitched;
                oldValue.DebuggingStarted -= OnDebuggerDebuggingStarted;
                oldValue.DebuggingStopped -= OnDebuggerDebuggingStopped;
                oldValue.StateChanged -= OnDebuggerStateChanged;
                oldValue.ExecutionStopped -= OnDebuggerExecutionStopped;
                oldValue.ExecutionResumed -= OnDebuggerExecutionResumed;
                oldValue.DebuggerErrorOccurred -= OnDebuggerErrorOccurred;
                oldValue.BeforeContinue -= OnDebuggerBeforeContinue;
                oldValue.BeforeStep -= OnDebuggerBeforeStep;
                oldValue.BeforeStop -= OnDebuggerBeforeStop;
                // ScriptRun can be null, so its error event is only touched when a run object
                // exists.
                if (oldValue.ScriptRun is not null)
                    oldValue.ScriptRun.ScriptError -= OnScriptRunScriptError;
            }

            // Debugger already returns the new value here, because the setter assigns the field
            // before calling this method.
            var newValue = Debugger;
            if (newValue is not null)
            {
                newValue.Breakpoints.BreakpointStateChanged += OnBreakpointStateChanged;
                newValue.Breakpoints.BreakpointRemoved += OnBreakpointRemoved;
                newValue.Breakpoints.Changed += OnBreakpointsChanged;
                newValue.StackFrameSwitched += OnDebuggerStackFrameSwitched;
                newValue.DebuggingStarted += OnDebuggerDebuggingStarted;
                newValue.DebuggingStopped += OnDebuggerDebuggingStopped;
                newValue.StateChanged += OnDebuggerStateChanged;
                newValue.ExecutionStopped += OnDebuggerExecutionStopped;
                newValue.ExecutionResumed += OnDebuggerExecutionResumed;
                newValue.BeforeContinue += OnDebuggerBeforeContinue;
                newValue.BeforeStep += OnDebuggerBeforeStep;
                newValue.BeforeStop += OnDebuggerBeforeStop;
                newValue.DebuggerErrorOccurred += OnDebuggerErrorOccurred;
                if (newValue.ScriptRun is not null)
                    newValue.ScriptRun.ScriptError += OnScriptRunScriptError;
            }

            // The editors get the debugger too, then redraw breakpoints after every switch,
            // including to null, so markers from the old debugger do not linger.
            editorContainer.Debugger = newValue;
            UpdateBreakpoints();
        }

        /// <summary>
        /// A listener that handles the current exception itself takes precedence. The default
        /// commands run only when there is no listener or it returns false.
        /// </summary>
        private void OnDialogEvaluate(object? sender, EventArgs e)
        {
            if (CommandsListener is not null
                && CommandsListener.EvaluateCurrentException())
                return;
            defaultCommands.EvaluateCurrentException();
        }

        private async void OnEditorContainerCommandExecuted(
            object? sender,
            DebugEditCommandExecutedEventArgs e)
        {
            // The three commands handled here are the only ones acted on; any other command is
            // ignored.
            switch (e.Command)
            {
                case DebugEditCommand.GotoDefinition:
                    GoToDefinition(e.DebugEdit);
                    break;
                case DebugEditCommand.FindReferences:
                {
                    var references = new RangeList();
                    await FindReferencesAsync(e.DebugEdit, references);
                    // Find Results is filled only when something was found. A single hit is opened
                    // directly, while two or more focus the panel so the user can choose. Without
                    // panels, the first hit is opened.
                    if (references.Count > 0)
                    {
                        if (debuggerPanels is not null)
                        {
                            debuggerPanels.FindResults?.AddFindResults(references, false);
                            if (references.Count > 1)
                            {
                                debuggerPanels.FocusPanel(DebuggerPanelKinds.FindResults);
                            }
                            else
                            {
                                NavigateToRange(references[0] as IFileRange);
                            }
                        }
                        else
                        {
                            NavigateToRange(references[0] as IFileRange);
                        }
                    }

                    break;
                }

                case DebugEditCommand.FindImplementations:
                    {
                        var references = new RangeList();
                        await FindImplementationsAsync(e.DebugEdit, references);
                        // When no implementation is found, the command falls back to
                        // go-to-definition, so it still moves toward the symbol.
                        if (references.Count > 0)
                        {
                            if (debuggerPanels is not null)
                            {
                                debuggerPanels.FindResults?.AddFindResults(references, false);
                                if (references.Count > 1)
                                {
                                    debuggerPanels.FocusPanel(DebuggerPanelKinds.FindResults);
                                }
                                else
                                {
                                    NavigateToRange(references[0] as IFileRange);
                                }
                            }
                        }
                        else
                        {
                            GoToDefinition(e.DebugEdit);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Callers cannot await this async void method, so they carry on while the cancellation
        /// completes.
        /// </summary>
        private async void CancelLocalsAndWatchesEvaluation()
        {
            if (debuggerPanels is null)
                return;

            // Locals are cancelled only while a session is started, but watches are cancelled in
            // every case. A missing panel yields Task.CompletedTask, so the await always has a
            // task to wait on.
            if (Debugger?.IsStarted == true)
            {
                await (debuggerPanels.Locals?.CancelEvaluationAsync()
                    ?? Task.CompletedTask);
            }

            await (debuggerPanels.Watches?.CancelEvaluationAsync()
                ?? Task.CompletedTask);
        }

        /// <summary>
        /// Both helpers search from the editor's caret and add hits to the caller's list. The
        /// command handler checks the list's Count and does not use the returned number.
        /// </summary>
        private static async Task<int> FindReferencesAsync(
            DebugCodeEdit editor,
            IRangeList references)
        {
            return await editor.FindReferencesAsync(
                editor.Position,
                references);
        }

        private static async Task<int> FindImplementationsAsync(
            DebugCodeEdit editor,
            IRangeList references)
        {
            return await editor.FindImplementationsAsync(
                editor.Position,
                references);
        }

        /// <summary>
        /// Nothing happens when no declaration is found or when it has no file name.
        /// </summary>
        private async void GoToDefinition(DebugCodeEdit editor)
        {
            var loc = await editor.FindDeclarationAsync();
            if (loc is null || string.IsNullOrEmpty(loc.FileName))
                return;
            // SymbolLocation is 0-based, while NavigateToFile takes 1-based line and column.
            NavigateToFile(loc.FileName, loc.Line + 1, loc.Column + 1);
        }

        /// <summary>
        /// Only active panels are refreshed, so hidden panels cause no debugger queries. Call
        /// stack, locals and threads are fetched inside background actions and then applied through
        /// BaseObject.Invoke, while watches are evaluated directly.
        /// </summary>
        private void UpdateDebugPanels()
        {
            var panels = debuggerPanels;
            if (panels is null)
                return;

            // Exceptions thrown here are logged and not rethrown, so a failing panel does not
            // break the stop handling that called this method.
            try
            {
                if (panels.IsPanelActive(DebuggerPanelKinds.CallStack)
                    && panels.CallStack is not null)
                {
                    if (Debugger?.IsStarted == true)
                    {
                        App.AddBackgroundAction(() =>
                        {
                            // Result blocks the background action until the frames arrive; only
                            // then is the panel filled through Invoke.
                            var stackFrames = Debugger
                                .GetStackFramesAsync().Result;
                            BaseObject.Invoke(() =>
                            {
                                panels.CallStack.SetFrames(stackFrames.Frames);
                            });
                        });
                    }
                }

                if (panels.IsPanelActive(DebuggerPanelKinds.Locals)
                    && panels.Locals is not null)
                {
                    if (Debugger?.IsStarted == true)
                    {
                        App.AddBackgroundAction(() =>
                        {
                            var result =
                                Debugger.GetVariablesInScopeAsync().Result;
                            BaseObject.Invoke(() =>
                            {
                                panels.Locals?.EvaluateVariables(
                                    result.VariableNames);
                            });
                        });
                    }
                }

                if (panels.IsPanelActive(DebuggerPanelKinds.Watches))
                {
                    panels.Watches?.EvaluateWatchExpressions();
                }

                if (panels.IsPanelActive(DebuggerPanelKinds.Threads))
                {
                    if (debuggerPanels?.Threads is not null)
                    {
                        // Threads are queried only when a session is running and the debugger
                        // reports the GetThreads capability.
                        if (Debugger?.IsStarted == true
                            && Debugger?.Capabilities.HasFlag(
                                DebuggerCapabilities.GetThreads) == true)
                        {
                            App.AddBackgroundAction(() =>
                            {
                                var threadsResult = Debugger.GetThreadsAsync().Result;
                                BaseObject.Invoke(() =>
                                {
                                    debuggerPanels?.Threads?.SetThreads(threadsResult.Threads);
                                });
                            });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                App.LogError(
                    StringConsts.ErrorUpdatePanels + e,
                    LogItemKind.Error,
                    false);
            }
        }

        /// <summary>
        /// The marker is removed from the editor for the frame's file, if that editor is open. The
        /// field is reset either way, so a second call does nothing.
        /// </summary>
        private void ClearStackFrame()
        {
            if (stackFrame is not null)
            {
                TryGetEditorByFileName(stackFrame.File)
                    ?.ClearStackFrame(stackFrame);

                stackFrame = null;
            }
        }

        /// <summary>
        /// The same pattern as ClearStackFrame, applied to the execution position marker and its
        /// field.
        /// </summary>
        private void ClearExecutionPosition()
        {
            if (executionPosition is not null)
            {
                var editor = TryGetEditorByFileName(executionPosition.File);
                if (editor is not null)
                {
                    editor.ClearDebugStyles(executionPosition);
                    editor.ClearDebugStyles(executionPosition);
                }
                executionPosition = null;
            }
        }

        private void OnDebuggerStackFrameSwitched(
            object? sender,
            StackFrameSwitchedEventArgs e)
        {
            BaseObject.Invoke(() =>
            {
                // A frame without a line has nothing to show in an editor, so it is skipped.
                if (e.Frame.Line == null)
                    return;

                // On success the old frame marker is cleared before the new frame is stored, so
                // only one frame stays marked. The editor receives both the new frame and the
                // current execution position. On failure the error message is shown in a message
                // box instead.
                if (string.IsNullOrEmpty(e.ErrorMessage))
                {
                    ClearStackFrame();

                    stackFrame = e.Frame;
                    TryGetEditorByFileName(e.Frame.File)?.SwitchStackFrame(
                        e.Frame,
                        executionPosition);
                }
                else
                {
                    MessageBoxHandler.Show(e.ErrorMessage);
                }
            });
        }

        private DebugCodeEdit? TryGetEditorByFileName(
            string? fileName) => editorContainer.TryGetEditorByFileName(fileName);

        protected virtual void OnScriptRunScriptError(object? sender, ScriptErrorEventArgs e)
        {
            if (debuggerPanels is null)
                return;

            if (e.Errors is not null)
            {
                // Only diagnostics of kind Error bring the Errors panel to the front; diagnostics
                // of other kinds leave focus where it is.
                var hasError = e.Errors.Any(x =>
                    x.Kind == ScriptCompilationDiagnosticKind.Error);

                if (hasError)
                {
                    BaseObject.Invoke(() =>
                    {
                        debuggerPanels.FocusPanel(DebuggerPanelKinds.Errors);
                    });
                }
            }
        }

        /// <summary>
        /// Handles a click on a compilation error.
        /// </summary>
        protected virtual void OnErrorClick(object? sender, ErrorClickEventArgs e)
        {
            NavigateToCompilationError(e.Error.Value);
        }

        private void OnLocalsAddToWatchClick(
            object? sender,
            AddToWatchClickEventArgs e)
        {
            // The DebuggerPanels property returns the same object as the debuggerPanels field used
            // elsewhere in this file.
            if (DebuggerPanels is null)
                return;

            if (e.Expression is not null
                && e.Expression != string.Empty)
            {
                DebuggerPanels.Watches?.AddWatch(e.Expression, true, true);
                DebuggerPanels.FocusPanel(DebuggerPanelKinds.Watches);
            }
        }

        /// <summary>
        /// Handles a change of the active debugger panel.
        /// </summary>
        protected virtual void OnActivePanelChanged(
            object? sender,
            EventArgs e)
        {
            UpdateDebugPanels();
        }

        protected virtual void OnDebuggerErrorOccurred(
            object? sender,
            DebuggerErrorOccurredEventArgs e)
        {
            // Debugger errors are written to the Output panel, and nothing is written when no
            // panels are attached.
            if (debuggerPanels is null)
                return;
            WriteLineToOutput(e.Exception.Message);
        }

        protected virtual void OnDebuggerBeforeStop(
            object? sender,
            EventArgs e)
        {
            // Stop, step and continue all run the same cancellation of locals and watches
            // evaluation before the debugger acts.
            CancelLocalsAndWatchesEvaluation();
        }

        protected virtual void OnDebuggerBeforeStep(
            object? sender,
            EventArgs e)
        {
            CancelLocalsAndWatchesEvaluation();
        }

        protected virtual void OnDebuggerBeforeContinue(
            object? sender,
            EventArgs e)
        {
            CancelLocalsAndWatchesEvaluation();
        }

        /// <summary>
        /// These empty virtual methods are hooks for subclasses. The matching event handlers call
        /// them on the UI path after the controller's own work is done.
        /// </summary>
        protected virtual void OnDebuggerExecutionResumed(ExecutionResumedEventArgs e)
        {
        }

        protected virtual void OnDebuggerExecutionStopped(ExecutionStoppedEventArgs e)
        {
        }

        protected virtual void OnDebuggerStateChanged(
            DebuggerStateChangedEventArgs e)
        {
        }

        /// <summary>
        /// Handles a click on a breakpoint.
        /// </summary>
        protected virtual void OnBreakpointClick(
            object? sender,
            BreakpointClickEventArgs e)
        {
            if (e.Breakpoint == null)
                return;
            // No column is passed, so NavigateToFile places the caret at column 1 of the
            // breakpoint's line.
            NavigateToFile(e.Breakpoint.FilePath, e.Breakpoint.LineNumber);
        }

        protected virtual void OnDebuggingStopped(
            DebuggingStoppedEventArgs e)
        {
        }

        protected virtual void OnCallStackClick(
            object? sender,
            CallStackClickEventArgs e)
        {
            ShowStackFrameInEditor(e.StackFrame);
        }

        protected virtual void OnBreakpointRemoved(
            object? sender,
            BreakpointEventArgs e)
        {
            // An editor that is not open for the breakpoint's file is skipped, because
            // TryGetEditorByFileName returns null for it.
            BaseObject.Invoke(() =>
            {
                TryGetEditorByFileName(e.Breakpoint.FilePath)?.BreakpointDeleted(e.Breakpoint);
            });
        }

        protected virtual void OnBreakpointsChanged(
            object? sender,
            EventArgs e)
        {
            // A general change to the breakpoints redraws every editor, not only the file that
            // changed.
            BaseObject.Invoke(UpdateBreakpoints);
        }

        protected virtual void OnBreakpointStateChanged(
            object? sender,
            BreakpointEventArgs e)
        {
            BaseObject.Invoke(() =>
            {
                TryGetEditorByFileName(e.Breakpoint.FilePath)?.BreakpointStateChanged(e.Breakpoint);
            });
        }

        protected virtual void OnDebuggerDebuggingStarted(
            object? sender,
            DebuggingStartedEventArgs e)
        {
            // A new session forgets the last reported exception, so the first occurrence in a new
            // run is reported again even when SuppressSameException is set.
            executionPosition = null;
            LastReportedExceptionInfo = null;
        }

        /// <summary>
        /// Occurs when <see cref="Debugger"/> changes a <see cref="DebuggerState"/>.
        /// </summary>
        protected virtual void OnDebuggerStateChanged(
            object? sender,
            DebuggerStateChangedEventArgs e)
        {
            // Editors are read-only in every state except Stopped, so scripts cannot be edited
            // while a session runs or is paused. Disposed editors are skipped.
            if (Debugger is null)
                return;
            BaseObject.Invoke(() =>
            {
                foreach (var editor in editorContainer.Editors)
                {
                    if (!editor.DisposingOrDisposed)
                    {
                        editor.ReadOnly = Debugger.State
                            != DebuggerState.Stopped;
                    }
                }

                // This call goes to the overload that takes only the event args, which is the
                // subclass hook; it runs after the editors are updated.
                OnDebuggerStateChanged(e);
            });
        }

        /// <summary>
        /// Handles the <see cref="IScriptDebuggerBase.ExecutionResumed"/>
        /// event of the <see cref="ScriptDebugger"/>.
        /// </summary>
        /// <param name="e">Event parameters.</param>
        protected virtual void OnDebuggerExecutionResumed(
            object? sender,
            ExecutionResumedEventArgs e)
        {
            BaseObject.Invoke(() =>
            {
                // Resuming clears both markers, because the position where execution stopped is no
                // longer current.
                ClearExecutionPosition();
                ClearStackFrame();
                OnDebuggerExecutionResumed(e);
            });
        }

        /// <summary>
        /// Handles the <see cref="IScriptDebuggerBase.ExecutionStopped"/>
        /// event of the <see cref="ScriptDebugger"/>.
        /// </summary>
        /// <param name="e">Event parameters.</param>
        protected virtual void OnDebuggerExecutionStopped(
            object? sender,
            ExecutionStoppedEventArgs e)
        {
            BaseObject.Invoke(() =>
            {
                // Panels are refreshed first. The new position is then stored, and a null position
                // clears the stored one. When the position names a file, that file's editor is
                // marked and activated.
                UpdateDebugPanels();

                executionPosition = e.Position;
                if (e.Position != null && !string.IsNullOrEmpty(e.Position.File))
                {
                    TryGetEditorByFileName(e.Position.File)
                        ?.ExecutionStopped(e.Position);
                    editorContainer.TryActivateEditor(e.Position.File);
                }

                // Only exception stops go to OnException; stops for any other reason produce no
                // Output report.
                if (e.StopReason is ExecutionStopReason.Exception
                    or ExecutionStopReason.UnhandledException)
                {
                    OnException(e);
                }

                OnDebuggerExecutionStopped(e);
            });
        }

        /// <summary>
        /// Handles the <see cref="IScriptDebuggerBase.DebuggingStopped"/>
        /// event of the <see cref="ScriptDebugger"/>.
        /// </summary>
        /// <param name="e">Event parameters.</param>
        protected virtual void OnDebuggerDebuggingStopped(
            object? sender,
            DebuggingStoppedEventArgs e)
        {
            BaseObject.Invoke(() =>
            {
                ClearExecutionPosition();
                ClearStackFrame();
                OnDebuggingStopped(e);
            });
        }

        protected virtual void OnException(ExecutionStoppedEventArgs e)
        {
            // With suppression on, a stop with the same position and exception as the last report
            // returns early, and any other stop is remembered before it is reported. For example,
            // an exception raised ten times on one line inside a loop is written to Output once.
            if (SuppressSameException)
            {
                if (e.HasSamePositionAndException(LastReportedExceptionInfo))
                    return;
                LastReportedExceptionInfo = e;
            }

            BaseObject.Invoke(() =>
            {
                // A subscriber that sets Handled takes over the report, and nothing is written to
                // Output.
                if (ExceptionOccurred is not null)
                {
                    var args = new HandledEventArgs<ExecutionStoppedEventArgs>(e);
                    ExceptionOccurred(this, args);
                    if (args.Handled)
                        return;
                }

                // The position part stays null when the stop has no position, and concatenation
                // then adds nothing for it.
                string? positionStr = null;

                if (e.Position is not null)
                {
                    positionStr = $"\r\nLn: {e.Position?.StartLine}, "
                        + $"Ch: {e.Position?.StartColumn}, "
                        + $"File: {e.Position?.File}{Environment.NewLine}";
                }

                // The report is framed above and below by CmnSyntaxUtils.DynamicLine. A missing
                // exception type reads as Unknown, and a missing message reads as Unspecified.
                var message = $"\r\n{CmnSyntaxUtils.DynamicLine}\r\n"
                    + $"Error type: {e.Exception?.ExceptionType ?? "Unknown"}"
                    + positionStr
                    + $"\r\nError message: {e.Exception?.Message ?? "Unspecified"}\r\n"
                    + $"{CmnSyntaxUtils.DynamicLine}";
                WriteLineToOutput(message);
            });
        }
    }
}
