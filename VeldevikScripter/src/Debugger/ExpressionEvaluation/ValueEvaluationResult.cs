namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    public class ValueEvaluationResult : EvaluationResult
    {
        public string ValueString { get; set; }

        /// <summary>
        /// When true, EvaluateChildrenAsync with this result's Expression yields its members or
        /// elements.
        /// </summary>
        public bool HasChildren { get; set; }

        public EvaluatedMemberMetadata Metadata { get; set; } = new EvaluatedMemberMetadata();
    }
}
