namespace Veldevik.Syntax
{
    /// <summary>
    /// The tokens of the XML lexer. As colour data, a token's value is its style index plus one.
    /// </summary>
    public enum XmlLexerToken
    {
        /// <summary>
        /// Element content.
        /// </summary>
        Text,

        /// <summary>
        /// '=', '&gt;', or a '&lt;' that starts no tag.
        /// </summary>
        Symbol,

        /// <summary>
        /// '&lt;' with the element's name.
        /// </summary>
        OpenTagName,

        /// <summary>
        /// '&lt;/' with the element's name.
        /// </summary>
        CloseTagName,
        AttributeName,
        AttributeValue,
        Comment,
        CData,

        /// <summary>
        /// "/&gt;" or "?&gt;", which end an element in its open tag.
        /// </summary>
        OpenTagToEnd,
    }
}
