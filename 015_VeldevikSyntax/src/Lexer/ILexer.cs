namespace Veldevik.Syntax.Lexer
{
    /// <summary>
    /// Colours text line by line with the styles of its scheme.
    /// </summary>
    public interface ILexer
    {
        /// <summary>
        /// Gets the scheme that holds the lexer's styles.
        /// </summary>
        ILexScheme Scheme { get; }

        /// <summary>
        /// Colours one line: sets each character's <see cref="StringItemInfo.Data"/> to its style
        /// index plus one (0 for none).
        /// </summary>
        /// <param name="state">The lexer state at the start of the line.</param>
        /// <param name="line">The index of the line.</param>
        /// <param name="str">The text of the line.</param>
        /// <param name="colorData">The colour data of the line's characters.</param>
        /// <returns>The lexer state at the end of the line, where the next line starts.</returns>
        int ParseText(int state, int line, string str, ref StringItemInfo[] colorData);
    }
}
