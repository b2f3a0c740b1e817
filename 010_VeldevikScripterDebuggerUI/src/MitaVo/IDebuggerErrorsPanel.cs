using System;
using Veldevik.Scripter;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Implements errors view.
    /// </summary>
    public interface IDebuggerErrorsPanel : IDebuggerPanel
    {
        /// <summary>
        /// Occurs when user double clicks on error entry.
        /// </summary>
        event EventHandler<ErrorClickEventArgs>? ErrorClick;

        /// <summary>
        /// Clears the control.
        /// </summary>
        /// <param name="onlyInSource">Whether to clear only source entries.</param>
        void Clear(bool onlyInSource = false);

        /// <summary>
        /// Adds compiler error.
        /// </summary>
        /// <param name="error">The error.</param>
        void AddCompilerError(ScriptCompilationDiagnostic error);
    }
}
