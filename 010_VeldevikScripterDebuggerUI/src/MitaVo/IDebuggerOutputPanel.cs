using System;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Represents the class for debug/General message output.
    /// </summary>
    public interface IDebuggerOutputPanel : IDebuggerPanel
    {
        /// <summary>
        /// Adds a menu item to the panel's context menu.
        /// </summary>
        /// <param name="title">The menu item title.</param>
        /// <param name="action">The action to run when the menu item is clicked.</param>
        void AddContextMenuAction(string title, Action action);

        /// <summary>
        /// Adds a new text line to the panel and waits for the text appended to be actually displayed.
        /// </summary>
        /// <param name="text">The string that contains the value to add.</param>
        /// <param name="kind">The message kind, see <see cref="OutputMessageKind"/>.</param>
        public void WriteLineAndWait(
            string text, OutputMessageKind kind = OutputMessageKind.Debug);

        /// <summary>
        /// Appends a new text line to the panel.
        /// </summary>
        /// <param name="text">The string that contains the value to add.</param>
        /// <param name="kind">The message kind, see <see cref="OutputMessageKind"/>.</param>
        public void WriteLine(
            string text, OutputMessageKind kind = OutputMessageKind.Debug);

        /// <summary>
        /// Clears the control.
        /// </summary>
        void Clear();

        /// <summary>
        /// Positions the output display to the start of the output.
        /// </summary>
        void GoToBegin();
    }
}
