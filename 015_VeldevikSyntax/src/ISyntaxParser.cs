using System.Collections.Generic;
using System.Drawing;
using Veldevik.Common;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Syntax
{
    /// <summary>
    /// A lexer that also parses its text into a syntax tree, reports errors and answers code
    /// completion.
    /// </summary>
    public interface ISyntaxParser : ILexer
    {
        string FileName { get; set; }

        IStringList Strings { get; set; }

        ISyntaxTree SyntaxTree { get; }

        ICodeCompletionRepository CompletionRepository { get; }

        /// <summary>
        /// Gives the parser the text of a file and parses it.
        /// </summary>
        void Prepare(string fileName, IStringList strings, PrepareReason reason = PrepareReason.Default);

        /// <summary>
        /// Parses the whole text again.
        /// </summary>
        void ReparseText();

        /// <summary>
        /// Adds the errors in the text to the list.
        /// </summary>
        /// <returns>The number of items in the list.</returns>
        int GetSyntaxErrors(IList<ISyntaxError> errors);

        /// <summary>
        /// Answers a code completion request at a position of the text.
        /// </summary>
        /// <param name="text">The text of the position's line.</param>
        /// <param name="textData">The colour data of the line.</param>
        /// <param name="position">The caret.</param>
        /// <param name="e">The request; it receives the answer.</param>
        void CodeCompletion(string text, StringItemInfo[] textData, Point position, CodeCompletionArgs e);

        /// <summary>
        /// Finds the symbol declared at the position; null where there is none.
        /// </summary>
        IQuickInfo FindDeclaration(Point position);

        /// <summary>
        /// Gets the range of the statement at the position, where a debugger stops; null where there is none.
        /// </summary>
        IRange GetActiveStatementAt(Point position);

        /// <summary>
        /// Gets whether the parser offers code actions for its lines.
        /// </summary>
        bool SupportsCodeActions();

        /// <summary>
        /// Gets the number of indent levels the line with the given index gets.
        /// </summary>
        int GetSmartIndent(int index, bool autoIndent);
    }
}
