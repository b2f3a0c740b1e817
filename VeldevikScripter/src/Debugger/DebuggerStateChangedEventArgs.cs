using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Carries no data; the new state is read from the debugger's State.
    /// </summary>
    public class DebuggerStateChangedEventArgs : EventArgs
    {
    }
}
