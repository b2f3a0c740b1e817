using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Carries the breakpoint whose state changed or that was removed.
    /// </summary>
    public class BreakpointEventArgs : EventArgs
    {
        public BreakpointEventArgs(Breakpoint breakpoint) => Breakpoint = breakpoint;

        public Breakpoint Breakpoint { get; }
    }
}
