using System;
using System.Drawing;

namespace Veldevik.Syntax
{
    /// <summary>
    /// A code completion request and its answer.
    /// </summary>
    public class CodeCompletionArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets what is asked for; left at Default, the typed character decides.
        /// </summary>
        public CodeCompletionType CompletionType { get; set; }

        /// <summary>
        /// Gets or sets the character typed, '\0' for none.
        /// </summary>
        public char KeyChar { get; set; }

        /// <summary>
        /// Gets or sets whether the parser must parse the text around the caret again first.
        /// </summary>
        public bool NeedReparse { get; set; }

        /// <summary>
        /// Gets or sets the answer, e.g. an <see cref="CodeCompletion.IListMembers"/>.
        /// </summary>
        public object Provider { get; set; }

        /// <summary>
        /// Gets or sets whether the answer is to be shown.
        /// </summary>
        public bool NeedShow { get; set; }

        /// <summary>
        /// Gets or sets the start of the text the chosen item replaces.
        /// </summary>
        public Point StartPosition { get; set; }

        /// <summary>
        /// Gets or sets the end of the text the chosen item replaces.
        /// </summary>
        public Point EndPosition { get; set; }

        /// <summary>
        /// Gets or sets where the answer is shown.
        /// </summary>
        public Point DisplayPosition { get; set; }

        /// <summary>
        /// Gets or sets the index of the preselected item; -1 for none.
        /// </summary>
        public int SelIndex { get; set; } = -1;

        /// <summary>
        /// Gets or sets the delay in milliseconds before the answer is shown.
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// Gets or sets whether the answer is shown as a tooltip rather than a list.
        /// </summary>
        public bool ToolTip { get; set; }

        /// <summary>
        /// Gets or sets whether the editor is told when the answer comes.
        /// </summary>
        public bool Notify { get; set; }

        /// <summary>
        /// Gets or sets whether the editor has answered the request itself.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Gets or sets whether the parser may answer later, on another thread.
        /// </summary>
        public bool AllowAsync { get; set; }

        /// <summary>
        /// Starts a new request of the type at the position, clearing the last answer.
        /// </summary>
        public void Init(CodeCompletionType completionType, Point position)
        {
            CompletionType = completionType;
            StartPosition = EndPosition = DisplayPosition = position;
            Provider = null;
        }
    }
}
