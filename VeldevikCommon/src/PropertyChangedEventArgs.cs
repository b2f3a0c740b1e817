using System;

namespace Veldevik.Common
{
    /// <summary>
    /// The old and the new value of a changed property.
    /// </summary>
    public class PropertyChangedEventArgs<T> : EventArgs
    {
        public PropertyChangedEventArgs(T? oldValue, T? newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T? OldValue { get; }

        public T? NewValue { get; }
    }
}
