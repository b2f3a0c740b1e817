/*
 * Event data carrying four ThreadProc delegates (the main action plus start, end and stop) and an
 * Aborted flag. All properties are settable, so handlers can replace them.
 */
using System;

namespace Veldevik.Editor.TextSource.MitaVo
{
    public class ThreadProcsEventArgs : EventArgs
    {
        public ThreadProcsEventArgs(ThreadProc action, ThreadProc start, ThreadProc end, ThreadProc stop)
        {
            Action = action;
            End = end;
            Start = start;
            Stop = stop;
        }

        public ThreadProc Action { get; set; }

        public ThreadProc Start { get; set; }

        public ThreadProc End { get; set; }

        public ThreadProc Stop { get; set; }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool Aborted { get; set; }
    }
}
