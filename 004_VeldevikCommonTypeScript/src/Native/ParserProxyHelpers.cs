using System;
using Microsoft.ClearScript;

namespace Veldevik.Common.TypeScript.Native
{
    /// <summary>
    /// Converts values read from the parser's script objects, where undefined means no value.
    /// </summary>
    public static class ParserProxyHelpers
    {
        public static T? ToNullable<T>(object? value)
            where T : class
            => value is Undefined ? null : (T?)value;

        public static T? ToNullableValue<T>(object? value)
            where T : struct
            => value is null || value is Undefined ? null : (T)Convert.ChangeType(value, typeof(T));
    }
}
