namespace Veldevik.Scripter.Debugger
{
    public enum ExecutionStopReason
    {
        Breakpoint,
        Step,
        Break,
        Exception,
        UnhandledException,
    }
}
