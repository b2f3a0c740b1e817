namespace Veldevik.Syntax.Lexer
{
    /// <summary>
    /// A lexer's set of styles.
    /// </summary>
    public interface ILexScheme
    {
        /// <summary>
        /// Gets the styles; a character's colour data is its style's index plus one.
        /// </summary>
        ILexStyles Styles { get; }
    }
}
