using System;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Flags options.
    /// </summary>
    [Flags]
    public enum EvaluationResultsTreeControllerOptions
    {
        /// <summary>
        /// No options.
        /// </summary>
        None = 0,

        /// <summary>
        /// Every time <see cref="SetCallStack"/> or <see cref="DisplayLocalVariables"/>
        /// is called - expanded nodes that contains only simple nodes are restored
        /// to expanded state.
        /// </summary>
        PreserveExpandedNodes = 1,
    }
}
