using Veldevik.Common;

namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>
    /// Converts between an evaluator's value text and the one-line text a user reads and edits:
    /// control characters are written as escapes, and \r, \n and \t are read back.
    /// </summary>
    public static class DebuggerEvaluationUtilities
    {
        public static string EvalResultToUserString(string text) => StringUtilities.EscapeControlChars(text);

        public static string UserStringToEvalResult(string text)
            => text?.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
    }
}
