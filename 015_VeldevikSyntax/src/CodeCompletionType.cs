namespace Veldevik.Syntax
{
    /// <summary>
    /// What a code completion request asks for.
    /// </summary>
    public enum CodeCompletionType
    {
        /// <summary>
        /// Nothing.
        /// </summary>
        Default,

        /// <summary>
        /// The elements that may start at the caret ('&lt;' typed).
        /// </summary>
        Tag,

        AttributeName,

        /// <summary>
        /// The attributes of a tag (space typed) or the values of an attribute ('"' typed).
        /// </summary>
        AttributeValue,

        /// <summary>
        /// The end of the tag: "&gt;" after '/', the closing tag after '&gt;'.
        /// </summary>
        CompleteClosingTag,

        /// <summary>
        /// The symbol at a position, for a tooltip (<see cref="CodeCompletion.IQuickInfo"/>).
        /// </summary>
        QuickInfo,
    }
}
