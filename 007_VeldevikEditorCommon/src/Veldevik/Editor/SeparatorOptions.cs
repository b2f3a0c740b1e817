using System;

namespace Veldevik.Editor
{
    /// <summary>
    /// The values combine as flags and are tested with HasFlag when the control paints.
    /// </summary>
    [Flags]
    public enum SeparatorOptions
    {
        None = 0,
        HighlightCurrentLine = 1,
    }
}
