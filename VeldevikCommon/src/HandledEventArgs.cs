using System;

namespace Veldevik.Common
{
    /// <summary>
    /// An event about a value that a handler can mark as handled, so that the default action is skipped.
    /// </summary>
    public class HandledEventArgs<T> : EventArgs
    {
        public HandledEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public bool Handled { get; set; }
    }
}
