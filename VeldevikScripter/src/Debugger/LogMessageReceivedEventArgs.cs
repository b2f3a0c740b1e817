using System;

namespace Veldevik.Scripter.Debugger
{
    public class LogMessageReceivedEventArgs : EventArgs
    {
        public LogMessageReceivedEventArgs(string message) => Message = message;

        public string Message { get; }
    }
}
