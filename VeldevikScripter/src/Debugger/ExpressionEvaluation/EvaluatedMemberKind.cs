namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    public enum EvaluatedMemberKind
    {
        /// <summary>
        /// Unknown is the zero value, so new metadata reports it until the kind is set.
        /// </summary>
        Unknown,
        Field,
        Property,
    }
}
