namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// An exception thrown in the debuggee: its type name and message.
    /// </summary>
    public class DebuggerExceptionInfo
    {
        public string ExceptionType { get; set; }

        public string Message { get; set; }
    }
}
