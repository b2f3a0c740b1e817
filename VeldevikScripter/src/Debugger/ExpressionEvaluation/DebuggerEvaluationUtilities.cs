namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>
    /// Converts between an evaluator's value text and the one-line text a user reads and edits:
    /// line breaks and tabs are written as \r, \n and \t.
    /// </summary>
    public static class DebuggerEvaluationUtilities
    {
        public static string EvalResultToUserString(string text)
            => text?.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");

        public static string UserStringToEvalResult(string text)
            => text?.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
    }
}
