using System;

namespace Veldevik.Scripter
{
    public class ScriptErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The array is kept as given, so handlers share it with the sender.
        /// </summary>
        public ScriptErrorEventArgs(ScriptCompilationDiagnostic[] errors)
        {
            Errors = errors;
        }

        public ScriptCompilationDiagnostic[] Errors { get; }
    }
}
