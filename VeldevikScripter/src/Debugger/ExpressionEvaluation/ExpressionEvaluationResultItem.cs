namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    public class ExpressionEvaluationResultItem
    {
        public string Expression { get; set; }

        /// <summary>
        /// The value is kept as text, not as the debuggee object.
        /// </summary>
        public string Value { get; set; }
    }
}
