using System.Drawing;

namespace Veldevik.Syntax.Lexer
{
    /// <summary>
    /// A named style in which the lexer paints text.
    /// </summary>
    public interface ILexStyle
    {
        /// <summary>
        /// Gets or sets the name of the style.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the colour of the text.
        /// </summary>
        Color ForeColor { get; set; }

        Color BackColor { get; set; }

        LexFontStyle FontStyle { get; set; }

        /// <summary>
        /// Copies the name, colours and font style of the other style.
        /// </summary>
        void Assign(ILexStyle source);
    }
}
