using System;
using System.Collections;

namespace Veldevik.Common
{
    /// <summary>
    /// Small general helpers.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Shows a message box of the platform; buttons and icon are the platform's own values.
        /// </summary>
        public delegate void ShowMessageBoxDelegate(
            string message,
            string caption,
            object? buttons,
            object? icon,
            Action<object>? onClose);

        /// <summary>
        /// Disposes the object, if any, and clears the variable that held it.
        /// </summary>
        public static void Dispose<T>(ref T? value)
            where T : class, IDisposable
        {
            value?.Dispose();
            value = null;
        }

        /// <summary>
        /// Whether the collection exists and holds at least one item.
        /// </summary>
        public static bool HasItems(ICollection? collection) => collection != null && collection.Count > 0;

        /// <summary>
        /// Does nothing: marks a value (a caught exception, say) as deliberately unused.
        /// </summary>
        public static void Nop(object? value)
        {
        }
    }
}
