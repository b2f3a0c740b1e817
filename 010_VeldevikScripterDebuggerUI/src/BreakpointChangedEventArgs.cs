/*
 * Event data naming either one changed breakpoint or a list of breakpoints; either may be null.
 */
using System;
using System.Collections.Generic;

namespace Veldevik.Scripter.Debugger.UI
{
    public class BreakpointChangedEventArgs : EventArgs
    {
        public Breakpoint? Breakpoint { get; set; }

        public IList<Breakpoint>? Breakpoints { get; set; }
    }
}
