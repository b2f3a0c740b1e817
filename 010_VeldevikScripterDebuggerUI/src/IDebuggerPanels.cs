/*
 * Contract for a host of debugger panels: typed access to each panel, activity checks and focusing
 * keyed by panel kind, and an event raised when the active panel changes.
 */
using System;
using Veldevik.Scripter.Debugger.UI.MitaVo;

namespace Veldevik.Scripter.Debugger.UI
{
    public interface IDebuggerPanels
    {
        /// <summary>
        /// Static interface field shared by all users; it is not readonly and starts with every
        /// panel kind.
        /// </summary>
        static DebuggerPanelKinds DefaultVisiblePanels = DebuggerPanelKinds.All;

        event EventHandler ActivePanelChanged;

        IDebuggerOutputPanel Output { get; }

        IDebuggerErrorsPanel Errors { get; }

        IDebuggerFindResultsPanel FindResults { get; }

        IDebuggerThreadsPanel Threads { get; }

        IDebuggerWatchesPanel Watches { get; }

        IDebuggerLocalsPanel Locals { get; }

        IDebuggerCallStackPanel CallStack { get; }

        IDebuggerBreakpointsPanel Breakpoints { get; }

        bool IsPanelActive(DebuggerPanelKinds panel);

        void FocusPanel(DebuggerPanelKinds panel);
    }
}
