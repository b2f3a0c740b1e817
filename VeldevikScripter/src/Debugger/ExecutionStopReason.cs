namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Why the engine paused; passed along with the position in ExecutionStoppedEventArgs.
    /// </summary>
    public enum ExecutionStopReason
    {
        Breakpoint,
        Step,
        Exception,
        UnhandledException,
    }
}
