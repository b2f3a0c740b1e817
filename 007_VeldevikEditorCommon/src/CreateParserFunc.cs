using System;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor.Common
{
    /// <summary>
    /// Creates the lexer or parser of the type registered for a file extension.
    /// </summary>
    public delegate ILexer CreateParserFunc(Type parserType);
}
