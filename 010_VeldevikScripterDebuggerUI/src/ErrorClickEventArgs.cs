/*
 * Event data carrying the compilation diagnostic a click refers to, possibly null.
 */
using System;

namespace Veldevik.Scripter.Debugger.UI
{
    public class ErrorClickEventArgs : EventArgs
    {
        public ScriptCompilationDiagnostic? Error { get; set; }
    }
}
