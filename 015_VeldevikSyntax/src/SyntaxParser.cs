using System.Collections.Generic;
using System.Drawing;
using Veldevik.Common;
using System.Linq;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Syntax
{
    /// <summary>
    /// The base of the language parsers: errors, code completion and smart indent, which a
    /// language overrides; by itself it provides none.
    /// </summary>
    public class SyntaxParser : Parser, ISyntaxParser
    {
        private ICodeCompletionRepository repository;

        /// <summary>
        /// Initializes a new instance of the <see cref="SyntaxParser"/> class.
        /// </summary>
        public SyntaxParser()
        {
            ResetOptions();
            ResetCodeCompletionChars();
        }

        public SyntaxOptions Options { get; set; }

        /// <summary>
        /// Gets or sets the characters whose typing starts code completion.
        /// </summary>
        public char[] CodeCompletionChars { get; set; }

        /// <summary>
        /// Gets the code completion repository, which is created on first use.
        /// </summary>
        public ICodeCompletionRepository CompletionRepository => repository ?? (repository = CreateRepository());

        /// <summary>
        /// Gets whether the code completion repository has been created.
        /// </summary>
        public bool HasCompletionRepository => repository != null;

        /// <summary>
        /// Creates the code completion repository; null for none.
        /// </summary>
        public virtual ICodeCompletionRepository CreateRepository()
        {
            return null;
        }

        /// <see cref="ISyntaxParser.GetSyntaxErrors"/>
        public virtual int GetSyntaxErrors(IList<ISyntaxError> errors)
        {
            return errors.Count;
        }

        /// <summary>
        /// Gets what typing the character asks for.
        /// </summary>
        public virtual CodeCompletionType GetCompletionType(char ch)
        {
            return CodeCompletionType.Default;
        }

        /// <see cref="ISyntaxParser.CodeCompletion"/>
        public virtual void CodeCompletion(string text, StringItemInfo[] textData, Point position, CodeCompletionArgs e)
        {
            if (e.CompletionType == CodeCompletionType.QuickInfo)
                e.Provider = FindDeclaration(position);
        }

        public virtual IQuickInfo FindDeclaration(Point position)
        {
            ISyntaxNode node = GetNodeAt(position);
            return node == SyntaxTree.Root || string.IsNullOrEmpty(node.Name) ? null : new QuickInfo(node.Name);
        }

        /// <summary>
        /// The statement is the innermost node at the position, below the root.
        /// </summary>
        public virtual IRange GetActiveStatementAt(Point position)
        {
            ISyntaxNode node = GetNodeAt(position);
            return node == SyntaxTree.Root ? null : node?.Range;
        }

        /// <summary>
        /// The classic parsers offer no code actions.
        /// </summary>
        public virtual bool SupportsCodeActions()
        {
            return false;
        }

        /// <see cref="ISyntaxParser.GetSmartIndent"/>
        public virtual int GetSmartIndent(int index, bool autoIndent)
        {
            return 0;
        }

        public virtual void ResetOptions()
        {
            Options = SyntaxOptions.None;
        }

        public virtual bool ShouldSerializeOptions()
        {
            return Options != SyntaxOptions.None;
        }

        public virtual void ResetCodeCompletionChars()
        {
            CodeCompletionChars = new char[0];
        }

        public virtual bool ShouldSerializeCodeCompletionChars()
        {
            return CodeCompletionChars.Length > 0;
        }

        /// <summary>
        /// Gets what a request asks for: nothing while <see cref="SyntaxOptions.Intellisense"/>
        /// is off; else the type the request names, or what its typed character asks for when it
        /// is one of the <see cref="CodeCompletionChars"/>.
        /// </summary>
        protected CodeCompletionType GetCompletionType(CodeCompletionArgs e, StringItemInfo[] textData, Point position)
        {
            if ((Options & SyntaxOptions.Intellisense) == 0)
                return CodeCompletionType.Default;
            if (e.CompletionType != CodeCompletionType.Default)
                return e.CompletionType;
            return CodeCompletionChars.Contains(e.KeyChar) ? GetCompletionType(e.KeyChar) : CodeCompletionType.Default;
        }

        /// <summary>
        /// Gets the node a completion at the position is about.
        /// </summary>
        protected virtual ISyntaxNode GetNodeForCodeCompletion(ref Point position)
        {
            return GetNodeAt(position);
        }

        /// <summary>
        /// Hands this parser's settings to a parser that parses in its place; the base has none.
        /// </summary>
        protected virtual void AssignParser(ISyntaxParser parser)
        {
        }

        /// <summary>
        /// Takes over what a parser that parsed in this one's place found; the base takes nothing.
        /// </summary>
        protected virtual void FinishParsing(ISyntaxParser parser)
        {
        }

        /// <summary>
        /// Adds a style to the scheme.
        /// </summary>
        protected void AddStyle(string name, Color foreColor)
        {
            Scheme.Styles.Add(new LexStyle { Name = name, ForeColor = foreColor });
        }

        /// <summary>
        /// Gets the index of the text's first character that is not white space, or its length.
        /// </summary>
        protected static int IndexOfNonWhitespaceChar(string text)
        {
            int i = 0;
            while (i < text.Length && char.IsWhiteSpace(text[i]))
                i++;
            return i;
        }
    }
}
