using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Contains commands that correspond to debugger commands.
    /// </summary>
    public enum DebuggerControllerCommandKind
    {
        /// <summary>
        /// Start runs with debugging; StartWithoutDebug and Compile do not stop at breakpoints.
        /// </summary>
        Start,
        Compile,
        StartWithoutDebug,
        Stop,
        Break,
        StepInto,
        StepOver,
        StepOut,
        EvalExpression,
    }
}
