using System.Drawing;
using Veldevik.Common;

namespace Veldevik.Syntax
{
    /// <summary>
    /// An error a parser found in its text.
    /// </summary>
    public interface ISyntaxError
    {
        Point Position { get; }

        /// <summary>
        /// Gets the stretch of text to underline.
        /// </summary>
        IRange Range { get; }

        SyntaxErrorType ErrorType { get; }

        string Description { get; }
    }
}
