using System;

namespace Veldevik.Editor
{
    /// <summary>
    /// What changed in a text source.
    /// </summary>
    [Flags]
    public enum NotifyState
    {
        None = 0,
        Text = 1,
        Position = 2,
        Overwrite = 4,
        Modified = 8,
    }
}
