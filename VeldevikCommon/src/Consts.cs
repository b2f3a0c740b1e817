using System;

namespace Veldevik.Common
{
    /// <summary>
    /// Facts about the platform the program runs on.
    /// </summary>
    public static class Consts
    {
        public static bool IsWindows { get; } = Environment.OSVersion.Platform == PlatformID.Win32NT;
    }
}
