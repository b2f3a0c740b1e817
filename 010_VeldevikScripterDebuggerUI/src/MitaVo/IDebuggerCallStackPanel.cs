using System;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Implements call stack view.
    /// </summary>
    public interface IDebuggerCallStackPanel : IDebuggerPanel
    {
        /// <summary>
        /// Occurs when user double clicks on stack entry.
        /// </summary>
        event EventHandler<CallStackClickEventArgs>? CallStackClick;

        /// <summary>
        /// Occurs when frames changed.
        /// </summary>
        event EventHandler? FramesChanged;

        /// <summary>
        /// Sets stack frames.
        /// </summary>
        /// <param name="frames">The stack frames.</param>
        void SetFrames(StackFrame[] frames);
    }
}
