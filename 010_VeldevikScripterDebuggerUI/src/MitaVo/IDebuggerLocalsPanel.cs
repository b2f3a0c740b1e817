using System;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Represents tools panel designed to show locals.
    /// </summary>
    public interface IDebuggerLocalsPanel : IDebuggerBaseEvaluationPanel
    {
        /// <summary>
        /// Occurs when user invokes "Add to watch" menu.
        /// </summary>
        event EventHandler<AddToWatchClickEventArgs>? AddToWatchClick;
    }
}
