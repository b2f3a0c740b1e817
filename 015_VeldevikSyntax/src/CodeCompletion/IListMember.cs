namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// An item of a completion list.
    /// </summary>
    public interface IListMember
    {
        /// <summary>
        /// Gets or sets the text shown.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the text inserted; null inserts the name.
        /// </summary>
        string InsertText { get; set; }

        int ImageIndex { get; set; }

        /// <summary>
        /// Gets or sets the category the item is filtered by; null for none.
        /// </summary>
        CodeCompletionCategory Category { get; set; }
    }
}
