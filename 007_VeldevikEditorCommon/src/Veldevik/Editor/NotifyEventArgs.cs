using System;

namespace Veldevik.Editor
{
    /// <summary>
    /// Tells what changed in a text source.
    /// </summary>
    public class NotifyEventArgs : EventArgs
    {
        public NotifyEventArgs(NotifyState state)
        {
            State = state;
        }

        public NotifyState State { get; }
    }
}
