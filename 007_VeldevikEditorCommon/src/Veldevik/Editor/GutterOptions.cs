using System;

namespace Veldevik.Editor
{
    /// <summary>
    /// Values are powers of two so options combine.
    /// </summary>
    [Flags]
    public enum GutterOptions
    {
        None = 0,
        PaintLineNumbers = 1,
    }
}
