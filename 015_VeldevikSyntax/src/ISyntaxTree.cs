namespace Veldevik.Syntax
{
    /// <summary>
    /// The syntax tree a parser builds from its text.
    /// </summary>
    public interface ISyntaxTree
    {
        /// <summary>
        /// Gets the root node; the top-level nodes of the text are its children.
        /// </summary>
        ISyntaxNode Root { get; }
    }
}
