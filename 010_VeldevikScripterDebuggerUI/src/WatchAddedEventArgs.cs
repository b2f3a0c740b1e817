/*
 * Event data carrying the expression of a newly added watch, possibly null.
 */
using System;

namespace Veldevik.Scripter.Debugger.UI
{
    public class WatchAddedEventArgs : EventArgs
    {
        public string? Expression { get; set; }
    }
}
