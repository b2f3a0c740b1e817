namespace Veldevik.Syntax.Parsers.Advanced
{
    /// <summary>
    /// Defaults of the advanced parsers.
    /// </summary>
    public static class SyntaxParserConsts
    {
        /// <summary>
        /// The characters that start code completion in XML.
        /// </summary>
        public const string DefaultXmlCodeCompletionChars = "</> \"";

        /// <summary>
        /// How deep a recursive schema type is expanded again inside itself.
        /// </summary>
        public const int MaxRecursionLevel = 5;

        /// <summary>
        /// Gets or sets whether the .NET type database collects extension methods.
        /// </summary>
        public static bool UseExtensionMethods { get; set; } = true;
    }
}
