/*
 * Holds one immutable diagnostic: file, code, message, span, category, line and column. It is
 * built either directly or from a dynamic JavaScript object, and a copy can be made with a
 * different category.
 */
using System.Diagnostics;
using Veldevik.Common.TypeScript.Native;

namespace Veldevik.Common.TypeScript.Types
{
    [DebuggerDisplay("{Code} {Message}")]
    public class Diagnostic
    {
        public Diagnostic(
            string filePath,
            int code,
            string message,
            int? start,
            int? length,
            DiagnosticCategory category,
            int? lineIndex,
            int? columnIndex)
        {
            FilePath = filePath;
            Code = code;
            Message = message;
            Start = start;
            Length = length;
            Category = category;
            LineIndex = lineIndex;
            ColumnIndex = columnIndex;
        }

        public string FilePath { get; }

        public int Code { get; }

        public string Message { get; }

        public int? Start { get; }

        public int? Length { get; }

        public DiagnosticCategory Category { get; }

        public int? LineIndex { get; }

        public int? ColumnIndex { get; }

        public static Diagnostic FromJs(dynamic o)
        {
            // messageText arrives either as a plain string or as an object whose own messageText
            // holds the text; only that one nested level is read.
            string msgText = o.messageText is string ? o.messageText : o.messageText.messageText;

            // Optional fields go through ParserProxyHelpers to become null when absent, while code
            // and category are cast straight to int, so both must be present.
            return new Diagnostic(
                filePath: ParserProxyHelpers.ToNullable<string>(o.filePath),
                code: (int)o.code,
                message: msgText,
                start: ParserProxyHelpers.ToNullableValue<int>(o.start),
                length: ParserProxyHelpers.ToNullableValue<int>(o.length),
                category: (DiagnosticCategory)(int)o.category,
                lineIndex: ParserProxyHelpers.ToNullableValue<int>(o.lineIndex),
                columnIndex: ParserProxyHelpers.ToNullableValue<int>(o.columnIndex));
        }

        /// <summary>
        /// All properties are get-only, so changing the category means building a new instance that
        /// copies every other field unchanged.
        /// </summary>
        public Diagnostic WithCategory(DiagnosticCategory value)
        {
            return new Diagnostic(
                FilePath,
                Code,
                Message,
                Start,
                Length,
                value,
                LineIndex,
                ColumnIndex);
        }
    }
}
