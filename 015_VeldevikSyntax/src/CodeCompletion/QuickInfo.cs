namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// A quick info answer naming the symbol at a position.
    /// </summary>
    public class QuickInfo : IQuickInfo
    {
        public QuickInfo(string symbol)
        {
            Symbol = symbol;
        }

        public string Symbol { get; }

        /// <summary>
        /// A named symbol can be evaluated.
        /// </summary>
        public bool CanEvaluateSymbol => !string.IsNullOrEmpty(Symbol);
    }
}
