using System;
using System.Diagnostics;

using Veldevik.Common;
using Veldevik.Drawing;
using Veldevik.Scripter;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Controls a <see cref="IScriptDebugger"/> object and
    /// updates a debug toolbar when a state of the debugger changes.
    /// </summary>
    public class DebuggerController : DisposableObject, IProcessRunnerNotification
    {
        private IScriptDebuggerBase? debugger;
        private DefaultDebuggerUICommands defaultCommands;
        private int errorCount;
        private AllowedDebuggerCommands allowedDebuggerCommands
            = DebuggerConsts.DefaultAllowedDebuggerCommands;

        /// <summary>
        /// Initializes a new instance of the <see cref="DebuggerController"/> class.
        /// </summary>
        public DebuggerController()
        {
            // A default command set with no debugger exists from the start, so DefaultCommands is
            // never null.
            defaultCommands = new(null);
            // Binds this controller so it is notified about the process runner's process events.
            // DisposeManaged undoes this binding.
            ProcessRunnerWithNotification
                .Bind(this);
        }

        /// <summary>
        /// Occurs before the debugger starts executing a script.
        /// </summary>
        public event EventHandler? DebuggerPreStartup;

        /// <summary>
        /// Occurs when debug commands have to be enabled or disabled.
        /// </summary>
        public event EventHandler? UpdateDebugButtonsEnabled;

        /// <summary>
        /// Occurs when debug commands have to be visible or invisible.
        /// </summary>
        public event EventHandler? UpdateDebugButtonsVisible;

        /// <summary>
        /// Occurs when the <see cref="AllowedDebuggerCommands"/> property is changed.
        /// </summary>
        public event EventHandler? AllowedDebuggerCommandsChanged;

        /// <summary>
        /// Occurs after a debugger command requested by user is executed.
        /// </summary>
        public event EventHandler<DebuggerControllerCommandEventArgs>? AfterCommand;

        /// <summary>
        /// Occurs when user requests a debugger command to be executed.
        /// </summary>
        public event EventHandler<DebuggerControllerCommandEventArgs>? BeforeCommand;

        /// <summary>
        /// Occurs after the debugger state has changed.
        /// </summary>
        public event EventHandler<DebuggerStateChangedEventArgs>? DebuggerStateChanged;

        /// <summary>
        /// Occurs when an output information is available from the running process.
        /// </summary>
        public event EventHandler<LogMessageEventArgs>? RunningProcessLog;

        /// <summary>
        /// Occurs when a watch is added.
        /// </summary>
        public event EventHandler<WatchAddedEventArgs>? WatchAdded;

        /// <summary>
        /// Gets a value indicating whether something is running but debugger is not running.
        /// </summary>
        public virtual bool RunningWithoutDebug
        {
            get
            {
                return ProcessRunnerWithNotification.RunningProcess != null;
            }
        }

        /// <summary>
        /// The kinds of allowed debugger commands. To show a command in UI it is necessary
        /// that the corresponding bit is set and also the command is corresponds
        /// to <see cref="IDebuggerEngine"/> supported commands.
        /// </summary>
        public virtual AllowedDebuggerCommands AllowedDebuggerCommands
        {
            get
            {
                return allowedDebuggerCommands;
            }

            set
            {
                // Assigning an equal value does nothing, so it raises no change event and no
                // visibility refresh.
                if (allowedDebuggerCommands == value)
                    return;
                allowedDebuggerCommands = value;
                OnAllowedDebuggerCommandsChanged();
            }
        }

        /// <summary>
        /// Gets or sets a listener to the debugger commands initiated by user.
        /// </summary>
        public IDebuggerUICommands? CommandsListener
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a current debugger.
        /// </summary>
        public virtual IScriptDebuggerBase? Debugger
        {
            get
            {
                return debugger;
            }

            set
            {
                // Handlers are moved from the old debugger to the new one, so the controller never
                // listens to two debuggers at once.
                if (debugger == value)
                    return;
                if (debugger != null)
                {
                    debugger.StateChanged -= OnDebuggerStateChanged;
                    debugger.DebuggerErrorOccurred -= OnDebuggerErrorOccurred;
                }

                debugger = value;
                if (debugger != null)
                {
                    debugger.StateChanged += OnDebuggerStateChanged;
                    debugger.DebuggerErrorOccurred += OnDebuggerErrorOccurred;
                }

                // The command set is rebuilt on every debugger change so that it always targets
                // the current debugger. The old instance's WatchAdded lambda is not removed, so it
                // stays subscribed to the discarded object.
                defaultCommands = new(debugger);
                defaultCommands.WatchAdded += (s, e)
                    => WatchAdded?.Invoke(this, e);
                // Both button refreshes run even when the new debugger is null, which disables the
                // debugger-dependent buttons.
                OnUpdateDebugButtonsVisible();
                OnUpdateDebugButtonsEnabled();
            }
        }

        /// <summary>
        /// Gets <see cref="IDebuggerUICommands"/> reference that stores default commands.
        /// </summary>
        public IDebuggerUICommands DefaultCommands
        {
            get
            {
                return defaultCommands;
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to stop debugging.
        /// </summary>
        public virtual bool CanStop
        {
            get
            {
                // While a process runs without debugging, only Stop is possible. Every other Can*
                // property returns false in that case.
                if (RunningWithoutDebug)
                    return true;
                var state = SafeState;
                return state != DebuggerState.NotStarted &&
                    state != DebuggerState.Executed;
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to break debugging.
        /// </summary>
        public virtual bool CanBreak
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                return SafeState == DebuggerState.Running;
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is <see cref="DebuggerCapabilities.BreakOnStart"/>
        /// debugger capability is supported.
        /// </summary>
        public virtual bool BreakOnStartSupported
        {
            get
            {
                return debugger != null &&
                    debugger.Capabilities.HasFlag(DebuggerCapabilities.BreakOnStart);
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to step into.
        /// </summary>
        public virtual bool CanStepInto
        {
            get
            {
                return CanStepOver;
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to step over.
        /// </summary>
        public virtual bool CanStepOver
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                var state = SafeState;
                // Stepping is allowed from NotStarted only when the debugger can break on start.
                // Otherwise a step would run the script to the end.
                return debugger is not null &&
                    (state == DebuggerState.BreakMode ||
                    (state == DebuggerState.NotStarted && BreakOnStartSupported));
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to step out.
        /// </summary>
        public virtual bool CanStepOut
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                return SafeState == DebuggerState.BreakMode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to evaluate an
        /// expression/a variable in a debugger.
        /// </summary>
        public virtual bool CanEvaluate
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                return SafeState == DebuggerState.BreakMode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to run to cursor.
        /// </summary>
        public virtual bool CanRunToCursor
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                var state = SafeState;
                return state == DebuggerState.BreakMode ||
                    state == DebuggerState.NotStarted;
            }
        }

        /// <summary>
        /// Provides the current debugger state.
        /// </summary>
        public virtual DebuggerState SafeState
        {
            get
            {
                // With no debugger, the state reads as NotStarted, so the Can* checks work without
                // null checks.
                if (debugger == null)
                    return DebuggerState.NotStarted;
                else
                    return debugger.State;
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to compile a program.
        /// </summary>
        public virtual bool CanCompile
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                return AssignedAndHasState(DebuggerState.NotStarted);
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to start debugging.
        /// </summary>
        public virtual bool CanStartDebug
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                return AssignedAndHasState(DebuggerState.NotStarted, DebuggerState.BreakMode);
            }
        }

        /// <summary>
        /// Gets a value indicating whether it is possible to start running without debugging.
        /// </summary>
        public virtual bool CanStartWithoutDebug
        {
            get
            {
                if (RunningWithoutDebug)
                    return false;
                return AssignedAndHasState(DebuggerState.NotStarted);
            }
        }

        /// <summary>
        /// Text of the (usually a menu) item used to start debugging.
        /// </summary>
        public virtual string StartDebugMenuText
        {
            get
            {
                if (SafeState == DebuggerState.NotStarted)
                    return StringConsts.DebuggerStart;
                return StringConsts.DebuggerContinue;
            }
        }

        /// <summary>
        /// Starts a debugger or continues if it is on a break.
        /// </summary>
        public virtual bool StartDebug()
        {
            if (!CanStartDebug)
                return false;
            return DoInsideNotification(DebuggerControllerCommandKind.Start, () =>
            {
                // A started debugger in break mode gets Continue, not Start. This matches
                // CanStartDebug, which accepts both NotStarted and BreakMode.
                if (Debugger?.IsStarted == true)
                {
                    if (CommandsListener is not null)
                        return CommandsListener.Continue();
                    else
                        return defaultCommands.Continue();
                }
                else
                {
                    // A second Start while the debugger is still starting is refused, so
                    // pre-startup and Start do not run twice.
                    if (Debugger?.State == DebuggerState.Starting)
                        return false;
                    InvokePreStartup();
                    if (CommandsListener is not null)
                        return CommandsListener.Start();
                    else
                        return defaultCommands.Start();
                }
            });
        }

        /// <summary>
        /// Compiles a script.
        /// </summary>
        public virtual bool Compile()
        {
            if (!CanCompile)
                return false;
            return DoInsideNotification(DebuggerControllerCommandKind.Compile, () =>
            {
                if (CommandsListener is not null)
                    return CommandsListener.Compile();
                else
                    return CompileIfRequired(true);
            });
        }

        /// <summary>
        /// Event handler that compiles a program when the user requests
        /// this command.
        /// </summary>
        public void HandleCompileClick(object? sender, EventArgs e)
        {
            Compile();
        }

        /// <summary>
        /// Event handler that starts debugging when the user requests
        /// this command.
        /// </summary>
        public void HandleStartDebugClick(object? sender, EventArgs e)
        {
            StartDebug();
        }

        /// <summary>
        /// Compiles a running program if it was not compiled.
        /// </summary>
        /// <param name="logs">Add logs for compiling. Otherwise, logs are
        /// added only if there is an error.</param>
        public virtual bool CompileIfRequired(bool logs)
        {
            if (!CanCompile)
                return false;
            if (Debugger is null)
                return false;

            InvokePreStartup();

            // A script that is already compiled returns true without compiling again.
            // InvokePreStartup still runs above this check.
            if (!Debugger.ScriptRun.Compiled)
            {
                App.LogIf("Compile started...", logs);
                // The error count is reset before each real compile. OnDebuggerErrorOccurred then
                // counts only errors from this compile.
                errorCount = 0;
                if (!Debugger.ScriptRun.Compile())
                {
                    // The warning is logged whether or not the logs flag is set, so compile errors
                    // are always reported.
                    App.LogWarning("Compile finished with errors.");
                    return false;
                }
                else
                {
                    App.LogIf("Compile finished.", logs);
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Starts a running program without debugging.
        /// </summary>
        public virtual bool StartWithoutDebug()
        {
            if (!CanStartWithoutDebug)
                return false;
            if (Debugger is null)
                return false;
            if (Debugger.State == DebuggerState.Starting)
                return false;

            return DoInsideNotification(DebuggerControllerCommandKind.StartWithoutDebug, () =>
            {
                // This compiles first if needed, so Run without debugging never starts stale or
                // uncompiled code. A failed compile aborts the start.
                if (!CompileIfRequired(true))
                    return false;

                if (CommandsListener is not null)
                    return CommandsListener.StartWithoutDebug();
                else
                    return defaultCommands.StartWithoutDebug();
            });
        }

        /// <summary>
        /// Event handler that starts running without debugging when the user requests
        /// this command.
        /// </summary>
        public void HandleStartWithoutDebugClick(object? sender, EventArgs e)
        {
            StartWithoutDebug();
        }

        /// <summary>
        /// Stops running process.
        /// </summary>
        public virtual void StopDebugAsync()
        {
            ProcessRunnerWithNotification.KillRunningProcess();
            // IsStarted is checked again inside the invoked callback because the debugger may stop
            // before that callback runs. The process is killed first, so it also ends a run
            // without debugging.
            if (debugger is not null && debugger.IsStarted)
            {
                BaseObject.Invoke(() =>
                {
                    if (debugger.IsStarted)
                        debugger.StopDebuggingAsync();
                });
            }
        }

        /// <summary>
        /// Stops running process.
        /// </summary>
        public virtual bool StopDebug()
        {
            if (!CanStop)
                return false;
            return DoInsideNotification(DebuggerControllerCommandKind.Stop, () =>
            {
                if (CommandsListener is not null)
                    return CommandsListener.Stop();
                else if (RunningWithoutDebug)
                {
                    ProcessRunnerWithNotification.KillRunningProcess();
                    return true;
                }
                else
                    return defaultCommands.Stop();
            });
        }

        /// <summary>
        /// Event handler that stops the debugger when the user requests
        /// for this command.
        /// </summary>
        public void HandleStopDebugClick(object? sender, EventArgs e)
        {
            StopDebug();
        }

        /// <summary>
        /// Breaks debugging.
        /// </summary>
        public bool DebugBreak()
        {
            if (!CanBreak)
                return false;
            return DoInsideNotification(DebuggerControllerCommandKind.Break, () =>
            {
                if (CommandsListener is not null)
                    return CommandsListener.Break();
                else
                    return defaultCommands.Break();
            });
        }

        /// <summary>
        /// Event handler that breaks debugging when the user requests for
        /// this command.
        /// </summary>
        public void HandleDebugBreakClick(object? sender, EventArgs e)
        {
            DebugBreak();
        }

        /// <summary>
        /// Takes a single step into the child statement or function on the current line.
        /// </summary>
        public virtual bool StepInto()
        {
            if (!CanStepInto)
                return false;
            if (Debugger is null)
                return false;

            return DoInsideNotification(DebuggerControllerCommandKind.StepInto, () =>
            {
                // Stepping from NotStarted starts the debugger, so pre-startup work has to happen
                // first.
                if (!Debugger.IsStarted)
                {
                    InvokePreStartup();
                }

                if (CommandsListener is not null)
                    return CommandsListener.StepInto();
                else
                    return defaultCommands.StepInto();
            });
        }

        /// <summary>
        /// Event handler that process step into command.
        /// </summary>
        public void HandleStepIntoClick(object? sender, EventArgs e)
        {
            StepInto();
        }

        /// <summary>
        /// Takes a single step around the child statement or function on the current line.
        /// </summary>
        public virtual bool StepOver()
        {
            if (!CanStepOver)
                return false;
            if (Debugger is null)
                return false;

            return DoInsideNotification(DebuggerControllerCommandKind.StepOver, () =>
            {
                if (!Debugger.IsStarted)
                {
                    InvokePreStartup();
                }

                if (CommandsListener is not null)
                    return CommandsListener.StepOver();
                else
                    return defaultCommands.StepOver();
            });
        }

        /// <summary>
        /// Event handler that process step over command.
        /// </summary>
        public void HandleStepOverClick(object? sender, EventArgs e)
        {
            StepOver();
        }

        /// <summary>
        /// Takes the statements until debugger return to the caller of function or subroutine.
        /// </summary>
        public virtual bool StepOut()
        {
            if (!CanStepOut)
                return false;

            return DoInsideNotification(DebuggerControllerCommandKind.StepOut, () =>
            {
                if (CommandsListener is not null)
                    return CommandsListener.StepOut();
                else
                    return defaultCommands.StepOut();
            });
        }

        /// <summary>
        /// Event handler that process step out command.
        /// </summary>
        public void HandleStepOutClick(object? sender, EventArgs e)
        {
            StepOut();
        }

        /// <summary>
        /// Displays an expression pad.
        /// </summary>
        public virtual bool EvalExpression()
        {
            if (!CanEvaluate)
                return false;

            return DoInsideNotification(DebuggerControllerCommandKind.EvalExpression, () =>
            {
                if (CommandsListener is not null)
                    return CommandsListener.EvaluateExpression();
                else
                    return defaultCommands.EvaluateExpression();
            });
        }

        /// <summary>
        /// Checks whether an owner interface is set and the state is one of specified.
        /// </summary>
        public bool AssignedAndHasState(params DebuggerState[] states)
        {
            // Returns false when no debugger is assigned, whatever states are passed. An empty
            // states array also gives false.
            if (debugger == null)
                return false;

            var state = debugger.State;

            foreach (var st in states)
            {
                if (state == st)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Event handler that shows expression pad when user requests for it.
        /// </summary>
        public void HandleEvalExpressionClick(object? sender, EventArgs e)
        {
            EvalExpression();
        }

        /// <summary>
        /// Runs to a screen cursor position.
        /// </summary>
        public virtual bool RunToCursor()
        {
            if (!CanRunToCursor)
                return false;

            // Unlike the other commands, Run to Cursor is not wrapped in DoInsideNotification.
            // BeforeCommand and AfterCommand are not raised for it.
            if (SafeState == DebuggerState.NotStarted)
                InvokePreStartup();
            if (CommandsListener is not null)
                return CommandsListener.RunToCursor();
            else
                return defaultCommands.RunToCursor();
        }

        /// <summary>
        /// Event handler that runs to a cursor when user requests for it.
        /// </summary>
        public void HandleRunToCursorClick(object? sender, EventArgs e)
        {
            RunToCursor();
        }

        /// <summary>
        /// Invokes the <see cref="DebuggerPreStartup"/> event.
        /// </summary>
        public virtual void InvokePreStartup()
        {
            BaseObject.Invoke(() =>
            {
                DebuggerPreStartup?.Invoke(this, EventArgs.Empty);
                // The default pre-startup runs when no listener is set or when the listener's
                // PreStartup returns false. A listener signals that it handled pre-startup by
                // returning true.
                if (CommandsListener is null || !CommandsListener.PreStartup())
                    defaultCommands.PreStartup();
            });
        }

        /// <inheritdoc/>
        void IProcessRunnerNotification.OnRunningProcessStarted(Process process)
        {
            OnUpdateDebugButtonsEnabled();
        }

        /// <inheritdoc/>
        void IProcessRunnerNotification.OnRunningProcessDisposed(Process process)
        {
            OnUpdateDebugButtonsEnabled();
        }

        /// <inheritdoc/>
        void IProcessRunnerNotification.OnRunningProcessExited(Process process)
        {
            OnUpdateDebugButtonsEnabled();
        }

        /// <inheritdoc/>
        void IProcessRunnerNotification.OnRunningProcessLog(Process process, string data, LogItemKind kind)
        {
            // Log lines can arrive after disposal or with no subscriber. Both cases return early
            // so that no event args are built and nothing is marshalled.
            if (DisposingOrDisposed)
                return;
            if (RunningProcessLog == null)
                return;
            LogMessageEventArgs e = new(data)
            {
                Kind = kind,
            };
            // The log event is raised through BaseObject.Invoke, so subscribers receive it by way
            // of that call and not directly on the thread that reported the output.
            BaseObject.Invoke(() =>
            {
                RunningProcessLog.Invoke(this, e);
            });
        }

        /// <inheritdoc/>
        protected override void DisposeManaged()
        {
            // Unbinds and unsubscribes before base disposal so no more process or debugger
            // notifications reach this disposed controller.
            ProcessRunnerWithNotification
                .Unbind(this);
            if (debugger != null)
            {
                debugger.StateChanged -= OnDebuggerStateChanged;
                debugger.DebuggerErrorOccurred -= OnDebuggerErrorOccurred;
            }

            base.DisposeManaged();
        }

        /// <summary>
        /// Handles the <see cref="IScriptDebugger.DebuggerErrorOccurred"/> event.
        /// </summary>
        protected virtual void OnDebuggerErrorOccurred(object? sender, DebuggerErrorOccurredEventArgs e)
        {
            errorCount++;
        }

        /// <summary>
        /// Handles the <see cref="IScriptDebugger.StateChanged"/> event.
        /// </summary>
        protected virtual void OnDebuggerStateChanged(object? sender, DebuggerStateChangedEventArgs e)
        {
            // The state event is raised through BaseObject.Invoke. Button enabling is refreshed
            // before subscribers see the new state.
            BaseObject.Invoke(() =>
            {
                OnUpdateDebugButtonsEnabled();
                DebuggerStateChanged?.Invoke(this, e);
            });
        }

        private void OnUpdateDebugButtonsEnabled()
        {
            // The disposal check sits inside the invoked callback because disposal may happen
            // before the callback runs.
            BaseObject.Invoke(() =>
            {
                if (DisposingOrDisposed)
                    return;
                UpdateDebugButtonsEnabled?.Invoke(this, EventArgs.Empty);
            });
        }

        private void OnUpdateDebugButtonsVisible()
        {
            BaseObject.Invoke(() =>
            {
                if (DisposingOrDisposed)
                    return;
                UpdateDebugButtonsVisible?.Invoke(this, EventArgs.Empty);
            });
        }

        private void OnAllowedDebuggerCommandsChanged()
        {
            BaseObject.Invoke(() =>
            {
                if (DisposingOrDisposed)
                    return;
                // A change in allowed commands changes which buttons are shown, not which are
                // enabled, so only visibility is refreshed.
                OnUpdateDebugButtonsVisible();
                AllowedDebuggerCommandsChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Raises BeforeCommand, runs the action and raises AfterCommand inside one
        /// BaseObject.Invoke call. AfterCommand fires even when the action throws, because it sits
        /// in the finally block. The result is read only after Invoke returns, so it stays false if
        /// the action never runs.
        /// </summary>
        private bool DoInsideNotification(DebuggerControllerCommandKind kind, Func<bool> action)
        {
            bool result = false;

            BaseObject.Invoke(() =>
            {
                DebuggerControllerCommandEventArgs e = new(kind);
                BeforeCommand?.Invoke(this, e);
                try
                {
                    result = action.Invoke();
                }
                finally
                {
                    AfterCommand?.Invoke(this, e);
                }
            });

            return result;
        }
    }
}
