using System;

namespace Veldevik.Syntax
{
    /// <summary>
    /// The features a parser provides.
    /// </summary>
    [Flags]
    public enum SyntaxOptions
    {
        None = 0,

        /// <summary>
        /// Code completion while typing.
        /// </summary>
        Intellisense = 1,
    }
}
