using System;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Implements breakpoints view.
    /// </summary>
    public interface IDebuggerBreakpointsPanel : IDebuggerPanel
    {
        /// <summary>
        /// Occurs when user double clicks on breakpoint.
        /// </summary>
        event EventHandler<BreakpointClickEventArgs>? BreakpointClick;

        /// <summary>
        /// Occurs when breakpoint state changed.
        /// </summary>
        event EventHandler<BreakpointChangedEventArgs>? BreakpointStateChanged;

        /// <summary>
        /// Occurs when breakpoint deleted.
        /// </summary>
        event EventHandler<BreakpointChangedEventArgs>? BreakpointDeleted;
    }
}
