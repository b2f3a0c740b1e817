using System.Collections.Generic;

namespace Veldevik.Scripter.Debugger.ExpressionEvaluation.CodeCompletion
{
    /// <summary>
    /// The overloads that a parameter-info tooltip shows for a call, and the one that fits it.
    /// </summary>
    public class ParameterInfo
    {
        public ParameterInfo(IReadOnlyList<Symbol> symbols, int selectedSymbolIndex)
        {
            Symbols = symbols;
            SelectedSymbolIndex = selectedSymbolIndex;
        }

        public IReadOnlyList<Symbol> Symbols { get; }

        /// <summary>
        /// Index into Symbols of the overload that fits the call; -1 when none fits.
        /// </summary>
        public int SelectedSymbolIndex { get; }

        /// <summary>
        /// One overload: its name, summary, return type (null for void) and parameters.
        /// </summary>
        public class Symbol
        {
            public Symbol(string name, string summary, string returnType, IReadOnlyList<Parameter> parameters,
                int currentParameterIndex)
            {
                Name = name;
                Summary = summary;
                ReturnType = returnType;
                Parameters = parameters;
                CurrentParameterIndex = currentParameterIndex;
            }

            public string Name { get; }

            public string Summary { get; }

            public string ReturnType { get; }

            public IReadOnlyList<Parameter> Parameters { get; }

            /// <summary>
            /// Index of the parameter that the caret is on.
            /// </summary>
            public int CurrentParameterIndex { get; }

            /// <summary>
            /// One parameter: its name, its documentation text and its type.
            /// </summary>
            public class Parameter
            {
                public Parameter(string name, string description, string type)
                {
                    Name = name;
                    Description = description;
                    Type = type;
                }

                public string Name { get; }

                public string Description { get; }

                public string Type { get; }
            }
        }
    }
}
