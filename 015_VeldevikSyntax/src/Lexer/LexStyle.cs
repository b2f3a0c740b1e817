using System.Drawing;

namespace Veldevik.Syntax.Lexer
{
    /// <see cref="ILexStyle"/>
    public class LexStyle : ILexStyle
    {
        public LexStyle()
        {
        }

        /// <summary>
        /// A style that belongs to the given list of styles.
        /// </summary>
        public LexStyle(ILexStyles owner)
        {
            Owner = owner;
        }

        public ILexStyles Owner { get; }

        /// <see cref="ILexStyle.Name"/>
        public string Name { get; set; }

        /// <see cref="ILexStyle.ForeColor"/>
        public Color ForeColor { get; set; }

        /// <see cref="ILexStyle.BackColor"/>
        public Color BackColor { get; set; }

        /// <see cref="ILexStyle.FontStyle"/>
        public LexFontStyle FontStyle { get; set; }

        /// <see cref="ILexStyle.Assign"/>
        public void Assign(ILexStyle source)
        {
            Name = source.Name;
            ForeColor = source.ForeColor;
            BackColor = source.BackColor;
            FontStyle = source.FontStyle;
        }
    }
}
