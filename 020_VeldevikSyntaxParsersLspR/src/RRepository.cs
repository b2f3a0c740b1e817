/*
 * Caps documentation text for an R language server before it is turned into HTML. Hover strings,
 * plain strings and markup content each pass through LimitDocumentationTextLength first, and then
 * through the base class's HTML conversion.
 */
using System;
using Veldevik.Syntax;
using OmniSharp.Extensions.LanguageServer.Protocol.Models;

namespace Veldevik.Syntax.Parsers.Lsp.R
{
    public class RRepository : LspRepository
    {
        public RRepository(
            ILspDocumentProvider? documentProvider,
            ISyntaxTree? syntaxTree)
            : base(true, documentProvider, syntaxTree)
        {
        }

        protected override string GetMarkedStringsText(Container<MarkedString> strings)
        {
            return LimitDocumentationTextLength(base.GetMarkedStringsText(strings));
        }

        protected override string GetMarkupHtml(string @string)
        {
            // The string is shortened, converted from plain text to HTML, and only then handed to
            // the base overload.
            return base.GetMarkupHtml(PlainTextToHtml(
                LimitDocumentationTextLength(@string)));
        }

        protected override string GetMarkupHtml(MarkupContent markupContent)
        {
            switch (markupContent.Kind)
            {
                case MarkupKind.PlainText:
                    // A missing value gives null instead of an exception.
                    if (markupContent.Value == null)
                        return null!;
                    return PlainTextToHtml(
                        LimitDocumentationTextLength(markupContent.Value));

                case MarkupKind.Markdown:
                    if (markupContent.Value == null)
                        return null!;
                    return MarkdownToHtml(LimitDocumentationTextLength(
                        markupContent.Value));

                // Any kind other than plain text or Markdown ends in a generic exception.
                default:
                    throw new Exception();
            }
        }

        private static string LimitDocumentationTextLength(string text)
        {
            var maxTextLength = ParserConsts.DefaultLspMaxContentLength;

            // A limit of zero or less turns truncation off. For example, with a limit of 100, a
            // 250-character text keeps 100 characters plus "...", which makes 103.
            if (maxTextLength > 0 && text.Length > maxTextLength)
            {
                text =
                    text.Substring(0, ParserConsts.DefaultLspMaxContentLength)
                    + "...";
            }

            return text;
        }
    }
}
