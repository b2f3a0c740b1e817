using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// What a debugger engine can do beyond running, stepping and evaluating.
    /// </summary>
    [Flags]
    public enum DebuggerCapabilities
    {
        None = 0,

        /// <summary>Execution can pause on the first line, so stepping can start a session.</summary>
        BreakOnStart = 1,

        /// <summary>Values of variables can be assigned.</summary>
        SupportsSetValue = 2,

        /// <summary>The threads of the debuggee can be listed.</summary>
        GetThreads = 4,

        /// <summary>Stops and breakpoints cover a statement, not a whole line.</summary>
        HighlightInstr = 8,
    }
}
