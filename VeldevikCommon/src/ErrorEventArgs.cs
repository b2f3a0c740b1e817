using System;

namespace Veldevik.Common
{
    /// <summary>
    /// An error to report to the user.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string message, string? caption = null)
        {
            Message = message;
            Caption = caption;
        }

        public string Message { get; }

        public string? Caption { get; }
    }
}
