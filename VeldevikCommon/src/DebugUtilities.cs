using System;

namespace Veldevik.Common
{
    /// <summary>
    /// Helpers to report errors while debugging.
    /// </summary>
    public static class DebugUtilities
    {
        /// <summary>
        /// Returns the exception's type, message, inner exceptions and stack trace, or null when
        /// there is no exception.
        /// </summary>
        public static string? FormatExceptionWithStackTrace(Exception? exception)
        {
            return exception?.ToString();
        }
    }
}
