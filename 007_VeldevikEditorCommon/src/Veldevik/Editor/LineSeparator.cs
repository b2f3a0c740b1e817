namespace Veldevik.Editor
{
    /// <summary>
    /// How a <see cref="SyntaxEdit"/> marks lines (the caret's line).
    /// </summary>
    public class LineSeparator
    {
        public SeparatorOptions Options { get; set; }
    }
}
