using System;

namespace Veldevik.Syntax
{
    /// <summary>
    /// The state of a line of text.
    /// </summary>
    [Flags]
    public enum ItemState
    {
        None = 0,

        /// <summary>The line is hidden (inside a collapsed outline).</summary>
        Hidden = 1,
    }
}
