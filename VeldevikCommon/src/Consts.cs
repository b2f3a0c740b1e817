using System;
using System.Runtime.InteropServices;

namespace Veldevik.Common
{
    /// <summary>
    /// Facts about the platform the program runs on.
    /// </summary>
    public static class Consts
    {
        public static bool IsWindows { get; } = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// The copyright line shown in the product's dialogs.
        /// </summary>
        public static string GetCopyrightString() => $"Copyright © {DateTime.Now.Year} Veldevik";

        public static bool IsNetFramework { get; } =
            RuntimeInformation.FrameworkDescription.StartsWith(".NET Framework", StringComparison.Ordinal);
    }
}
