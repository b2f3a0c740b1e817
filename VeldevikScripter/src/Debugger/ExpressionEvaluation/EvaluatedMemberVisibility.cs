namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    public enum EvaluatedMemberVisibility
    {
        /// <summary>
        /// Unknown is the zero value, so new metadata reports it until the visibility is set.
        /// </summary>
        Unknown,
        Public,
        Internal,
        Private,
        Protected,
    }
}
