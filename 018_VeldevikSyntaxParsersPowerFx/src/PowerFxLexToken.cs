using Veldevik.Syntax;

namespace Veldevik.Syntax.Parsers.PowerFx
{
    /// <summary>
    /// Specifies additional lexical tokens for parsing PowerFx language
    /// constructs.
    /// </summary>
    /// <remarks>
    /// These values can be used to represent specific language elements in the
    /// tokenizer.
    /// </remarks>
    public enum PowerFxLexToken
    {
        /// <summary>
        /// Denotes the name of a method in the source code.
        /// </summary>
        MethodName = 12,

        /// <summary>
        /// Denotes a type name or structure in the source code.
        /// </summary>
        TypeName,

        /// <summary>
        /// Denotes an operator in the programming language, such as+, -, *, /,
        /// etc.
        /// </summary>
        OperatorName,

        /// <summary>
        /// Denotes a known function that is highlighted or has special
        /// significance in the editor.
        /// </summary>
        KnownFunctionName,
    }
}
