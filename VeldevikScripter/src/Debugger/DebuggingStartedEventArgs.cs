using System;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Raised before StartCore runs, while State is Starting.
    /// </summary>
    public class DebuggingStartedEventArgs : EventArgs
    {
    }
}
