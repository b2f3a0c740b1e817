namespace Veldevik.Scripter.Debugger.ExpressionEvaluation.CodeCompletion
{
    /// <summary>A completion item that the expression box offers.</summary>
    public class Symbol
    {
    }
}
