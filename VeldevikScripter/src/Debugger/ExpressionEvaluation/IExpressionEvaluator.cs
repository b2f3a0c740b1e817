using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Veldevik.Scripter.Debugger.ExpressionEvaluation
{
    /// <summary>
    /// Evaluates expressions in the paused debuggee. Cancellation surfaces as
    /// <see cref="System.OperationCanceledException"/>.
    /// </summary>
    public interface IExpressionEvaluator
    {
        Task<EvaluationResult> EvaluateExpressionAsync(string expression, CancellationToken cancellationToken = default);

        /// <summary>
        /// The members or elements of an expandable value; each child's Expression can be
        /// evaluated again on its own.
        /// </summary>
        Task<IEnumerable<EvaluationResult>> EvaluateChildrenAsync(string parentExpression, CancellationToken cancellationToken = default);

        /// <summary>Assigns; gives the new value or an <see cref="ErrorEvaluationResult"/>.</summary>
        Task<EvaluationResult> SetExpressionValueAsync(string leftSideExpression, string rightSideExpression);
    }
}
