namespace Veldevik.Syntax.Lexer
{
    /// <summary>
    /// The base of the lexers and parsers: holds the scheme of styles; colours nothing by itself.
    /// </summary>
    public class Lexer : ILexer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Lexer"/> class.
        /// </summary>
        public Lexer()
        {
            InitLexer();
        }

        /// <see cref="ILexer.Scheme"/>
        public ILexScheme Scheme { get; } = new LexScheme();

        /// <see cref="ILexer.ParseText"/>
        public virtual int ParseText(int state, int line, string str, ref StringItemInfo[] colorData)
        {
            return state;
        }

        /// <summary>
        /// Sets the lexer up; called once, when the lexer is created.
        /// </summary>
        protected virtual void InitLexer()
        {
        }
    }
}
