using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Raised after State has been set back to NotStarted.
    /// </summary>
    public class DebuggingStoppedEventArgs : EventArgs
    {
    }
}
