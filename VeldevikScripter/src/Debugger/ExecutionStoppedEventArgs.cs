using System;

namespace Veldevik.Scripter.Debugger
{
    public class ExecutionStoppedEventArgs : EventArgs
    {
        public ExecutionStoppedEventArgs(ExecutionPosition position, ExecutionStopReason stopReason,
            DebuggerExceptionInfo exception = null)
        {
            Position = position;
            StopReason = stopReason;
            // Null by default, as for a stop at a breakpoint or after a step.
            Exception = exception;
        }

        public ExecutionPosition Position { get; }

        public ExecutionStopReason StopReason { get; }

        public DebuggerExceptionInfo Exception { get; }

        /// <summary>Whether both stopped at the same place on the same exception.</summary>
        public bool HasSamePositionAndException(ExecutionStoppedEventArgs other)
        {
            // False when either stop has no exception, so two breakpoint stops at one place never
            // match. EndLine and EndColumn are not compared.
            return other != null && Exception != null && other.Exception != null
                && Position?.File == other.Position?.File
                && Position?.StartLine == other.Position?.StartLine
                && Position?.StartColumn == other.Position?.StartColumn
                && Exception.ExceptionType == other.Exception.ExceptionType
                && Exception.Message == other.Exception.Message;
        }
    }
}
