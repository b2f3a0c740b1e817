using Veldevik.Syntax.Lexer;

namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>Represents a function that can create an <see cref="ILexer"/> instance for a given type.</summary>
    public delegate ILexer CreateParserFunc(Type type);
}
