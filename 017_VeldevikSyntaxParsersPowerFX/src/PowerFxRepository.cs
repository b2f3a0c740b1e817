/*
 * Drives the PowerFx editor features: the completion list, parameter tooltips, hover quick info,
 * line formatting and outlining. Every feature reads shared state from the owning parser: its
 * text, span resolver, PowerFx scope, syntax root and evaluator. It then asks the PowerFx library
 * for suggestions, signature help or bindings and maps the results onto the editor's list-member,
 * parameter-info and quick-info objects. Formatting never edits text directly: GetTextRange cuts
 * node ranges down to one line, CanModify measures the whitespace gap, and AddUndoOperation
 * records a replacement. The constructor must create and fill the delimiter set and load the image
 * strips before completion can position names or show icons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using Veldevik.Common;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;
using Microsoft.PowerFx;
using Microsoft.PowerFx.Core.Types;
using Microsoft.PowerFx.Core.Binding;
using Microsoft.PowerFx.Core.Utils;
using Microsoft.PowerFx.Intellisense;
using Microsoft.PowerFx.Intellisense.SignatureHelp;
using Microsoft.PowerFx.Types;
using Microsoft.PowerFx.Syntax;

namespace Veldevik.Syntax.Parsers.PowerFX
{
    internal class PowerFxRepository : CodeCompletionRepository
    {
        /// <summary>
        /// Cache of categories keyed by category name, so all list members of the same category
        /// share one instance; entries are added lazily by GetCodeCompletionCategory.
        /// </summary>
        private readonly Dictionary<string, CodeCompletionCategory> categories =
            new Dictionary<string, CodeCompletionCategory>();

        /// <summary>
        /// Source of the shared editor state (Resolver, Strings, PowerFxScope, SyntaxRoot,
        /// Evaluator). It is also cast to Parser and Lexer.Lexer, so it must derive from both or
        /// those casts throw.
        /// </summary>
        private PowerFxParser owner;
        private IDisposable internalImages;
        private IDisposable internalImagesHighDpi;
        /// <summary>
        /// Punctuation that ends an identifier when CalculateListMembersPosition scans for the end
        /// of the word being completed; whitespace and control characters are handled separately in
        /// IsDelimiter.
        /// </summary>
        private HashSet<char> delimTable;

        public PowerFxRepository(PowerFxParser owner, bool caseSensitive, ISyntaxTree syntaxTree)
            : base(caseSensitive, syntaxTree)
        {
            this.owner = owner;
            delimTable = new HashSet<char>();
            // The set is created first because UpdateDelimTable only clears and adds to an
            // existing instance.
            UpdateDelimTable();

            // When no LoadImagesFunc is set, LoadImages returns early, so Images and ImagesHighDpi
            // stay null.
            LoadImages();
        }

        ~PowerFxRepository() => delimTable.Clear();

        public override IDisposable Images => internalImages;

        public override IDisposable ImagesHighDpi => internalImagesHighDpi;

        /// <summary>
        /// Builds a new four-entry color array on each read, indexed 0 reserved words, 1 types, 2
        /// methods, 3 known functions. A missing style falls back to Empty, Blue or the parser's
        /// default function colors. With no owner every entry stays Empty.
        /// </summary>
        protected Color[] LexerColors
        {
            get
            {
                Color[] colors = new[] { Color.Empty, Color.Empty, Color.Empty, Color.Empty };
                if (owner is not null)
                {
                    ILexStyle i = ((Lexer.Lexer)owner).Scheme.Styles.FindLexStyle(StringConsts.ReswordsInternalName);
                    colors[0] = i is not null ? i.ForeColor : Color.Empty;
                    i = ((Lexer.Lexer)owner).Scheme.Styles.FindLexStyle(ParserConsts.TypesInternalName);
                    colors[1] = i is not null ? i.ForeColor : Color.Blue;
                    i = ((Lexer.Lexer)owner).Scheme.Styles.FindLexStyle(ParserConsts.MethodsInternalName);
                    colors[2] = i is not null ? i.ForeColor : ParserConsts.DefaultFunctionForeColor;
                    i = ((Lexer.Lexer)owner).Scheme.Styles.FindLexStyle(ParserConsts.KnownFunctionInternalName);
                    colors[3] = i is not null ? i.ForeColor : ParserConsts.DefaultKnownFunctionForeColor;
                }

                return colors;
            }
        }

        public void CodeCompletion(
            string text,
            Point position,
            CodeCompletionArgs e)
        {
            // Positions are editor points (X column, Y line); the resolver turns them into
            // absolute offsets into the parser's full text.
            var spanResolver = owner.Resolver;
            var strings = ((Parser)owner).Strings;
            var scope = owner.PowerFxScope;
            var startIndex = e.StartPosition;
            // With no parsed text, scope or resolver the request is left untouched and nothing is
            // shown.
            if (strings is null || scope is null || spanResolver is null)
                return;

            switch (e.CompletionType)
            {
                case CodeCompletionType.List:
                case CodeCompletionType.ClassMembers:
                case CodeCompletionType.Namespaces:
                    {
                        // Absolute offset = start of line Y plus column X; for example, a line
                        // starting at offset 30 with the caret at column 5 gives 35.
                        var index = spanResolver.GetLineSpanStart(position.Y) + position.X;
                        // Suggest returns both the candidate list and ReplacementStartIndex, the
                        // offset where the word being completed begins.
                        var result = scope?.Suggest(strings.Text, index);
                        var suggestions = result?.Suggestions;
                        if (suggestions is not null)
                        {
                            var listMembers = new ListMembers();
                            FillMembers(suggestions, listMembers);
                            listMembers.Images = ScaledImages;
                            e.Provider = listMembers;
                            e.NeedShow = listMembers.Count > 0;
                            // On success the replacement range runs from the start of the partial
                            // word to the caret, and end holds the end of the whole word. On
                            // failure end falls back to the caret.
                            if (CalculateListMembersPosition(
                                result.ReplacementStartIndex,
                                text,
                                out var start,
                                out var end,
                                out string name))
                            {
                                e.StartPosition = start;
                                e.EndPosition = position;
                                e.CompletionName = name;
                            }
                            else
                            {
                                end = position;
                            }

                            // A plain list request with a typed prefix and exactly one match
                            // preselects that match and widens the range to the word's end, so
                            // accepting it also replaces identifier characters to the right of the
                            // caret.
                            if (e.CompletionType == CodeCompletionType.List &&
                                    !string.IsNullOrEmpty(e.CompletionName) &&
                                    listMembers.Count == 1)
                            {
                                e.SelIndex = 0;
                                e.StartPosition = start;
                                e.EndPosition = end;
                            }
                        }

                        break;
                    }

                case CodeCompletionType.ToolTip:
                case CodeCompletionType.ShowParams:
                    {
                        var index = spanResolver.GetLineSpanStart(position.Y) + position.X;
                        var result = scope?.Suggest(strings.Text, index);
#pragma warning disable CS0618 // Type or member is obsolete
                        // Signature help shares the Suggest call with the list branch; the
                        // obsolete-member warning is silenced only around this property access.
                        var signatures = result?.SignatureHelp?.Signatures;
#pragma warning restore CS0618 // Type or member is obsolete
                        var activeParameter = result?.SignatureHelp?.ActiveParameter!;
                        var activeSignature = result?.SignatureHelp?.ActiveSignature!;
                        // The two int casts below run only inside this branch, where signatures
                        // being non-null shows that SignatureHelp exists.
                        if (signatures is not null)
                        {
                            var listMembers = new PowerFxParameterInfo
                            {
                                ShowParams = true,
                            };
                            FillParameterInfo(
                                signatures,
                                listMembers,
                                (int)activeSignature,
                                (int)activeParameter);
                            e.Provider = listMembers;
                            e.ToolTip = true;
                            e.NeedShow = listMembers.Count > 0;

                            // The tooltip is anchored to the whole enclosing call, found by
                            // walking up from the node under the caret, rather than to the caret
                            // alone; with no enclosing call the positions stay as they were.
                            var node = GetCallNode(position);
                            if (node is not null)
                            {
                                var span = node.GetCompleteSpan();
                                var r = spanResolver.GetLineSpan(span);
                                e.StartPosition = r.StartPoint;
                                e.EndPosition = r.EndPoint;
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Formats the single line at `index`, whose text is `text`, by appending undo operations
        /// for each given node. Unary and binary operators and calls are handled; other node kinds
        /// are ignored. All columns come from GetTextRange, so parts of nodes on other lines are
        /// clipped to this line's length `count`.
        /// </summary>
        public virtual void SmartFormatLine(
            int index,
            string text,
            StringItemInfo[] textData,
            IList<TexlNode> nodes,
            ITextUndoList operations,
            PowerFxParser.SpanResolver resolver)
        {
            Range GetRange(Span span) => resolver.GetLineSpan(span);

            int count = text.Length;

            foreach (var node in nodes)
            {
                switch (node.Kind)
                {
                    case NodeKind.UnaryOp:
                        FormatUnaryOp(resolver, node.AsUnaryOpLit(), index, text, operations);
                        break;
                    case NodeKind.BinaryOp:
                        FormatBinaryOp(resolver, node.AsBinaryOp(), index, text, operations);
                        break;
                    case NodeKind.Call:
                        {
                            var call = node.AsCall();
                            if (call is not null && call.Args is not null && call.Args.ChildNodes is not null && call.Args.ChildNodes.Count > 0)
                            {
                                var argCount = call.Args.ChildNodes.Count;
                                // Removes whitespace between an opening parenthesis and the first
                                // argument when both are on this line, e.g. "F(  a" becomes "F(a".
                                // If they already touch, the gap range is empty and nothing is
                                // recorded.
                                if (call.Token.Kind == TokKind.ParenOpen)
                                {
                                    var r1 = GetRange(call.Token.Span);
                                    var r2 = GetRange(call.Args.ChildNodes[0].GetCompleteSpan());
                                    if (r1.EndPoint.Y == r2.StartPoint.Y)
                                    {
                                        var range1 = GetTextRange(index, count, new Range(r1.EndPoint, r2.StartPoint));
                                        var range2 = GetTextRange(index, count, r2);
                                        AddUndoOperation(text, range1, range2, string.Empty, operations);
                                    }
                                }

                                // For each pair of adjacent arguments on this line, the first
                                // operation deletes whitespace after the left argument and the
                                // second replaces whitespace before the right one with a single
                                // space; "F(a ,b)" becomes "F(a, b)". A gap that already equals
                                // the delimiter is left alone.
                                for (int i = 0; i < argCount - 1; i++)
                                {
                                    var node1 = call.Args.ChildNodes[i];
                                    var node2 = call.Args.ChildNodes[i + 1];
                                    // Formatting of the remaining separators stops at the first
                                    // argument that contains a parse error.
                                    if (ContainsError(node2))
                                        break;

                                    var r1 = GetRange(node1.GetCompleteSpan());
                                    var r2 = GetRange(node2.GetCompleteSpan());
                                    if (r1.EndPoint.Y == r2.StartPoint.Y)
                                    {
                                        var range1 = GetTextRange(index, count, r1);
                                        var range2 = GetTextRange(index, count, r2);
                                        var range = GetTextRange(index, count, new Range(r1.EndPoint, r2.StartPoint));
                                        AddUndoOperation(text, range1, range, string.Empty, operations);
                                        AddUndoOperation(text, range, range2, ' '.ToString(), operations);
                                    }
                                }

                                // Removes whitespace between the last argument and the closing
                                // parenthesis when both are on this line, e.g. "F(a )" becomes
                                // "F(a)".
                                if (call.ParenClose is not null)
                                {
                                    var n = call.Args.ChildNodes[argCount - 1];
                                    var r1 = GetRange(n.GetCompleteSpan());
                                    var r2 = GetRange(call.ParenClose.Span);
                                    if (r1.EndPoint.Y == r2.StartPoint.Y)
                                    {
                                        var range1 = GetTextRange(index, count, r1);
                                        var range2 = GetTextRange(index, count, new Range(r1.EndPoint, r2.EndPoint));
                                        AddUndoOperation(text, range1, range2, string.Empty, operations);
                                    }
                                }
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Resolves the hovered position to the innermost syntax node and tries, in this order,
        /// call, dotted name, first name, parent, self and As nodes, returning the first that
        /// yields information. Returns null when state is missing, no node is found, or no kind
        /// matches.
        /// </summary>
        public virtual IQuickInfo GetQuickInfo(Point position)
        {
            var root = owner.SyntaxRoot;
            if (root is null)
                return null;
            var strings = ((Parser)owner).Strings;
            var spanResolver = owner.Resolver;
            var scope = owner.PowerFxScope;
            var evaluator = owner.Evaluator;
            if (strings is null || scope is null || evaluator is null || spanResolver is null)
                return null;
            int index = spanResolver.GetPos(position);
            var node = FindNodeVisitor.Run(root, index);
            if (node is null)
                return null;
            CallNode callNode = node.AsCall();
            if (callNode is not null)
            {
                // Call, parent, self and As info require binding, so the full text is re-checked
                // and bound on each hover; a null binding makes GetInfo unreachable and the kind
                // is skipped.
                var result = scope?.Check(strings.Text);
                var info = ((Engine)evaluator.RecalcEngine).ComputeBinding(result).Item1?.GetInfo(callNode);
                // An unresolved function leaves info.Function null; the node then falls through to
                // the later kinds, which do not match a call, so the result is null.
                if (info is not null && info.Function is not null)
                {
                    // Image index 10 is the same one used for function suggestions in the
                    // completion list.
                    IQuickInfo r = new QuickInfo(10);
                    var s = info.Function!.Name;
                    var v = info.Function.GetDisplayName(owner.IsKnownFunction(info.Function.Name), r.UseHtmlFormatting, LexerColors);
                    string v2 = info.Function.Description;
                    if (!string.IsNullOrEmpty(v2))
                    {
                        // The description goes on a new line; in HTML mode it is escaped with
                        // ToHtml and joined with the configured break tag instead of CR LF.
                        v += r.UseHtmlFormatting ? SyntaxConsts.DefaultBrTag + v2.ToHtml() : "\r\n" + v2;
                    }

                    r.Text = v;
                    r.Symbol = s;
                    r.Images = ScaledImages;
                    return r;
                }
            }

            var dottedNameNode = node.AsDottedName();
            if (dottedNameNode is not null)
            {
                var name = dottedNameNode.GetName();
                var displayName = dottedNameNode.GetDisplayName();
                // The name's display text is evaluated as a formula; the resulting value's type
                // picks the icon and type prefix, and a null value gives no icon and no prefix.
                var value = evaluator.Eval(displayName);
                // When enabled, the evaluated value is shown on a second line under the name, for
                // example "x" followed by "5".
                if (owner.EvaluateQuickInfo)
                {
                    var result = PowerFXEvaluator.EvalResultToString(value, false);
                    if (!string.IsNullOrEmpty(result))
                        displayName = string.Format("{0}\r\n{1}", displayName, result);
                }

                IQuickInfo r = new QuickInfo(GetSuggestionImageIndex(value?.Type));
                var text = GetDataType(value?.Type);
                // A value with a known type is prefixed with its short type name, e.g. a Number
                // variable x shows as "number x"; an unknown type shows the name alone.
                r.Text = string.IsNullOrEmpty(text)
                    ? displayName
                    : string.Format("{0} {1}", text.GetDataType(r.UseHtmlFormatting, LexerColors), displayName);
                r.Symbol = name;
                r.Images = ScaledImages;
                return r;
            }

            // A single identifier is handled the same way as the dotted name above.
            var firstNameNode = node.AsFirstName();
            if (firstNameNode is not null)
            {
                var name = firstNameNode.GetName();
                var displayName = firstNameNode.GetDisplayName();
                var value = evaluator.Eval(displayName);
                if (owner.EvaluateQuickInfo)
                {
                    var result = PowerFXEvaluator.EvalResultToString(value, false);
                    if (!string.IsNullOrEmpty(result))
                        displayName = string.Format("{0}\r\n{1}", displayName, result);
                }

                IQuickInfo r = new QuickInfo(GetSuggestionImageIndex(value?.Type));
                var text = GetDataType(value?.Type);
                r.Text = string.IsNullOrEmpty(text)
                    ? displayName
                    : string.Format("{0} {1}", text.GetDataType(r.UseHtmlFormatting, LexerColors), displayName);
                r.Symbol = name;
                r.Images = ScaledImages;
                return r;
            }

            // Parent, self and As nodes show only their bound name, with no icon (index -1).
            var parentNode = node.AsParent();
            if (parentNode is not null)
            {
                var result = scope?.Check(strings.Text);
                var info = ((Engine)evaluator.RecalcEngine).ComputeBinding(result).Item1?.GetInfo(parentNode);
                if (info != null)
                {
                    IQuickInfo r = new QuickInfo(-1);
                    var n = info.Name.Value;
                    var v = info.Name.Value;
                    r.Text = v;
                    r.Symbol = n;
                    r.Images = ScaledImages;
                    return r;
                }
            }

            var selfNodeNode = node.AsSelf();
            if (selfNodeNode is not null)
            {
                var result = scope?.Check(strings.Text);
                var info = ((Engine)evaluator.RecalcEngine).ComputeBinding(result).Item1?.GetInfo(selfNodeNode);
                if (info != null)
                {
                    IQuickInfo r = new QuickInfo(-1);
                    var n = info.Name.Value;
                    var v = info.Name.Value;
                    r.Text = v;
                    r.Symbol = n;
                    r.Images = ScaledImages;
                    return r;
                }
            }

            var asNode = node.AsAsNode();
            if (asNode is not null)
            {
                var result = scope?.Check(strings.Text);
                var info = ((Engine)evaluator.RecalcEngine).ComputeBinding(result).Item1?.GetInfo(asNode);
                if (info != null)
                {
                    IQuickInfo r = new QuickInfo(-1);
                    var n = info.AsIdentifier.Value;
                    var v = info.AsIdentifier.Value;
                    r.Text = v;
                    r.Symbol = n;
                    r.Images = ScaledImages;
                    return r;
                }
            }

            return null;
        }

        /// <summary>
        /// Turns each library suggestion into a list member whose category and icon come from its
        /// suggestion kind. For field, variable and value-type kinds the icon is refined from the
        /// suggestion's data type, which assumes those suggestions are IntellisenseSuggestion
        /// instances.
        /// </summary>
        public virtual void FillMembers(IEnumerable<IIntellisenseSuggestion> suggestions, IListMembers members)
        {
            foreach (var s in suggestions)
            {
                var categoryName = GetSuggestionCategory(s.Kind);
                var imageIndex = GetSuggestionImageIndex(s.Kind);
                var member = new ListMember
                {
                    Name = s.DisplayText.Text,
                    Description = s.Definition,
                    ImageIndex = imageIndex,
                    Category = GetCodeCompletionCategory(categoryName, imageIndex),
                };
                if (IsTypedSuggestionKind(s.Kind))
                {
                    var kind = ((IntellisenseSuggestion)s).Type?.Kind;
                    if (kind != null)
                    {
                        // Only enum data types change the icon (to 6); numbers, strings and other
                        // kinds keep the kind-based index.
                        member.ImageIndex = GetSuggestionImageIndex((DKind)kind, member.ImageIndex);
                    }
                }

                members.Add(member);
            }

            static bool IsTypedSuggestionKind(SuggestionKind kind) =>
                kind == SuggestionKind.Field ||
                kind == SuggestionKind.GlobalVariable ||
                kind == SuggestionKind.LocalVariable ||
                kind == SuggestionKind.Variable ||
                kind == SuggestionKind.ValueType;
        }

        /// <summary>
        /// Adds one member per signature, each marked with the same active parameter, then selects
        /// the active signature. The lexer colors are read once and reused for every signature.
        /// </summary>
        public virtual void FillParameterInfo(
            SignatureInformation[] signatures,
            IParameterInfo members,
            int activeSignature,
            int activeParameter)
        {
            var useHtmlFormatting = members.UseHtmlFormatting;
            var colors = LexerColors;
            for (int i = 0; i < signatures.Length; i++)
            {
                var s = signatures[i];
                FillParameterSignature(members, s, activeParameter, useHtmlFormatting, colors);
            }

            members.SelIndex = activeSignature;
        }

        /// <summary>
        /// Calls collapse to the name of the called function; lists, records and tables collapse to
        /// "..."; any other kind is not collapsible.
        /// </summary>
        public virtual bool IsCollapsible(TexlNode node, out string outlineText)
        {
            outlineText = "...";
            switch (node.Kind)
            {
                case NodeKind.Call:
                    outlineText = (string)(node as CallNode).Head.Name;
                    return true;
                case NodeKind.List:
                case NodeKind.Record:
                case NodeKind.Table:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Enforces exactly one space on each side of a binary operator: "a+b" and "a   +b" both
        /// become "a + b". The whole expression is skipped if either operand tree contains a parse
        /// error.
        /// </summary>
        protected void FormatBinaryOp(PowerFxParser.SpanResolver resolver, BinaryOpNode node, int index, string text, ITextUndoList operations)
        {
            Range GetRange(Span span) => resolver.GetLineSpan(span);

            if (ContainsError(node))
                return;
            if (node.Left is not null && node.Right is not null)
            {
                int count = text.Length;
                var r1 = GetRange(node.Left.GetCompleteSpan());
                var r2 = GetRange(node.Right.GetCompleteSpan());
                var l = GetRange(node.Token.Span);
                var range1 = GetTextRange(index, count, r1);
                var range2 = GetTextRange(index, count, r2);
                var l2 = GetTextRange(index, count, l);
                AddUndoOperation(text, range1, l2, ' '.ToString(), operations);
                AddUndoOperation(text, l2, range2, ' '.ToString(), operations);
            }
        }

        /// <summary>
        /// Removes whitespace between a unary operator and its operand on whichever side the
        /// operand lies. For a prefix operator, "- x" becomes "-x": the first call finds a negative
        /// gap and records nothing. For a postfix operator, "x %" becomes "x%": the second call
        /// sees an empty range after the token and records nothing.
        /// </summary>
        protected void FormatUnaryOp(PowerFxParser.SpanResolver resolver, UnaryOpNode node, int index, string text, ITextUndoList operations)
        {
            Range GetRange(Span span) => resolver.GetLineSpan(span);

            if (ContainsError(node))
                return;
            if (node.Child is not null)
            {
                int count = text.Length;
                var r1 = GetRange(node.Child.GetCompleteSpan());
                var r2 = GetRange(node.GetCompleteSpan());
                var l = GetRange(node.Token.Span);
                var range1 = GetTextRange(index, count, r1);
                var range2 = GetTextRange(index, count, new Range(l.EndPoint, r2.EndPoint));
                var range = GetTextRange(index, count, l);
                AddUndoOperation(text, range1, range, string.Empty, operations);
                AddUndoOperation(text, range, range2, string.Empty, operations);
            }
        }

        /// <summary>
        /// Walks up from the innermost node at the position to the nearest enclosing call; returns
        /// null when the root is missing or no ancestor is a call.
        /// </summary>
        protected TexlNode GetCallNode(Point position)
        {
            var root = owner.SyntaxRoot;
            var spanResolver = owner.Resolver;
            if (root is not null)
            {
                var node = FindNodeVisitor.Run(root, spanResolver.GetPos(position));
                while (node is not null)
                {
                    if (node.Kind == NodeKind.Call)
                        break;
                    node = node.Parent;
                }

                return node;
            }

            return null;
        }

        /// <summary>
        /// Ranges are column pairs on one line (X start, Y end) and both must be non-empty. The gap
        /// runs from the end of range1, pulled back over trailing spaces and tabs, to the start of
        /// range2, pushed forward over leading spaces and tabs. Returns false when the gap is
        /// negative (range2 starts before range1 ends) or already equals the delimiter.
        /// </summary>
        protected bool CanModify(
            string text,
            Point range1,
            Point range2,
            string delimiter,
            out int start,
            out int len)
        {
            if (range1.X != range1.Y && range2.X != range2.Y)
            {
                start = range1.Y;
                while (start > 0 && (text[start - 1] == ' ' || text[start - 1] == '\t'))
                    start--;

                len = text.Length;
                int i = range2.X;
                while (i < len && (text[i] == ' ' || text[i] == '\t'))
                    i++;

                len = i - start;
                // The length check is evaluated first, so Substring is never called with a
                // negative length.
                bool result = len >= 0 && text.Substring(start, len) != delimiter;
                return result;
            }
            else
            {
                start = 0;
                len = 0;
                return false;
            }
        }

        /// <summary>
        /// Records a replacement of the gap between two ranges with `delimiter`. A zero-length gap
        /// with a non-empty delimiter becomes an insertion, as when a missing space is added after
        /// a comma.
        /// </summary>
        protected void AddUndoOperation(
            string text,
            Point range1,
            Point range2,
            string delimiter,
            IList<ITextUndo> operations)
        {
            if (CanModify(text, range1, range2, delimiter, out var start, out var len))
            {
                if (len > 0 || delimiter != string.Empty)
                    operations.Add(new TextUndo(start, len, delimiter, null));
            }
        }

        protected Point GetTextRange(int index, int len, IRange range)
        {
            var p = Point.Empty;
            if (range.StartPoint.Y == index)
            {
                p.X = range.StartPoint.X;
            }
            else if (range.StartPoint.Y > index)
            {
                p.X = len;
            }

            p.Y = len;
            if (range.EndPoint.Y == index)
            {
                p.Y = range.EndPoint.X;
            }
            else if (range.EndPoint.Y < index)
            {
                p.Y = 0;
            }

            p = new Point(Math.Min(Math.Max(p.X, 0), len), Math.Min(Math.Max(p.Y, 0), len));
            return p.X < p.Y ? p : Point.Empty;
        }

        protected virtual void FillParameterSignature(
            IParameterInfo members,
            SignatureInformation signature,
            int activeParameter,
            bool useFormatting,
            Color[] colors)
        {
            var member = members.CreateListMember();
            // The lazy pattern deletes each parenthesised part, so a label like "If(cond, then)"
            // leaves just "If" for the colored method name.
            var methodName = Regex.Replace(signature.Label, @"\(.*?\)", string.Empty);
            member.Name = methodName.GetMethodName(owner.IsKnownFunction(methodName), useFormatting, colors);
            FillParameters(member, signature, useFormatting, colors);
            string description = signature.Documentation;
            member.Description = useFormatting ? description.ToHtml() : description;
            // Every signature gets the same active parameter index from signature help.
            member.CurrentParamIndex = activeParameter;
            AddMember(members, member);
        }

        protected virtual void FillParameters(
            IListMember member,
            SignatureInformation signature,
            bool useFormatting,
            Color[] colors)
        {
            // Each parameter uses its label as both name and text; descriptions are HTML-escaped
            // only in HTML mode.
            member.Parameters = new ParameterMembers();
            foreach (var p in signature.Parameters)
            {
                var parameter = member.Parameters.AddParameterMember();
                parameter.Name = p.Label;
                parameter.Text = p.Label;
                var description = p.Documentation;
                parameter.Description = useFormatting ? description.ToHtml() : description;
            }
        }

        protected override void LoadImages()
        {
            if (LoadImagesFunc == null)
                return;

            var a = typeof(PowerFxRepository).Assembly;

            // Resource names combine a fixed base name, ImagesResourceNameSuffix and ".png", with
            // a separate strip for high-DPI displays.
            internalImages = LoadImagesFunc(a, "Veldevik.Syntax.Parsers.PowerFX.Images.FxImagesAlpha" + ImagesResourceNameSuffix + ".png");
            internalImagesHighDpi = LoadImagesFunc(a, "Veldevik.Syntax.Parsers.PowerFX.Images.FxImagesAlphaHighDpi" +
                ImagesResourceNameSuffix + ".png");
        }

        protected CodeCompletionCategory GetCodeCompletionCategory(string name, int imageIndex)
        {
            // The first call for a name fixes its image; later calls with a different index reuse
            // the cached category. A negative index gives a category with no image.
            if (!categories.TryGetValue(name, out CodeCompletionCategory category))
            {
                category = new CodeCompletionCategory(
                    name,
                    name,
                    name,
                    imageIndex < 0 ? null : imageIndex,
                    null);

                categories[name] = category;
            }

            return category;
        }

        protected virtual bool IsDelimiter(string s, int pos)
        {
            var c = s[pos];
            // Any character up to and including space (control characters, tab, space) counts as a
            // delimiter, as does any punctuation in the table.
            return c <= ' ' || delimTable.Contains(c);
        }

        /// <summary>
        /// Short type names for the quick-info prefix. Color is reported as "enum" and all three
        /// date kinds as "date"; any other type returns empty so only the name is shown.
        /// </summary>
        private static string GetDataType(FormulaType kind)
        {
            if (kind is null)
                return string.Empty;
            if (kind.Equals(FormulaType.Boolean))
                return "bool";
            if (kind.Equals(FormulaType.Date) || kind.Equals(FormulaType.DateTime) || kind.Equals(FormulaType.DateTimeNoTimeZone))
                return "date";
            if (kind.Equals(FormulaType.Color))
                return "enum";
            if (kind.Equals(FormulaType.Number) || kind.Equals(FormulaType.Decimal))
                return "number";
            if (kind.Equals(FormulaType.String))
                return "string";
            if (kind._type.IsEnum)
                return "enum";
            return string.Empty;
        }

        private static int GetSuggestionImageIndex(FormulaType kind)
        {
            if (kind is null)
                return -1;

            // Records are tested first, so a record type gets 3 even if a later test would also
            // match; enums get 6, primitives 8, anything else no icon.
            if (kind._type.IsRecord || kind._type.IsRecordNonObjNull)
                return 3;

            if (kind._type.IsEnum)
            {
                return 6;
            }

            if (kind._type.IsPrimitive)
            {
                return 8;
            }

            return -1;
        }

        /// <summary>
        /// Refines a kind-based icon from a data type: only enum kinds switch to 6; numbers,
        /// strings and all other kinds keep the given index.
        /// </summary>
        private static int GetSuggestionImageIndex(DKind kind, int index) => kind switch
        {
            DKind.Number or DKind.String or DKind.Decimal => index,
            DKind.Enum or DKind.HyperlinkEnum => 6,
            _ => index,
        };

        /// <summary>
        /// Unlike the FormulaType overload, this mapping keeps "datetime" apart from "date" and
        /// "decimal" apart from "number".
        /// </summary>
        private static string GetDataType(DKind kind) => kind switch
        {
            DKind.Boolean => "bool",
            DKind.DateTime or DKind.DateTimeNoTimeZone => "datetime",
            DKind.Date => "date",
            DKind.Enum or DKind.HyperlinkEnum => "enum",
            DKind.Number => "number",
            DKind.Decimal => "decimal",
            DKind.String => "string",
            _ => string.Empty,
        };

        /// <summary>
        /// Indices into the loaded image strip for each suggestion kind; -1 means no icon.
        /// </summary>
        private static int GetSuggestionImageIndex(SuggestionKind kind) => kind switch
        {
            SuggestionKind.Function => 10,
            SuggestionKind.Keyword => 44,
            SuggestionKind.Field => 48,
            SuggestionKind.GlobalVariable => 8,
            SuggestionKind.LocalVariable => 48,
            SuggestionKind.Type => 6,
            SuggestionKind.Unit => 44,
            SuggestionKind.Variable => 48,
            SuggestionKind.Method => 10,
            SuggestionKind.OptionSet => 10,
            SuggestionKind.ValueType => 48,
            _ => -1,
        };

        /// <summary>
        /// Category names for grouping completion entries; unlisted kinds go to "Uncategorized".
        /// </summary>
        private static string GetSuggestionCategory(SuggestionKind kind) => kind switch
        {
            SuggestionKind.Function => ParserConsts.FunctionCategory,
            SuggestionKind.Keyword => ParserConsts.KeywordCategory,
            SuggestionKind.Field => ParserConsts.VariableCategory,
            SuggestionKind.GlobalVariable => ParserConsts.FieldCategory,
            SuggestionKind.LocalVariable => ParserConsts.VariableCategory,
            SuggestionKind.Type => ParserConsts.EnumCategory,
            SuggestionKind.Unit => ParserConsts.KeywordCategory,
            SuggestionKind.Variable => ParserConsts.VariableCategory,
            SuggestionKind.Method => ParserConsts.FunctionCategory,
            SuggestionKind.OptionSet => ParserConsts.FunctionCategory,
            SuggestionKind.ValueType => ParserConsts.VariableCategory,
            _ => "Uncategorized",
        };

        /// <summary>
        /// Recurses only through binary operator operands, so an error nested inside a call or
        /// unary operand is not detected here.
        /// </summary>
        private bool ContainsError(TexlNode node)
        {
            if (node.AsError() is not null)
                return true;
            var bo = node.AsBinaryOp();
            return bo is not null &&
                (ContainsError(bo.Left) ||
                ContainsError(bo.Right));
        }

        /// <summary>
        /// Converts the replacement offset to a point and scans right to the next delimiter to find
        /// the end and text of the word being completed. For example, with line text "Filter(x)"
        /// and start column 0, the scan stops at '(' and gives end column 6 and name "Filter". When
        /// the start column is at or past the line's end, start is still set but end stays empty
        /// and name null. Returns false only when the owner has no resolver.
        /// </summary>
        private bool CalculateListMembersPosition(
            int index,
            string text,
            out Point start,
            out Point end,
            out string name)
        {
            start = Point.Empty;
            end = Point.Empty;
            name = null;
            var resolver = owner.Resolver;
            if (resolver is not null)
            {
                start = resolver.GetPosition(index);

                if (start.X < text.Length)
                {
                    var i = Math.Min(start.X, text.Length);
                    while (i > start.X && IsDelimiter(text, i - 1))
                        i--;
                    i = Math.Min(start.X, text.Length);
                    while (i < text.Length && !IsDelimiter(text, i))
                        i++;
                    end = new Point(i, start.Y);
                    name = text.Substring(start.X, end.X - start.X);
                }

                return true;
            }

            return false;
        }

        private void UpdateDelimTable()
        {
            delimTable.Clear();
            // Only punctuation is listed; spaces, tabs and control characters are caught by the c
            // <= ' ' test in IsDelimiter.
            foreach (var item in ";.,:'\"{}[]()?!@$%^&*-+=|\\/<>".ToCharArray())
            {
                delimTable.Add(item);
            }
        }
    }
}
