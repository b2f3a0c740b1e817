using System.Threading.Tasks;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Implements watches view.
    /// </summary>
    public interface IDebuggerWatchesPanel : IDebuggerBaseEvaluationPanel
    {
        /// <summary>
        /// Runs add watch command.
        /// </summary>
        void RunAddWatchCommand();

        /// <summary>
        /// Evaluates all watch expressions.
        /// </summary>
        Task EvaluateWatchExpressions();

        /// <summary>
        /// Adds a new watch.
        /// </summary>
        /// <param name="expression">The value for watch.</param>
        /// <param name="checkIfExists">Whether to check if specified watch exists.</param>
        /// <param name="selectAdded">Whether to select newly added watch.</param>
        Task AddWatch(string expression, bool checkIfExists, bool selectAdded);

        /// <summary>
        /// Adds a new watch.
        /// </summary>
        /// <param name="expression">The value for watch.</param>
        Task AddWatch(string expression);
    }
}
