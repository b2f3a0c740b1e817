namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Implements IDE debugger panel.
    /// </summary>
    public interface IDebuggerPanel
    {
        /// <summary>
        /// Gets or sets an associated debugger.
        /// </summary>
        IScriptDebuggerBase Debugger { get; set; }

        /// <summary>
        /// Sets an associated debugger.
        /// </summary>
        /// <param name="debugger">The script debugger.</param>
        void SetDebugger(IScriptDebuggerBase debugger);
    }
}
