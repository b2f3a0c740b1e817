using System.Drawing;
using System.Linq;

namespace Veldevik.Syntax
{
    /// <summary>
    /// The base of the parsers: the text, the file it comes from and the syntax tree built from
    /// it.
    /// </summary>
    public class Parser : Lexer.Lexer
    {
        public virtual string FileName { get; set; }

        public IStringList Strings { get; set; }

        public ISyntaxTree SyntaxTree { get; } = new SyntaxTree();

        /// <summary>
        /// Gets or sets whether names in the language differ by case.
        /// </summary>
        public bool CaseSensitive { get; set; }

        /// <see cref="ISyntaxParser.Prepare"/>
        public virtual void Prepare(string fileName, IStringList strings, PrepareReason reason = PrepareReason.Default)
        {
            FileName = fileName;
            Strings = strings;
            ReparseText();
        }

        /// <see cref="ISyntaxParser.ReparseText"/>
        public virtual void ReparseText()
        {
        }

        /// <summary>
        /// Gets the deepest node whose range holds the position; of siblings, the first. Without
        /// one, the root.
        /// </summary>
        public virtual ISyntaxNode GetNodeAt(Point position)
        {
            ISyntaxNode node = SyntaxTree.Root;
            for (ISyntaxNode child; (child = node.ChildList.FirstOrDefault(x => x.Range != null && x.Range.Contains(position))) != null;)
                node = child;
            return node;
        }
    }
}
