namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>
    /// Describes the member a value came from; each ValueEvaluationResult starts with an empty
    /// instance.
    /// </summary>
    public class EvaluatedMemberMetadata
    {
        public EvaluatedMemberKind MemberKind { get; set; }

        public EvaluatedMemberVisibility Visibility { get; set; }

        public string TypeFullName { get; set; }
    }
}
