using System.Drawing;

namespace Veldevik.Syntax.Lexer
{
    /// <see cref="ILexStyle"/>
    public class LexStyle : ILexStyle
    {
        /// <see cref="ILexStyle.Name"/>
        public string Name { get; set; }

        /// <see cref="ILexStyle.ForeColor"/>
        public Color ForeColor { get; set; }
    }
}
