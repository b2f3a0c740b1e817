using System;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// Arguments of <see cref="IListMembers.ClosePopup"/>.
    /// </summary>
    public class ClosingEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the text the chosen item inserts; null when none is chosen.
        /// </summary>
        public string InsertText { get; set; }

        /// <summary>
        /// Gets or sets the key that closed the list.
        /// </summary>
        public char KeyChar { get; set; }

        /// <summary>
        /// Gets or sets whether the key is not to be typed after the inserted text.
        /// </summary>
        public bool SkipKeyChar { get; set; }
    }
}
