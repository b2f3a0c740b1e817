/*
 * Holds shared defaults for the PowerFx parser: colours, internal names, code-completion trigger
 * characters, delay and interval values, category labels, delimiters and a set of fixed index
 * numbers. The static fields can be reassigned at run time, and every reader sees the change. The
 * const members cannot be reassigned and are compiled into their callers.
 */
using System.Drawing;

namespace Veldevik.Syntax.Parsers.PowerFX
{
    ///  <summary>
    ///  Class for parser constants
    ///  </summary>
    public class ParserConsts
    {
        public static bool ImmediateCodeCompletionWhileTyping = true;

        public static Color DefaultTypeForeColor = Color.FromArgb(49, 145, 179);

        public static Color DefaultOperatorForeColor = Color.Teal;

        /// <summary>
        /// PowerFxExtension.GetMethodName uses this colour for functions that are not known
        /// functions when the caller's colour array has no usable entry at index 2.
        /// </summary>
        public static Color DefaultFunctionForeColor = Color.CornflowerBlue;

        /// <summary>
        /// GetMethodName uses this colour for known functions when the caller's colour array has no
        /// usable entry at index 3.
        /// </summary>
        public static Color DefaultKnownFunctionForeColor = Color.CornflowerBlue;

        public static Color DefaultSymbolForeColor = Color.BlueViolet;

        public static string MethodsInternalName = "methods";

        public static string TypesInternalName = "types";

        public static string OperatorsInternalName = "operators";

        public static string KnownFunctionInternalName = "knownfunction";

        /// <summary>
        /// The set holds punctuation such as '.', '(', '&lt;', ',', quotes and '=', plus every
        /// ASCII letter in both cases.
        /// </summary>
        public static string DefaultFxExtendedCodeCompletionChars
            = ".(<>,{[\"'/abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ=";

        public static int DefaultCodeCompletionDelay = 0;

        public static int DefaultQuickInfoDelay = 100;

        public static int DefaultParseInterval = 50;

        public static string FunctionCategory = "Functions";

        public static string KeywordCategory = "Keywords";

        public static string VariableCategory = "Variables";

        public static string FieldCategory = "Fields";

        public static string EnumCategory = "Enums";
        /// <summary>
        /// This is a const, so a changed value only reaches other assemblies once they are
        /// recompiled.
        /// </summary>
        public const string DefaultDelimiters
            = ";.,:'\"{}[]()?!@$%^&*-+=|\\/<>";

        /// <summary>
        /// These values are not contiguous, and MethodIndex is declared out of numeric order, so
        /// look each one up by name.
        /// </summary>
        public const int NamespaceIndex = 2;

        public const int ClassIndex = 3;

        public const int ConstIndex = 4;

        public const int DelegateIndex = 5;

        public const int EnumIndex = 6;

        public const int EventIndex = 7;

        public const int FieldIndex = 8;

        public const int PropertyIndex = 11;

        public const int KeywordIndex = 44;

        public const int LocalIndex = 48;

        public const int MethodIndex = 10;

        public const int StructIndex = 12;
    }
}
