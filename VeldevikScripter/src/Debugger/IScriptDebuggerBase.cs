using System;
using System.Threading.Tasks;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The debug session of one script run. Events may be raised on any thread.
    /// </summary>
    public interface IScriptDebuggerBase
    {
        event EventHandler<DebuggerStateChangedEventArgs> StateChanged;

        event EventHandler<DebuggerErrorOccurredEventArgs> DebuggerErrorOccurred;

        event EventHandler<DebuggingStartedEventArgs> DebuggingStarted;

        event EventHandler<DebuggingStoppedEventArgs> DebuggingStopped;

        event EventHandler<ExecutionStoppedEventArgs> ExecutionStopped;

        event EventHandler<ExecutionResumedEventArgs> ExecutionResumed;

        event EventHandler<LogMessageReceivedEventArgs> LogMessageReceived;

        event EventHandler<StackFrameSwitchedEventArgs> StackFrameSwitched;

        /// <summary>Raised before execution continues, so pending evaluations can be cancelled.</summary>
        event EventHandler BeforeContinue;

        event EventHandler BeforeStep;

        event EventHandler BeforeStop;

        DebuggerState State { get; }

        /// <summary>True while a session exists.</summary>
        bool IsStarted { get; }

        DebuggerCapabilities Capabilities { get; }

        IScriptRun ScriptRun { get; }

        BreakpointCollection Breakpoints { get; }

        IScopeResolutionService ScopeResolutionService { get; }

        IExpressionEvaluator ExpressionEvaluator { get; }

        /// <summary>Compiles the script if needed and starts a session; false when refused.</summary>
        bool StartDebugging(bool breakOnStart = false);

        /// <summary>Runs the script to its end without stopping.</summary>
        bool StartWithoutDebugging();

        bool Continue();

        bool StepInto();

        bool StepOver();

        bool StepOut();

        bool Break();

        Task StopDebuggingAsync();

        /// <summary>Makes the frame current for evaluation; raises <see cref="StackFrameSwitched"/>.</summary>
        void SwitchToStackFrame(StackFrame frame);

        void ActivateThread(int threadId);

        Task<StackFramesResult> GetStackFramesAsync();

        Task<VariablesInScopeResult> GetVariablesInScopeAsync();

        Task<ThreadsResult> GetThreadsAsync();
    }
}
