namespace Veldevik.Syntax
{
    /// <summary>
    /// The kinds of the nodes of an XML syntax tree (<see cref="ISyntaxNode.NodeType"/>).
    /// </summary>
    public enum XmlNodeType
    {
        /// <summary>
        /// An element (also a processing instruction "?name" or declaration "!NAME"), named by
        /// its tag; its children are its Attributes node, its content and its closing tag.
        /// </summary>
        OpenTagName = 1,

        /// <summary>
        /// The closing tag of the parent element, from its '&lt;' on.
        /// </summary>
        CloseTagName,

        /// <summary>
        /// The attributes of the parent element, one Value node each.
        /// </summary>
        Attributes,

        /// <summary>
        /// An attribute, named by it; its "Value" attribute holds the quoted value.
        /// </summary>
        Value,

        /// <summary>
        /// The text of a line of element content.
        /// </summary>
        Text,
    }
}
