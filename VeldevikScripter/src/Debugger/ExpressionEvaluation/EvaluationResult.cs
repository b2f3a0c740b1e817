namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>
    /// The result of evaluating an expression: a value, an error or a group.
    /// </summary>
    public abstract class EvaluationResult
    {
        public string Expression { get; set; }

        /// <summary>The name shown for a child (a member or element).</summary>
        public string Name { get; set; }
    }
}
