using System.Drawing;
using Veldevik.Common;

namespace Veldevik.Syntax
{
    /// <summary>
    /// A named value that a syntax node carries, with where it stands in the text.
    /// </summary>
    public interface ISyntaxAttribute
    {
        string Name { get; }

        object Value { get; set; }

        Point Position { get; }

        IRange Range { get; }
    }
}
