namespace Veldevik.Syntax.Parsers.PowerFx;

/// <summary>
/// Represents a token used in the Power FX parser.
/// </summary>
public enum PowerFxLexToken
{
    /// <summary>
    /// Represents a method name token.
    /// </summary>
    MethodName = 12,

    /// <summary>
    /// Represents a type name token.
    /// </summary>
    TypeName = 13,

    /// <summary>
    /// Represents an operator name token.
    /// </summary>
    OperatorName = 14,

    /// <summary>
    /// Represents a known function name token.
    /// </summary>
    KnownFunctionName = 15,
}
