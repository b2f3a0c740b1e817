/*
 * Event data carrying the stack frame a click refers to, possibly null.
 */
using System;

namespace Veldevik.Scripter.Debugger.UI
{
    public class CallStackClickEventArgs : EventArgs
    {
        public StackFrame? StackFrame { get; set; }
    }
}
