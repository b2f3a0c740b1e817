using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The commands a debugger executes; combined, a set of them (e.g. the suspended ones).
    /// </summary>
    [Flags]
    public enum DebuggerCommandKind
    {
        Start = 1,
        Continue = 2,
        StepInto = 4,
        StepOver = 8,
        StepOut = 16,
        Break = 32,
        Stop = 64,
    }
}
