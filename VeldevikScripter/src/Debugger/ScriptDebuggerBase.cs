using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The engine-independent part of a debugger: state and its events, breakpoints, commands
    /// checked by state and suspended while an evaluation runs, frame switching and the log.
    /// A concrete engine overrides the *Core members and reports through the protected On* methods.
    /// </summary>
    public abstract class ScriptDebuggerBase : IScriptDebuggerBase
    {
        /// <summary>The commands that resume the debuggee.</summary>
        public static readonly DebuggerCommandKind ContinueCommands = DebuggerCommandKind.Continue
            | DebuggerCommandKind.StepInto | DebuggerCommandKind.StepOver | DebuggerCommandKind.StepOut;

        /// <summary>The commands refused while an evaluation runs in the paused debuggee.</summary>
        public static readonly DebuggerCommandKind SuspendedCommandsWhenEvaluating = ContinueCommands | DebuggerCommandKind.Break;

        /// <summary>
        /// Each token is a separate entry, so overlapping suspensions stay in force until every one
        /// is resumed.
        /// </summary>
        private readonly List<SuspendCommandResult> suspended = new List<SuspendCommandResult>();
        private DebuggerState state;

        protected ScriptDebuggerBase(IScriptRun scriptRun) => ScriptRun = scriptRun;

        public event EventHandler<DebuggerStateChangedEventArgs> StateChanged;

        public event EventHandler<DebuggerErrorOccurredEventArgs> DebuggerErrorOccurred;

        public event EventHandler<DebuggingStartedEventArgs> DebuggingStarted;

        public event EventHandler<DebuggingStoppedEventArgs> DebuggingStopped;

        public event EventHandler<ExecutionStoppedEventArgs> ExecutionStopped;

        public event EventHandler<ExecutionResumedEventArgs> ExecutionResumed;

        public event EventHandler<LogMessageReceivedEventArgs> LogMessageReceived;

        public event EventHandler<StackFrameSwitchedEventArgs> StackFrameSwitched;

        public event EventHandler BeforeContinue;

        public event EventHandler BeforeStep;

        public event EventHandler BeforeStop;

        public DebuggerState State
        {
            get => state;
            protected set
            {
                // Equal values raise no StateChanged, so setting BreakMode twice notifies only
                // once.
                if (state == value)
                    return;
                state = value;
                // Raised synchronously on the thread that set the state.
                StateChanged?.Invoke(this, new DebuggerStateChangedEventArgs());
            }
        }

        /// <summary>
        /// Starting, Running, BreakMode and Executed all count as started.
        /// </summary>
        public bool IsStarted => State != DebuggerState.NotStarted;

        public abstract DebuggerCapabilities Capabilities { get; }

        public IScriptRun ScriptRun { get; }

        public BreakpointCollection Breakpoints { get; } = new BreakpointCollection();

        /// <summary>
        /// Null unless a derived engine overrides it.
        /// </summary>
        public virtual IScopeResolutionService ScopeResolutionService => null;

        public abstract IExpressionEvaluator ExpressionEvaluator { get; }

        /// <summary>Refuses the commands until the result is passed to <see cref="ResumeSuspendedCommands"/>.</summary>
        public SuspendCommandResult SuspendCommands(DebuggerCommandKind commands)
        {
            var result = new SuspendCommandResult(commands);
            lock (suspended)
                suspended.Add(result);
            return result;
        }

        public void ResumeSuspendedCommands(SuspendCommandResult result)
        {
            // Removing an unknown or already resumed token does nothing.
            lock (suspended)
                suspended.Remove(result);
        }

        /// <summary>Whether the command fits the state and is not suspended.</summary>
        public bool CanExecuteCommand(DebuggerCommandKind command)
        {
            // Suspension is checked first, so a suspended command is refused in every state.
            lock (suspended)
            {
                foreach (var s in suspended)
                {
                    // Any shared bit refuses the command. Suspending
                    // SuspendedCommandsWhenEvaluating refuses Continue, the three steps and Break,
                    // but leaves Stop allowed.
                    if ((s.Commands & command) != 0)
                        return false;
                }
            }

            // Expects a single command; a combined value matches no case and returns false.
            switch (command)
            {
                case DebuggerCommandKind.Start:
                    return State == DebuggerState.NotStarted;
                case DebuggerCommandKind.StepInto:
                case DebuggerCommandKind.StepOver:
                    // With no session, stepping is allowed only if the engine can break on start;
                    // Step then starts a session.
                    return State == DebuggerState.BreakMode || (State == DebuggerState.NotStarted
                        && (Capabilities & DebuggerCapabilities.BreakOnStart) != 0);
                case DebuggerCommandKind.Continue:
                case DebuggerCommandKind.StepOut:
                    return State == DebuggerState.BreakMode;
                case DebuggerCommandKind.Break:
                    return State == DebuggerState.Running;
                case DebuggerCommandKind.Stop:
                    // Allowed in every started state, including Starting and Executed.
                    return IsStarted;
                default:
                    return false;
            }
        }

        public bool StartDebugging(bool breakOnStart = false) => Start(breakOnStart, true);

        public bool StartWithoutDebugging() => Start(false, false);

        /// <summary>
        /// BeforeContinue fires only after the command has passed its checks.
        /// </summary>
        public bool Continue() => Execute(DebuggerCommandKind.Continue, BeforeContinue, ContinueCore);

        public bool StepInto() => Step(DebuggerCommandKind.StepInto, StepIntoCore);

        public bool StepOver() => Step(DebuggerCommandKind.StepOver, StepOverCore);

        /// <summary>
        /// StepOut raises BeforeStep, like the other steps.
        /// </summary>
        public bool StepOut() => Execute(DebuggerCommandKind.StepOut, BeforeStep, StepOutCore);

        public bool Break() => Execute(DebuggerCommandKind.Break, null, BreakCore);

        public Task StopDebuggingAsync()
        {
            // A refused stop is ignored. The task is complete either way, and the session ends
            // only when the engine calls OnDebuggingStopped.
            Execute(DebuggerCommandKind.Stop, BeforeStop, StopCore);
            return Task.CompletedTask;
        }

        public void SwitchToStackFrame(StackFrame frame)
        {
            // The event fires even when switching failed and then carries the error message; null
            // means success.
            string error = SwitchToStackFrameCore(frame);
            StackFrameSwitched?.Invoke(this, new StackFrameSwitchedEventArgs(frame, error));
        }

        public abstract void ActivateThread(int threadId);

        public abstract Task<StackFramesResult> GetStackFramesAsync();

        public abstract Task<VariablesInScopeResult> GetVariablesInScopeAsync();

        public abstract Task<ThreadsResult> GetThreadsAsync();

        /// <summary>Starts the session; with <paramref name="debug"/> false breakpoints are not honoured.</summary>
        protected abstract void StartCore(bool breakOnStart, bool debug);

        protected abstract void ContinueCore();

        protected abstract void StepIntoCore();

        protected abstract void StepOverCore();

        protected abstract void StepOutCore();

        protected abstract void BreakCore();

        /// <summary>Ends the session; the engine then calls <see cref="OnDebuggingStopped"/>.</summary>
        protected abstract void StopCore();

        /// <summary>Makes the frame current for evaluation; returns an error message when it cannot.</summary>
        protected virtual string SwitchToStackFrameCore(StackFrame frame) => null;

        /// <summary>The engine paused execution.</summary>
        protected void OnExecutionStopped(ExecutionStoppedEventArgs e)
        {
            // State changes first, so handlers of ExecutionStopped already see BreakMode and can
            // evaluate.
            State = DebuggerState.BreakMode;
            ExecutionStopped?.Invoke(this, e);
        }

        /// <summary>The engine runs again.</summary>
        protected void OnExecutionResumed()
        {
            // StateChanged is raised before ExecutionResumed.
            State = DebuggerState.Running;
            ExecutionResumed?.Invoke(this, new ExecutionResumedEventArgs());
        }

        /// <summary>The session has ended, by running to the end or by a stop.</summary>
        protected void OnDebuggingStopped()
        {
            // Back to NotStarted rather than Executed, so Start is allowed again at once.
            State = DebuggerState.NotStarted;
            DebuggingStopped?.Invoke(this, new DebuggingStoppedEventArgs());
        }

        protected void OnLogMessage(string message) => LogMessageReceived?.Invoke(this, new LogMessageReceivedEventArgs(message));

        /// <summary>
        /// Reports an engine error without changing State.
        /// </summary>
        protected void OnError(Exception exception) => DebuggerErrorOccurred?.Invoke(this, new DebuggerErrorOccurredEventArgs(exception));

        private bool Start(bool breakOnStart, bool debug)
        {
            // Refused while a session exists or while Start is suspended.
            if (!CanExecuteCommand(DebuggerCommandKind.Start))
                return false;
            // With no script run, compiling is skipped. A failed compile refuses the start and
            // leaves State unchanged.
            if (ScriptRun != null && !ScriptRun.Compiled && !ScriptRun.Compile())
                return false;
            // Starting is set before DebuggingStarted and StartCore, so a second Start during
            // startup is refused.
            State = DebuggerState.Starting;
            DebuggingStarted?.Invoke(this, new DebuggingStartedEventArgs());
            StartCore(breakOnStart, debug);
            return true;
        }

        private bool Step(DebuggerCommandKind command, Action core)
        {
            // With no session, the step starts one that breaks on start, without raising
            // BeforeStep; the step command itself is not executed.
            if (State == DebuggerState.NotStarted && CanExecuteCommand(command))
                return StartDebugging(true);
            return Execute(command, BeforeStep, core);
        }

        private bool Execute(DebuggerCommandKind command, EventHandler before, Action core)
        {
            // A refused command returns before the before-event, so no handler runs for it.
            if (!CanExecuteCommand(command))
                return false;
            // The before-event runs first, so handlers, for example ones cancelling evaluations,
            // finish before the engine resumes or stops.
            before?.Invoke(this, EventArgs.Empty);
            // Runs synchronously; true means the request was passed to the engine, not that it has
            // completed.
            core();
            return true;
        }

        /// <summary>A token of suspended commands.</summary>
        public class SuspendCommandResult
        {
            /// <summary>
            /// Internal: tokens come only from SuspendCommands, and each one is matched by
            /// reference when resumed.
            /// </summary>
            internal SuspendCommandResult(DebuggerCommandKind commands) => Commands = commands;

            public DebuggerCommandKind Commands { get; }
        }
    }
}
