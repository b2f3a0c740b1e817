using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// A text that is lexed by a lexer.
/// </summary>
public interface ITextParsing
{
    ILexer? Lexer { get; set; }
}
