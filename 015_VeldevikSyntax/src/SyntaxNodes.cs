using System.Collections.Generic;

namespace Veldevik.Syntax
{
    /// <see cref="ISyntaxNodes"/>
    public class SyntaxNodes : List<ISyntaxNode>, ISyntaxNodes
    {
    }
}
