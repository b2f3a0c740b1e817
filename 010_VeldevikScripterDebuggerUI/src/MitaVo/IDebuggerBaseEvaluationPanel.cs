using System.Collections.Generic;
using System.Threading.Tasks;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Provides a base implementation for debugger panels that display evaluation results.
    /// </summary>
    public interface IDebuggerBaseEvaluationPanel : IDebuggerPanel
    {
        /// <summary>
        /// Stops evaluation of the expressions from the panel.
        /// </summary>
        Task CancelEvaluationAsync();

        /// <summary>
        /// Evaluates a given variables.
        /// </summary>
        /// <param name="variableNames">The variable names to be evaluated.</param>
        Task EvaluateVariables(IEnumerable<string> variableNames);
    }
}
