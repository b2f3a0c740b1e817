using System.Runtime.InteropServices;

namespace VeldevikScripterTypeScript.Tests;

/// <summary>
/// A test that runs V8, whose native library the build has for linux-x64 only.
/// </summary>
public sealed class V8FactAttribute : FactAttribute
{
    public V8FactAttribute()
    {
        if (RuntimeInformation.ProcessArchitecture != Architecture.X64 || !OperatingSystem.IsLinux())
            Skip = "V8 runs here only on an x64 processor under Linux (Microsoft.ClearScript.V8.Native.linux-x64).";
    }
}
