namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>A group of children (e.g. the static members, Tag "StaticMembers"); always expandable.</summary>
    public class GroupEvaluationResult : EvaluationResult
    {
        public string Tag { get; set; }

        public string Description { get; set; }
    }
}
