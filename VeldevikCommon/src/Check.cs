using System;

namespace Veldevik.Common
{
    /// <summary>
    /// Argument checks.
    /// </summary>
    public static class Check
    {
        /// <summary>
        /// The exception to throw for an enum value that a switch does not handle.
        /// </summary>
        public static Exception GetEnumValueNotSupportedException(Enum value) =>
            new NotSupportedException($"{value.GetType().Name}.{value} is not supported.");
    }
}
