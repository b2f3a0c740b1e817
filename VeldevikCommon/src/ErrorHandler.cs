using System;

namespace Veldevik.Common
{
    /// <summary>
    /// Routes errors to whoever reports them to the user (the UI line subscribes to <see cref="OnError"/>).
    /// </summary>
    public static class ErrorHandler
    {
        public static event Action<ErrorEventArgs>? OnError;

        /// <summary>
        /// Reports an error to the subscribers of <see cref="OnError"/>.
        /// </summary>
        public static void Error(string message, string? caption = null)
        {
            OnError?.Invoke(new ErrorEventArgs(message, caption));
        }
    }
}
