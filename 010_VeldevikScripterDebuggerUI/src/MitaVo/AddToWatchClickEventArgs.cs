/*
 * Event data carrying the expression to add to the watch list, possibly null.
 */
using System;


namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class AddToWatchClickEventArgs : EventArgs
    {
        public string? Expression { get; set; }
    }
}
