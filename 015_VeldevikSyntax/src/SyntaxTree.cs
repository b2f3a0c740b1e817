namespace Veldevik.Syntax
{
    /// <see cref="ISyntaxTree"/>
    public class SyntaxTree : ISyntaxTree
    {
        /// <summary>
        /// Created once; parsers clear it rather than replace it.
        /// </summary>
        public ISyntaxNode Root { get; } = new SyntaxNode();
    }
}
