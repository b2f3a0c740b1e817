namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>An expression with its evaluated value, as a data tip shows it.</summary>
    public class ExpressionEvaluationResult
    {
        public string Expression { get; set; }

        public ExpressionEvaluationResultItem Result { get; set; }
    }
}
