using System.Collections.Generic;

namespace Veldevik.Syntax.Lexer
{
    /// <summary>
    /// The list of a scheme's styles.
    /// </summary>
    public interface ILexStyles : IList<ILexStyle>
    {
        /// <summary>
        /// Finds the style with the given name, or returns null.
        /// </summary>
        ILexStyle FindLexStyle(string name);
    }
}
