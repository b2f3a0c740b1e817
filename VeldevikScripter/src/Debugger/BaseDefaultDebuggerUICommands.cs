namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The default commands: they drive <see cref="Debugger"/> and do nothing without one. Run to
    /// cursor needs a caret position, which only a host's listener knows; evaluation needs a UI.
    /// </summary>
    public abstract class BaseDefaultDebuggerUICommands : IDebuggerUICommands
    {
        protected BaseDefaultDebuggerUICommands(IScriptDebuggerBase debugger) => Debugger = debugger;

        public IScriptDebuggerBase Debugger { get; }

        public virtual bool PreStartup() => false;

        public virtual bool Start() => Debugger?.StartDebugging() == true;

        public virtual bool Continue() => Debugger?.Continue() == true;

        public virtual bool Compile() => Debugger?.ScriptRun?.Compile() == true;

        public virtual bool StartWithoutDebug() => Debugger?.StartWithoutDebugging() == true;

        public virtual bool Stop()
        {
            if (Debugger?.IsStarted != true)
                return false;
            Debugger.StopDebuggingAsync();
            return true;
        }

        public virtual bool Break() => Debugger?.Break() == true;

        public virtual bool StepInto() => Debugger?.StepInto() == true;

        public virtual bool StepOver() => Debugger?.StepOver() == true;

        public virtual bool StepOut() => Debugger?.StepOut() == true;

        public virtual bool RunToCursor() => false;

        public virtual bool EvaluateExpression() => false;

        public virtual bool EvaluateCurrentException() => false;
    }
}
