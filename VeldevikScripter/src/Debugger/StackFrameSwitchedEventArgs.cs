using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Event data for switching the current stack frame; a non-null ErrorMessage marks a failed
    /// switch.
    /// </summary>
    public class StackFrameSwitchedEventArgs : EventArgs
    {
        public StackFrameSwitchedEventArgs(StackFrame frame, string errorMessage)
        {
            Frame = frame;
            ErrorMessage = errorMessage;
        }

        public StackFrame Frame { get; }

        /// <summary>Null when the switch succeeded.</summary>
        public string ErrorMessage { get; }
    }
}
