namespace Veldevik.Editor
{
    /// <summary>
    /// How a selection is set: None leaves only the caret, Stream selects the text in between.
    /// </summary>
    public enum SelectionType
    {
        None,
        Stream,
    }
}
