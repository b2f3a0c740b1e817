namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>
    /// A failed evaluation or assignment; ErrorMessage holds the text to show.
    /// </summary>
    public class ErrorEvaluationResult : EvaluationResult
    {
        public string ErrorMessage { get; set; }
    }
}
