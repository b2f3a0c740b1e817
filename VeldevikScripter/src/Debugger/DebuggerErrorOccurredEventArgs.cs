using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Carries an exception the engine reported through OnError, not one thrown to the caller.
    /// </summary>
    public class DebuggerErrorOccurredEventArgs : EventArgs
    {
        public DebuggerErrorOccurredEventArgs(Exception exception) => Exception = exception;

        public Exception Exception { get; }
    }
}
