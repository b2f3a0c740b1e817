namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The debugger commands a user requests; each returns true when it was handled.
    /// </summary>
    public interface IDebuggerUICommands
    {
        /// <summary>Work before a start (e.g. saving files); true means the default is skipped.</summary>
        bool PreStartup();

        bool Start();

        bool Continue();

        bool Compile();

        bool StartWithoutDebug();

        bool Stop();

        bool Break();

        bool StepInto();

        bool StepOver();

        bool StepOut();

        bool RunToCursor();

        bool EvaluateExpression();

        bool EvaluateCurrentException();
    }
}
