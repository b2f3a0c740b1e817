namespace Veldevik.Syntax.Lexer
{
    /// <see cref="ILexScheme"/>
    public class LexScheme : ILexScheme
    {
        /// <see cref="ILexScheme.Styles"/>
        public ILexStyles Styles { get; } = new LexStyles();
    }
}
