using System;
using Veldevik.Common;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Implements find results reporting.
    /// </summary>
    public interface IDebuggerFindResultsPanel
    {
        /// <summary>
        /// Occurs when user double clicks on find entry.
        /// </summary>
        event EventHandler<FindResultClickEventArgs>? FindResultClick;

        /// <summary>
        /// Should be called by scripting engine to report about new find results.
        /// </summary>
        /// <param name="references">Find results found by the script engine.</param>
        /// <param name="preserveExisting">Whether to remove existing results.</param>
        void AddFindResults(IRangeList references, bool preserveExisting = false);
    }
}
