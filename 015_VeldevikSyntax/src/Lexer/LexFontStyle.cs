using System;

namespace Veldevik.Syntax.Lexer
{
    /// <summary>
    /// The font style of a lexer style; the values match the editors' FontStyle.
    /// </summary>
    [Flags]
    public enum LexFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4,
    }
}
