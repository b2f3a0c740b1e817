namespace Veldevik.Syntax
{
    /// <summary>
    /// Defaults and names shared by the parsers.
    /// </summary>
    public static class SyntaxConsts
    {
        /// <summary>
        /// Marks in a completion's inserted text where the caret goes.
        /// </summary>
        public const string DefaultCaretSymbol = "|";

        /// <summary>
        /// The name of the attribute an XML element node gets when its open tag lacks its '&gt;';
        /// it stands where the '&gt;' was expected.
        /// </summary>
        public const string CloseTagExpectedAttribute = "CloseTagExpected";

        public const SyntaxOptions DefaultXmlWithSchemaOptions = SyntaxOptions.Intellisense;
    }
}
