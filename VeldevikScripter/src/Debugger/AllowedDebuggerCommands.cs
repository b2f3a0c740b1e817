using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The debugger commands that a host shows in its toolbar and menu.
    /// </summary>
    [Flags]
    public enum AllowedDebuggerCommands
    {
        Start = 1,
        StartWithoutDebug = 2,
        Stop = 4,
        Compile = 8,
        Break = 16,
        StepInto = 32,
        StepOver = 64,
        StepOut = 128,
        Evaluate = 256,
        RunToCursor = 512,
    }
}
