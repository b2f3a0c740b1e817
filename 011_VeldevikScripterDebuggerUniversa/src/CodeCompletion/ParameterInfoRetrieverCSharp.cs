/*
 * Builds overload and parameter hints for a C# method call at a caret position using Roslyn.
 * GetParameterInfo first walks up from the syntax node to the nearest invocation whose argument
 * list starts before the caret. It then works out which argument the caret is in and binds the
 * called expression speculatively. A bound symbol gives one entry; otherwise method candidates are
 * deduplicated by parameter types, ordered by parameter count, and the one whose count matches the
 * typed arguments is preselected. GetFormattedParameterInfoSymbolString then renders one chosen
 * entry as a signature line with the current parameter wrapped in bold tags.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using Veldevik.Scripter.Debugger.ExpressionEvaluation.CodeCompletion;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace Veldevik.Scripter.Debugger.Universal.ExpressionEvaluation.CodeCompletion
{
    /// <summary>
    /// Retrieve Symbols Information(ParameterInfo).
    /// </summary>
    public static class ParameterInfoRetrieverCSharp
    {
        /// <summary>
        /// Renders one entry as "ReturnType Name(Type name,...)". Example: return type "int", name
        /// "Max", parameters int a and int b, current parameter 1 gives "int Max(int a,&lt;b&gt;int
        /// b&lt;/b&gt;)". A null return type prints as "void", and parameters are joined by a comma
        /// with no space.
        /// </summary>
        public static string GetFormattedParameterInfoSymbolString(ParameterInfo parameterInfo, int currentSymbolIndex)
        {
            // A negative index, such as the -1 produced when no candidate's parameter count
            // matches the argument count, falls back to the first entry.
            var index = currentSymbolIndex;
            if (index < 0)
                index = 0;

            var item = parameterInfo.Symbols[index];

            var sb = new StringBuilder();
            sb.AppendFormat("{0} {1}(", item.ReturnType ?? "void", item.Name);
            for (int i = 0; i < item.Parameters.Count; i++)
            {
                var p = item.Parameters[i];
                var highlighted = i == item.CurrentParameterIndex;
                if (highlighted)
                    sb.Append("<b>");
                sb.AppendFormat("{0} {1}", p.Type, p.Name);
                if (highlighted)
                    sb.Append("</b>");
                if (i < item.Parameters.Count - 1)
                    sb.Append(",");
            }

            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Get ParameterInfo.
        /// </summary>
        public static ParameterInfo GetParameterInfo(SemanticModel model, SyntaxNode node, int position)
        {
            SymbolsInfo symbolInfo = GetSymbolsInfo(model, node, position);
            // A call whose name binds to nothing has no overload to show.
            if (symbolInfo == null || symbolInfo.Symbols.Count == 0) return null;
            // The selected symbol index can be -1 here; the formatter clamps it to 0.
            return new ParameterInfo(GetSymbols(symbolInfo), symbolInfo.SelectedSymbolIndex);
        }

        /// <summary>
        /// Every entry gets the same current parameter index, the caret's argument position, so the
        /// highlight stays on that position whichever overload is shown.
        /// </summary>
        private static IReadOnlyList<ParameterInfo.Symbol> GetSymbols(SymbolsInfo symbolsInfo)
        {
            var list = new List<ParameterInfo.Symbol>();
            foreach (var sym in symbolsInfo.Symbols)
            {
                var documentationComment = sym.GetDocumentationComment();
                list.Add(new ParameterInfo.Symbol(sym.Name, documentationComment.SummaryText,
                    GetReturnType(sym), GetParameters(sym, documentationComment), symbolsInfo.SelectedArgumentIndex));
            }

            return list;
        }

        /// <summary>
        /// Only method symbols yield parameters; any other symbol gives an empty list, so its
        /// signature renders with empty parentheses.
        /// </summary>
        private static IReadOnlyList<ParameterInfo.Symbol.Parameter> GetParameters(ISymbol symbol,
            DocumentationComment documentationComment)
        {
            var list = new List<ParameterInfo.Symbol.Parameter>();
            if (symbol is IMethodSymbol methodSymbol)
            {
                foreach (var p in methodSymbol.Parameters)
                {
                    var par = new ParameterInfo.Symbol.Parameter(p.Name,
                        GetParameterDescription(documentationComment, p), GetTypeName(p.Type));
                    list.Add(par);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns null when the documentation has no text for the parameter; otherwise returns the
        /// text prefixed with the parameter name in bold.
        /// </summary>
        private static string GetParameterDescription(DocumentationComment documentationComment,
            IParameterSymbol parameter)
        {
            var txt = documentationComment.GetParameterText(parameter.Name);
            string result = null;
            if (!string.IsNullOrEmpty(txt))
                result = string.Format("<b>{0}:</b> {1}", parameter.Name, txt);
            return result;
        }

        private static string GetTypeName(ITypeSymbol type)
        {
            return type.ToDisplayString();
        }

        /// <summary>
        /// Null for void methods and for non-method symbols alike, so the formatter shows both as
        /// "void".
        /// </summary>
        private static string GetReturnType(ISymbol symbol)
        {
            string returnType = null;
            if (symbol is IMethodSymbol methodSymbol && !methodSymbol.ReturnsVoid)
                returnType = GetTypeName(methodSymbol.ReturnType);
            return returnType;
        }

        /// <summary>
        /// Returns null when the caret is not inside an invocation's argument list. The selected
        /// argument is the argument flagged by GetArgumentListInfo, or 0 when none is flagged,
        /// which includes an empty argument list.
        /// </summary>
        private static SymbolsInfo GetSymbolsInfo(SemanticModel model, SyntaxNode node, int position)
        {
            int selectedArgumentIndex = 0;
            int selectedSymbolIndex = 0;
            List<ISymbol> symbols = new List<ISymbol>();

            if (!GetInvocationExpression(node, position, out var argumentListSyntax, out var invocationExpression))
                return null;
            var argumentListInfo = GetArgumentListInfo(argumentListSyntax, position);
            for (var i = 0; i < argumentListInfo.Length; i++)
            {
                if (argumentListInfo[i].IsSelected)
                {
                    selectedArgumentIndex = i;
                    break;
                }
            }

            if (selectedArgumentIndex < 0)
                return null;
            // Binds only the called expression, at the invocation's own start, so the method group
            // can resolve while the arguments are incomplete. When overload resolution fails,
            // Symbol is null and the overloads arrive as candidates.
            var symbolSpecInfo = model.GetSpeculativeSymbolInfo(invocationExpression.SpanStart,
                invocationExpression.Expression,
                SpeculativeBindingOption.BindAsExpression);
            var invocationName = GetInvocationName(invocationExpression);
            var start = invocationExpression.Parent.SpanStart;
            var end = invocationExpression.Parent.Span.End;
            // If Symbol is null and there are no candidates, symbols stays empty and
            // GetParameterInfo returns null.
            if (symbolSpecInfo.Symbol == null)
            {
                if (symbolSpecInfo.CandidateSymbols.Length > 0)
                {
                    var candidates = FillSymbolInfoList(symbolSpecInfo, invocationName);

                    // Example: candidates with 1, 2 and 3 parameters and two typed arguments are
                    // listed in that order, and index 1 is preselected. If no count matches,
                    // FirstOrDefault yields a pair with a null value and IndexOf gives -1.
                    var actSortedSym = from t in candidates
                        orderby t.Key.Count
                        select t;

                    symbols = (from t in actSortedSym select t.Value).ToList();
                    selectedSymbolIndex = symbols.IndexOf(
                        actSortedSym.FirstOrDefault(t => t.Key.Count == argumentListInfo.Length).Value);
                }
            }
            else
            {
                // A bound symbol yields one entry and leaves the selected symbol index at 0.
                symbols = new List<ISymbol> { symbolSpecInfo.Symbol };
            }

            return new SymbolsInfo(symbols, selectedSymbolIndex, selectedArgumentIndex);
        }

        /// <summary>
        /// Keys candidates on parameter count plus display type names, so candidates with identical
        /// parameter type lists keep only the first one seen. Non-method candidates are dropped.
        /// </summary>
        private static Dictionary<FilterSymbolInfo, ISymbol> FillSymbolInfoList(SymbolInfo symbolSpecInfo, string name)
        {
            var symbols = new Dictionary<FilterSymbolInfo, ISymbol>(symbolSpecInfo.CandidateSymbols.Length);
            foreach (var sym in symbolSpecInfo.CandidateSymbols)
            {
                if (sym is IMethodSymbol methodSymbol)
                {
                    var symbolInfo = new FilterSymbolInfo(methodSymbol.Parameters.Length, name);

                    for (int i = 0; i < methodSymbol.Parameters.Length; i++)
                        symbolInfo.ArgumentsType[i] = methodSymbol.Parameters[i].Type.ToDisplayString();

                    if (!symbols.ContainsKey(symbolInfo))
                        symbols.Add(symbolInfo, sym);
                }
            }

            return symbols;
        }

        /// <summary>
        /// Gives the simple name for a plain identifier, or the right-hand name of a dotted access.
        /// Any other callee shape, such as a generic name, yields an empty string. The name is only
        /// used in FilterSymbolInfo.ToString.
        /// </summary>
        private static string GetInvocationName(InvocationExpressionSyntax expression)
        {
            switch (expression.Expression.Kind())
            {
                case SyntaxKind.IdentifierName:
                {
                    var node = expression.Expression as IdentifierNameSyntax;
                    if (node == null) return string.Empty;
                    return node.Identifier.ValueText;
                }
                case SyntaxKind.SimpleMemberAccessExpression:
                {
                    var ma = expression.Expression as MemberAccessExpressionSyntax;
                    if (ma == null) return string.Empty;
                    return ma.Name.Identifier.ValueText;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Walks from the node toward the root, stopping at the nearest invocation. It succeeds
        /// only if an argument list was passed on the way and that list starts before the caret. A
        /// caret on the callee name, or at or before the opening parenthesis, therefore gives
        /// false.
        /// </summary>
        private static bool GetInvocationExpression(SyntaxNode expression, int position, out ArgumentListSyntax arg,
            out InvocationExpressionSyntax invocation)
        {
            arg = null;
            invocation = null;
            for (; expression != null; expression = expression.Parent)
            {
                // The last list seen wins. In Foo(new Bar(x)) with the caret at x, Bar's list is
                // seen first and is then replaced by Foo's before the invocation is reached.
                if (expression is ArgumentListSyntax argumentListSyntax)
                    arg = argumentListSyntax;

                if (expression is InvocationExpressionSyntax invocationExpressionSyntax)
                {
                    if (arg == null || arg.SpanStart >= position)
                        break;
                    invocation = invocationExpressionSyntax;
                    break;
                }
            }

            return invocation != null;
        }

        /// <summary>
        /// Children come in order: the open parenthesis, arguments, commas and the closing
        /// parenthesis. A child matches when start &lt; caret &lt;= end of its full span, trivia
        /// included, and the flag carries forward to the next argument. Example: in "Foo(a, b)"
        /// with the caret after the comma and its trailing space, the comma's span ends at the
        /// caret, so b is flagged. With the caret right after a, a's own span ends there, so a is
        /// flagged.
        /// </summary>
        private static ArgumentListInfo[] GetArgumentListInfo(ArgumentListSyntax arg, int occurPosition)
        {
            var r = new List<ArgumentListInfo>();
            if (arg != null && arg.Parent != null)
            {
                var isSelected = false;
                foreach (var node in arg.ChildNodesAndTokens())
                {
                    if (node.FullSpan.Start < occurPosition)
                    {
                        if (occurPosition <= node.FullSpan.End)
                        {
                            isSelected = true;
                        }
                    }

                    if (node.IsNode)
                    {
                        var syntax = node.AsNode() as ArgumentSyntax;
                        if (syntax != null)
                        {
                            r.Add(new ArgumentListInfo
                            {
                                IsSelected = isSelected,
                                Type = syntax.Expression.Kind().ToString()
                            });
                            // Reset so that only the argument following the match is flagged. A
                            // match on the closing parenthesis has no argument after it and flags
                            // nothing.
                            isSelected = false;
                        }
                    }
                }
            }

            return r.ToArray();
        }

        /// <summary>
        /// Dictionary key for candidate overloads. Equals compares the count and the type names
        /// position by position, ignoring the name.
        /// </summary>
        private struct FilterSymbolInfo
        {
            public readonly int Count;
            public readonly string[] ArgumentsType;
            private readonly string name;

            public FilterSymbolInfo(int count, string name)
            {
                ArgumentsType = new string[count];
                Count = count;
                this.name = name;
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                if (!(obj is FilterSymbolInfo)) return false;
                var other = (FilterSymbolInfo)obj;
                if (other.Count != Count)
                    return false;
                if (Count == 0)
                    return true;

                for (int i = 0; i < Count; i++)
                    if (other.ArgumentsType[i] != ArgumentsType[i])
                        return false;

                return true;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Prints the name with its type list, for example "Max(int,int)".
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder();
                for (var i = 0; i < ArgumentsType.Length; i++)
                {
                    sb.Append(ArgumentsType[i]);
                    if (i != ArgumentsType.Length - 1)
                        sb.Append(",");
                }

                return string.Format("{0}({1})", name, sb.ToString());
            }
        }

        /// <summary>
        /// Carries the symbols, the preselected overload index and the caret's argument index from
        /// GetSymbolsInfo to GetParameterInfo.
        /// </summary>
        private class SymbolsInfo
        {
            public SymbolsInfo(List<ISymbol> symbols, int selectedSymbolIndex, int selectedArgumentIndex)
            {
                Symbols = symbols;
                SelectedSymbolIndex = selectedSymbolIndex;
                SelectedArgumentIndex = selectedArgumentIndex;
            }

            public List<ISymbol> Symbols { get; private set; }
            public int SelectedSymbolIndex { get; private set; }
            public int SelectedArgumentIndex { get; private set; }
        }

        /// <summary>
        /// Per-argument record: Type holds the syntax kind name of the argument expression, and
        /// IsSelected marks the argument at the caret.
        /// </summary>
        private struct ArgumentListInfo
        {
            public string Type;
            public bool IsSelected;
        }
    }
}
