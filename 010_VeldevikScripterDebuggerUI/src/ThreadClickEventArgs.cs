/*
 * Event data carrying the thread a click refers to, possibly null.
 */
using System;


namespace Veldevik.Scripter.Debugger.UI
{
    public class ThreadClickEventArgs : EventArgs
    {
        public ThreadInfo? Thread { get; set; }
    }
}
