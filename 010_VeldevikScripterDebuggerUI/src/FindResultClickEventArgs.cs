/*
 * Event data carrying the file range of a clicked find result, possibly null.
 */
using System;

using Veldevik.Common;

namespace Veldevik.Scripter.Debugger.UI
{
    public class FindResultClickEventArgs : EventArgs
    {
        public IFileRange? FileRange { get; set; }
    }
}
