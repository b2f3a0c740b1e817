using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Raised after State has become Running; carries no data.
    /// </summary>
    public class ExecutionResumedEventArgs : EventArgs
    {
    }
}
