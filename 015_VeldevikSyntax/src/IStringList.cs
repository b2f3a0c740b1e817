using System.Collections.Generic;

namespace Veldevik.Syntax
{
    /// <summary>
    /// The lines of a text.
    /// </summary>
    public interface IStringList : IReadOnlyList<string>
    {
        /// <summary>
        /// Gets the whole text, the lines joined by line breaks.
        /// </summary>
        string Text { get; }
    }
}
