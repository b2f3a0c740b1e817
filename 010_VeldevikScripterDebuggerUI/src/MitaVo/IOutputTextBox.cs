namespace MitaVo
{
    /// <summary>
    /// Represents an output text box, readonly, not editable control.
    /// </summary>
    public interface IOutputTextBox
    {
        /// <summary>
        /// Gets a value indicating whether there is output text.
        /// </summary>
        bool HasText { get; }

        /// <summary>
        /// Gets currently selected text.
        /// </summary>
        string SelectedText { get; }

        /// <summary>
        /// Gets or sets whether to scroll to end of text after
        /// size changed state of the control.
        /// </summary>
        bool ScrollToEndOnSizeChanged { get; set; }

        /// <summary>
        /// Clears the text box.
        /// </summary>
        void Clear();

        /// <summary>
        /// Sets contained text.
        /// </summary>
        /// <param name="s">The string to set.</param>
        void SetText(string s);

        /// <summary>
        /// Adds the specified string to the text box.
        /// </summary>
        /// <param name="s">The string to add.</param>
        void Add(string s);

        /// <summary>
        /// Goes to begin of text.
        /// </summary>
        void GoToBegin();
    }
}
