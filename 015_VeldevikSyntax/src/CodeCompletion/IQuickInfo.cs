namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// The answer to a quick info request: the symbol at a position.
    /// </summary>
    public interface IQuickInfo
    {
        string Symbol { get; }

        /// <summary>
        /// Gets whether the symbol can be evaluated, e.g. by a debugger.
        /// </summary>
        bool CanEvaluateSymbol { get; }
    }
}
