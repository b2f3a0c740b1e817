/*
 * Event data carrying the breakpoint a click refers to, possibly null.
 */
using System;

namespace Veldevik.Scripter.Debugger.UI
{
    public class BreakpointClickEventArgs : EventArgs
    {
        public Breakpoint? Breakpoint { get; set; }
    }
}
