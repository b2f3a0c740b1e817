using System.Collections.Generic;

namespace Veldevik.Syntax
{
    /// <summary>
    /// The children of a syntax node.
    /// </summary>
    public interface ISyntaxNodes : IList<ISyntaxNode>
    {
    }
}
