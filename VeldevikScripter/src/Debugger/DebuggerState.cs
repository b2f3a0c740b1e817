namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The state of a debug session: NotStarted (also read as Stopped), Starting, Running, BreakMode
    /// (also read as Break) while execution is paused, Executed when the script has run to its end.
    /// </summary>
    public enum DebuggerState
    {
        NotStarted,
        Starting,
        Running,
        BreakMode,
        Executed,
        Break = BreakMode,
        Stopped = NotStarted,
    }
}
