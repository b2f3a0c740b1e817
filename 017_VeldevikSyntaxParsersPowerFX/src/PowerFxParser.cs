using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Veldevik.Common;
using Veldevik.Syntax.CodeCompletion;
using Microsoft.PowerFx;
using Microsoft.PowerFx.Core.Parser;
using Microsoft.PowerFx.Intellisense;
using Microsoft.PowerFx.Syntax;
using Microsoft.PowerFx.Types;

namespace Veldevik.Syntax.Parsers.PowerFX
{
#pragma warning disable CS1591
    /// <summary>
    /// Represents a basic syntax parser for programs written in Microsoft Power Fx language, which was introduced by Microsoft as a common expression language 
    /// for Power Apps, the Dataverse platform, server-side rules and workflow engines. 
    /// Power Fx is formula-based which helps to simplify the understanding and maintenance of business logic because there are no side effects. 
    /// Power Fx uses functions and operators like spreadsheets, to make it easy to learn and use.
    /// </summary>
    [ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class PowerFxParser : SyntaxParser
#pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets default <see cref="SyntaxOptions"/> for <see cref="PowerFxParser"/>.
        /// </summary>
        public static SyntaxOptions DefaultFxSyntaxOptions { get; set; }
            = (SyntaxOptions)528751;

        /// <summary>
        /// Represents a tokenizer for the PowerFx language.
        /// </summary>
        public class Tokenizer
        {
            private object tokenSync = new object();
            private TokenList tokens = new TokenList(0);
            private IDictionary<string, int> knownOperatos;
            private IDictionary<string, int> knownEnums;
            private IDictionary<string, int> knownFunctions;
            private PowerFxParser parser;
            private SpanResolver resolver;

            /// <summary>
            /// Initializes a new instance of the <see cref="Tokenizer"/> class.
            /// </summary>
            /// <param name="parser">The parser.</param>
            public Tokenizer(PowerFxParser parser)
            {
                this.parser = parser;
            }

            /// <summary>
            /// Gets a dictionary of known operators.
            /// </summary>
            public IDictionary<string, int> KnownOperators
            {
                get
                {
                    if (knownOperatos == null)
                        InitKnownOperators();
                    return knownOperatos;
                }
            }

            /// <summary>
            /// Gets a list of known enums.
            /// </summary>
            public IDictionary<string, int> KnownEnums
            {
                get
                {
                    if (knownEnums == null)
                        InitKnownEnums();
                    return knownEnums;
                }
            }

            /// <summary>
            /// Gets a list of known functions.
            /// </summary>
            public IDictionary<string, int> KnownFunctions
            {
                get
                {
                    if (knownFunctions == null)
                        InitKnownFunctions();
                    return knownFunctions;
                }
            }

            /// <summary>
            /// Gets a value indicating whether the Tokenizer is initialized.
            /// </summary>
            public bool Initialized
            {
                get
                {
                    lock (tokenSync)
                    {
                        // True only after Parse has produced a list with at least one line entry.
                        return tokens != null && tokens.Count > 0;
                    }
                }
            }

            /// <summary>
            /// Gets the number of tokens that have been parsed.
            /// </summary>
            public int ParsedCount
            {
                get
                {
                    lock (tokenSync)
                    {
                        return tokens != null ? tokens.Count : 0;
                    }
                }
            }

            /// <summary>
            /// Clears all previously parsed source code tokens.
            /// </summary>
            public void Clear()
            {
                lock (tokenSync)
                {
                    if (tokens != null)
                    {
                        tokens.Clear();
                        // Set to null rather than an empty list, so Initialized is false and
                        // ParsedCount is 0 until the next Parse.
                        tokens = null;
                    }
                }
            }

            /// <summary>
            /// Checks whether the specified line of source code has already been tokenized. 
            /// </summary>
            /// <param name="line">The line index.</param>
            /// <returns>True if the Tokenizer has already processed the specified line; otherwise false.</returns>
            public bool AlreadyParsed(int line)
            {
                return line < ParsedCount;
            }

            /// <summary>
            /// Adds the specified tokens to the Tokenizer.
            /// </summary>
            /// <param name="tokens">The tokens to add.</param>
            public virtual void AddTokens(TokenList tokens)
            {
                lock (tokenSync)
                {
                    this.tokens = tokens;
                }
            }

            /// <summary>
            /// Tokenizes the PowerFX source code using Microsoft Power Fx parser tokenizer.
            /// </summary>
            public void Parse()
            {
                var tokens = GetTokens();
                // GetTokens returns null when there is no text. Storing that null leaves the
                // tokenizer uninitialized.
                AddTokens(tokens);
            }

            /// <summary>
            /// Builds the token list from the source code.
            /// </summary>
            public void Build()
            {
                // Kept in a field because AddNode and its recursive calls resolve spans through
                // it.
                resolver = parser?.Resolver;
                var syntaxRoot = parser?.SyntaxRoot;
                if (syntaxRoot != null && resolver != null)
                    AddNode(syntaxRoot);
            }

            /// <summary>
            /// Tokenizes the PowerFX source code using the specified <paramref name="line"/> 
            /// source code line and the character color data of that <paramref name="line"/> source code line.
            /// </summary>
            /// <param name="line">The current source code line.</param>
            /// <param name="colorData">The character color data associated with the source code line.</param>
            public void ParseText(int line, ref StringItemInfo[] colorData)
            {
                // Every character is reset first, so styles from an earlier pass never survive,
                // even when the line has no tokens or the list was cleared.
                for (var i = 0; i < colorData.Length; i++)
                {
                    colorData[i].Data = 0;
                    colorData[i].TextStyle = TextStyle.None;
                }

                lock (tokenSync)
                {
                    if (tokens == null)
                        return;

                    var items = tokens.GetTokens(line, false);
                    if (items is not null)
                    {
                        var len = colorData.Length;
                        foreach (var item in items)
                        {
                            // Token lengths can exceed the line (int.MaxValue for multi-line
                            // tokens), so the loop is clamped to the length of colorData.
                            for (var i = item.Start; i < Math.Min(len, item.Start + item.Length); i++)
                            {
                                // Data holds the style plus one, so the 0 written by the reset
                                // loop above means "no token". Style 15 is stored as 16. The
                                // unchecked byte cast wraps any style above 254.
                                colorData[i].Data = unchecked((byte)(item.Style + 1));
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Returns a list of tokens (words and symbols) from the specified source code text.
            /// </summary>
            /// <returns>A reference to a <see cref="TokenList"/> containing tokens found in the source code text. </returns>
            public virtual TokenList GetTokens()
            {
                var resolver = parser?.Resolver;
                if (parser?.Strings is not null)
                {
                    // The whole text is lexed at once. Token spans are offsets into the full text,
                    // and the resolver turns them into line and column.
                    var texlTokens = global::Microsoft.PowerFx.Syntax.TexlLexer.InvariantLexer.LexSource(parser?.Strings.Text, Microsoft.PowerFx.Syntax.TexlLexer.Flags.None);
                    var tokens = new TokenList(parser.Strings.Count);
                    AddSyntaxTokens(tokens, resolver, texlTokens);
                    return tokens;
                }
                return null;
            }

            /// <summary>
            /// Occurs when the position of the source code editor caret changes.
            /// </summary>
            public void PositionChanged(int x, int y, int deltaX, int deltaY, char ch)
            {
                lock (tokenSync)
                {
                    if (tokens != null)
                        tokens.PositionChanged(x, y, deltaX, deltaY, ch);
                }
            }

            /// <summary>
            /// Checks if specified token is a knwon PowerFx function.
            /// </summary>
            public virtual bool IsKnownFunction(string name)
            {
                return KnownFunctions.ContainsKey(name);
            }

            /// <summary>
            /// Adds a token with the specified style to the tokenizer's token list at the given range.
            /// </summary>
            /// <param name="range">The range of the token in the program text.</param>
            /// <param name="style">The style of the token.</param>
            protected virtual void AddToken(Range range, int style)
            {
                int GetLength(int index)
                {
                    // Lines past the end of Strings have length 0.
                    if (parser.Strings == null || index >= parser.Strings.Count)
                        return 0;

                    return parser.Strings[index].Length;
                }

                for (var line = range.StartPoint.Y; line <= range.EndPoint.Y; line++)
                {
                    var items = tokens.GetTokens(line, true);
                    var x = line != range.StartPoint.Y ? 0 : range.StartPoint.X;
                    // Unlike AddSyntaxToken, lines before the last take their real length from
                    // Strings, or 0 for a line past the end of Strings. On the last line the
                    // length is EndPoint.X minus x, and x is 0 unless the range also starts on
                    // that line.
                    var len = line != range.EndPoint.Y ? GetLength(line) : range.EndPoint.X - x;
                    items.Add(new LineToken(line, x, len, style));
                }
            }

            /// <summary>
            /// Adds a syntax node to the token list.
            /// </summary>
            /// <param name="node">The syntax node to add.</param>
            protected virtual void AddNode(TexlNode node)
            {
                // Only call heads get a style here: 15 for names in KnownFunctions, 12 otherwise.
                // The walk descends through call arguments, tables, lists, records and
                // VariadicBase nodes. Other node kinds end the walk, so a call nested beneath them
                // keeps the lexer's style.
                var call = node.AsCall();
                if (call is not null)
                {
                    var range = resolver.GetLineSpan(call.Head.Span);
                    if (IsKnownFunction(call.Head.Name))
                        AddToken(range, 15);
                    else
                        AddToken(range, 12);
                    
                    foreach (var item in call.Args.ChildNodes)
                        AddNode(item);
                    return;
                }

                var table = node.AsTable();
                if (table is not null)
                {
                    foreach (var item in table.ChildNodes)
                        AddNode(item);
                    return;
                }

                var list = node.AsList();
                if (list is not null)
                {
                    foreach (var item in list.ChildNodes)
                        AddNode(item);
                    return;
                }

                var record = node.AsRecord();
                if (record is not null)
                {
                    foreach (var item in record.ChildNodes)
                        AddNode(item);
                    return;
                }

                if (node is VariadicBase variadic)
                {
                    foreach (var item in variadic.ChildNodes)
                        AddNode(item);
                }

            }

            /// <summary>
            /// Checks if specified token is a knwon PowerFx function.
            /// </summary>
            protected virtual bool IsKnownFunction(IdentToken token)
            {
                if (token is null)
                    return false;
                return KnownFunctions.ContainsKey(token.Name.Value);
            }

            /// <summary>
            /// Checks if specified token is a knwon PowerFx function.
            /// </summary>
            protected virtual bool IsKnownFunction(Identifier ident)
            {
                if (ident is null)
                    return false;
                return KnownFunctions.ContainsKey(ident.Name.Value);
            }

            /// <summary>
            /// Checks if specified token is a knwon PowerFx operator.
            /// </summary>
            protected virtual bool IsKnownOperator(IdentToken token)
            {
                if (token is null)
                    return false;
                return KnownOperators.ContainsKey(token.Name.Value);
            }

            /// <summary>
            /// Checks if specified token is a knwon PowerFx enum.
            /// </summary>
            protected virtual bool IsKnownEnum(IdentToken token)
            {
                if (token is null)
                    return false;
                return KnownEnums.ContainsKey(token.Name.Value);
            }

            /// <summary>
            /// Returns the style index for the specified PowerFx token.
            /// </summary>
            /// <param name="token">PowerFx token</param>
            /// <returns>Style index of the token.</returns>
            protected virtual int GetSyntaxToken(Token token)
            {
                // Style numbers match those used elsewhere. 14 is the style in KnownOperators and
                // 13 the style in KnownEnums. 5 is TokenList.TokSymbol, which editing treats as a
                // symbol. Unknown identifiers get 0.
                switch (token.Kind)
                {
                    case TokKind.Comment:
                        return 3;
                    case TokKind.Ident:
                        if (IsKnownOperator(token as IdentToken))
                            return 14;
                        if (IsKnownEnum(token as IdentToken))
                            return 13;
                        return 0;
                    case (TokKind)40:
                    case (TokKind)41:
                        return 14;
                    case (TokKind)35:
                    case (TokKind)36:
                    case (TokKind)37:
                    case (TokKind)38:
                    case (TokKind)39:
                    case (TokKind)42:
                    case (TokKind)43:
                    case (TokKind)44:
                    case (TokKind)45:
                        return 2;
                    case TokKind.NumLit:
                        return 1;
                    case (TokKind)9:
                    case (TokKind)10:
                    case (TokKind)11:
                    case (TokKind)12:
                    case (TokKind)13:
                    case (TokKind)14:
                    case (TokKind)15:
                    case (TokKind)16:
                    case (TokKind)17:
                    case (TokKind)18:
                    case (TokKind)19:
                    case (TokKind)20:
                    case (TokKind)21:
                    case (TokKind)22:
                    case (TokKind)23:
                    case (TokKind)24:
                    case (TokKind)25:
                    case (TokKind)26:
                    case (TokKind)27:
                    case (TokKind)28:
                    case (TokKind)29:
                    case (TokKind)30:
                    case (TokKind)31:
                    case (TokKind)32:
                    case (TokKind)33:
                    case (TokKind)34:
                    case (TokKind)50:
                        return 5;
                    case TokKind.StrLit:
                    case TokKind.StrInterpStart:
                    case TokKind.StrInterpEnd:
                    case TokKind.IslandStart:
                    case TokKind.IslandEnd:
                        return 7;
                    default:
                        return 6;
                }
            }

            /// <summary>
            /// Adds a syntax token to the list of tokens.
            /// </summary>
            /// <param name="tokens">The list of tokens to add to.</param>
            /// <param name="range">The range of the syntax token.</param>
            /// <param name="style">The style of the syntax token.</param>
            protected void AddSyntaxToken(TokenList tokens, Range range, int style)
            {
                for (var line = range.StartPoint.Y; line <= range.EndPoint.Y; line++)
                {
                    var items = tokens.GetTokens(line, true);
                    var x = line != range.StartPoint.Y ? 0 : range.StartPoint.X;
                    var len = line != range.EndPoint.Y ? int.MaxValue : range.EndPoint.X;
                    if (len > x)
                        items.Add(new LineToken(line, x, len - x, style));
                }
            }

            /// <summary>
            /// Adds a syntax token to the given token list based on the provided token and resolver.
            /// </summary>
            /// <param name="tokens">The token list to add the syntax token to.</param>
            /// <param name="resolver">The span resolver to use for resolving the token's span.</param>
            /// <param name="token">The token to add to the token list.</param>
            protected virtual void AddSyntaxToken(TokenList tokens, SpanResolver resolver, Token token)
            {
                var styleValue = GetSyntaxToken(token);
                // A negative style from an overriding GetSyntaxToken drops the token. The styles
                // returned in this class are never negative.
                if (styleValue >= 0)
                    AddSyntaxToken(tokens, resolver.GetLineSpan(token.Span), styleValue);
            }

            /// <summary>
            /// Adds syntax tokens to the given token list based on the given token list and resolver.
            /// </summary>
            /// <param name="tokens">The token list to add the syntax tokens to.</param>
            /// <param name="resolver">The span resolver to use for resolving the tokens' spans.</param>
            /// <param name="tokenList">The list of tokens to add to the token list.</param>
            protected virtual void AddSyntaxTokens(TokenList tokens, SpanResolver resolver, IReadOnlyList<Token> tokenList)
            {
                foreach (var item in tokenList)
                {
                    AddSyntaxToken(tokens, resolver, item);
                }
            }

            private void InitKnownOperators()
            {
                var styleValue = 14;
                knownOperatos = new Dictionary<string, int>()
                {
                    { "Self", styleValue },
                    { "Parent", styleValue },
                    { "ThisItem", styleValue },
                    { "ThisRecord", styleValue }
                };
            }

            private void InitKnownEnums()
            {
                var styleValue = 13;
                knownEnums = new Dictionary<string, int>()
                {
                    {"Color", styleValue },
                    {"DateTimeFormat", styleValue },
                    {"ErrorKind", styleValue },
                    {"SortOrder", styleValue },
                    {"StartOfWeek", styleValue },
                    {"TimeUnit", styleValue },
                    {"TraceOptions", styleValue },
                    {"TraceSeverity", styleValue },
                };
            }

            private void InitKnownFunctions()
            {
                var styleValue = 15;
                // The default comparer is case-sensitive, so "filter" is not a known function.
                knownFunctions = new Dictionary<string, int>()
                {
                    { "Abs", styleValue },
                    { "Acos", styleValue },
                    { "Acot", styleValue },
                    { "AddColumns", styleValue },
                    { "And", styleValue },
                    { "Asin", styleValue },
                    { "AsType", styleValue },
                    { "Atan", styleValue },
                    { "Atan2", styleValue },
                    { "Average", styleValue },
                    { "Blank", styleValue },
                    { "Boolean", styleValue },
                    { "Char", styleValue },
                    { "Clear", styleValue },
                    { "ClearCollect", styleValue },
                    { "Coalesce", styleValue },
                    { "Collect", styleValue },
                    { "ColorFade", styleValue },
                    { "ColorValue", styleValue },
                    { "Column", styleValue },
                    { "ColumnNames", styleValue },
                    { "Concat", styleValue },
                    { "Concatenate", styleValue },
                    { "Cos", styleValue },
                    { "Cot", styleValue },
                    { "Count", styleValue },
                    { "CountA", styleValue },
                    { "CountRows", styleValue },
                    { "Date", styleValue },
                    { "DateAdd", styleValue },
                    { "DateDiff", styleValue },
                    { "DateTime", styleValue },
                    { "DateTimeValue", styleValue },
                    { "DateValue", styleValue },
                    { "Day", styleValue },
                    { "Dec2Hex", styleValue },
                    { "Decimal", styleValue },
                    { "Degrees", styleValue },
                    { "Distinct", styleValue },
                    { "DropColumns", styleValue },
                    { "EDate", styleValue },
                    { "EncodeHTML", styleValue },
                    { "EncodeUrl", styleValue },
                    { "EndsWith", styleValue },
                    { "EOMonth", styleValue },
                    { "Error", styleValue },
                    { "Exp", styleValue },
                    { "Filter", styleValue },
                    { "Find", styleValue },
                    { "First", styleValue },
                    { "FirstN", styleValue },
                    { "Float", styleValue },
                    { "ForAll", styleValue },
                    { "GUID", styleValue },
                    { "Help", styleValue },
                    { "Hex2Dec", styleValue },
                    { "Hour", styleValue },
                    { "If", styleValue },
                    { "IfError", styleValue },
                    { "Index", styleValue },
                    { "Int", styleValue },
                    { "IsBlank", styleValue },
                    { "IsBlankOrError", styleValue },
                    { "IsEmpty", styleValue },
                    { "IsError", styleValue },
                    { "IsMatch", styleValue },
                    { "IsNumeric", styleValue },
                    { "IsToday", styleValue },
                    { "Language", styleValue },
                    { "Last", styleValue },
                    { "LastN", styleValue },
                    { "Left", styleValue },
                    { "Len", styleValue },
                    { "Ln", styleValue },
                    { "Log", styleValue },
                    { "LookUp", styleValue },
                    { "Lower", styleValue },
                    { "Match", styleValue },
                    { "MatchAll", styleValue },
                    { "Max", styleValue },
                    { "Mid", styleValue },
                    { "Min", styleValue },
                    { "Minute", styleValue },
                    { "Mod", styleValue },
                    { "Month", styleValue },
                    { "Not", styleValue },
                    { "Notify", styleValue },
                    { "Now", styleValue },
                    { "Or", styleValue },
                    { "ParseJSON", styleValue },
                    { "Patch", styleValue },
                    { "Pi", styleValue },
                    { "PlainText", styleValue },
                    { "Power", styleValue },
                    { "Proper", styleValue },
                    { "Radians", styleValue },
                    { "Rand", styleValue },
                    { "RandBetween", styleValue },
                    { "Refresh", styleValue },
                    { "Remove", styleValue },
                    { "RemoveIf", styleValue },
                    { "RenameColumns", styleValue },
                    { "Replace", styleValue },
                    { "RGBA", styleValue },
                    { "Right", styleValue },
                    { "Round", styleValue },
                    { "RoundDown", styleValue },
                    { "RoundUp", styleValue },
                    { "Second", styleValue },
                    { "Sequence", styleValue },
                    { "Set", styleValue },
                    { "ShowColumns", styleValue },
                    { "Shuffle", styleValue },
                    { "Sin", styleValue },
                    { "Sort", styleValue },
                    { "Split", styleValue },
                    { "Sqrt", styleValue },
                    { "StartsWith", styleValue },
                    { "StdevP", styleValue },
                    { "Substitute", styleValue },
                    { "Sum", styleValue },
                    { "Switch", styleValue },
                    { "Table", styleValue },
                    { "Tan", styleValue },
                    { "Text", styleValue },
                    { "Time", styleValue },
                    { "TimeValue", styleValue },
                    { "TimeZoneOffset", styleValue },
                    { "Today", styleValue },
                    { "Trace", styleValue },
                    { "Trim", styleValue },
                    { "TrimEnds", styleValue },
                    { "Trunc", styleValue },
                    { "UniChar", styleValue },
                    { "Upper", styleValue },
                    { "Value", styleValue },
                    { "VarP", styleValue },
                    { "Weekday", styleValue },
                    { "With", styleValue },
                    { "Year", styleValue }
                };
            }
        }

        /// <summary>
        /// Represents a token found in PowerFX language source code.
        /// </summary>
        public class LineToken
        {
            /// <summary>
            /// Initializes a new instance of <see cref="LineToken"/> class.
            /// </summary>
            /// <param name="line">Line index.</param>
            /// <param name="start">Starting character index.</param>
            /// <param name="len">Length in symbols.</param>
            /// <param name="style">Style of the token.</param>
            public LineToken(int line, int start, int len, int style)
            {
                Line = line;
                Start = start;
                Length = len;
                Style = style;
            }

            /// <summary>
            /// Line index.
            /// </summary>
            public int Line { get; set; }

            /// <summary>
            /// Starting character index.
            /// </summary>
            public int Start { get; set; }

            /// <summary>
            /// Style of the token.
            /// </summary>
            public int Style { get; set; }

            /// <summary>
            /// Length in symbols.
            /// </summary>
            public int Length { get; set; }

            /// <summary>
            /// Clones this class.
            /// </summary>
            public LineToken Clone()
            {
                // Splits and joins copy tokens through Clone, so the lists of two lines never
                // share a token instance.
                return new LineToken(Line, Start, Length, Style);
            }
        }

        /// <summary>
        /// Represents a list of <see cref="LineToken"/> tokens. The list is indexed by source code line index.
        /// </summary>
        public class TokenList : List<IList<LineToken>>
        {
            /// <summary>
            /// Must equal the style GetSyntaxToken returns for symbol tokens, because
            /// PositionChangedX handles tokens of this style specially.
            /// </summary>
            const int TokSymbol = 5;
            
            /// <summary>
            /// Initializes a new instance of the <see cref="TokenList"/> class with the specified capacity.
            /// </summary>
            /// <param name="capacity">The initial capacity of the <see cref="TokenList"/>.</param>
            public TokenList(int capacity)
            {
                // This only reserves room. Count stays 0 until GetTokens pads the list.
                Capacity = capacity;
            }

            /// <summary>
            /// Called by source code editor when vertical position of caret changed.
            /// </summary>
            public void PositionChangedY(int x, int y, int deltaY)
            {
                if (deltaY == 0 || y < 0 || y >= Count)
                    return;

                if (deltaY > 0)
                {
                    for (var i = 0; i < deltaY; i++)
                        Add(null);

                    // With deltaY > 0, the lines after y move down by deltaY. Line y+deltaY ends
                    // up holding the original list object of line y, and line y is then replaced
                    // by clones of the tokens that start at or before x. Example: y=2, deltaY=1,
                    // Count=5. One null is appended, entries 2..4 move to 3..5, and entry 2 is
                    // rebuilt.
                    for (var i = Count - 1; i >= y + deltaY; i--)
                        this[i] = this[i - deltaY];

                    // Lines strictly between y and y+deltaY are new and start without tokens. With
                    // deltaY = 1 this loop does nothing.
                    for (var i = y + 1; i < y + deltaY; i++)
                        this[i] = null;

                    this[y] = CopyNextTokens(y, x);
                }
                else
                {
                    for (var i = y; i < Count + deltaY - 1; i++)
                    {
                        if (i == y)
                            this[i] = CopyPrevTokens(this[i], i - deltaY, x);
                        else
                            this[i] = this[i - deltaY];
                    }

                    // Entries are trimmed from the end. The Count check stops removal once the
                    // list is empty.
                    for (var i = 0; i <= -deltaY; i++)
                    {
                        if (Count == 0)
                            break;
                        RemoveAt(Count - 1);
                    }
                }
            }

            /// <summary>
            /// Called by source code editor when horizontal position of caret changed.
            /// </summary>
            public void PositionChangedX(int x, int y, int deltaX, char ch)
            {
                if (deltaX == 0 || y < 0 || y >= Count)
                    return;

                var items = this[y];
                if (items is null)
                    return;

                foreach (var item in items)
                {
                    if (item.Start >= x)
                    {
                        if (item.Start == x && item.Length == 1 && IsSymbolStyle(item.Style))
                            item.Length = 0;
                        item.Start += deltaX;
                        item.Start = Math.Max(item.Start, 0);
                    }
                    else if (deltaX < 0 && item.Start >= x + deltaX)
                    {
                        item.Length += deltaX;
                        item.Length = Math.Max(item.Length, 0);
                    }
                    else if (((item.Start + item.Length) >= x && deltaX > 0) || ((item.Start + item.Length) > x && deltaX < 0))
                    {
                        // The exception is when the typed character is punctuation or a separator,
                        // or the token is a symbol. In those cases the new character stays outside
                        // the token.
                        if (!(item.Start + item.Length == x && deltaX > 0 && (IsStopChar(ch) || IsSymbolStyle(item.Style))))
                        {
                            // A token whose length is exactly int.MaxValue runs to the end of the
                            // line, and adding deltaX to it would overflow, so its length is left
                            // unchanged.
                            item.Length += item.Length == int.MaxValue ? 0 : deltaX;
                            item.Length = Math.Max(item.Length, 0);
                        }
                    }
                }
            }

            /// <summary>
            /// Called by source code editor when position of caret changed.
            /// </summary>
            public void PositionChanged(int x, int y, int deltaX, int deltaY, char ch)
            {
                if (y < 0 || x < 0)
                    return;

                if (deltaY > 0)
                {
                    PositionChangedY(x, y, deltaY);
                    // After a split, the text that followed the caret lives on line y+deltaY. Its
                    // column shift is therefore applied there, after PositionChangedY has moved
                    // the list.
                    PositionChangedX(x, y + deltaY, deltaX, ch);
                }
                else if (deltaY < 0)
                {
                    // On a join, the column shift is applied to the lower line first, from column
                    // 0. This way the tokens CopyPrevTokens copies up into line y already carry
                    // their new columns.
                    PositionChangedX(0, y - deltaY, deltaX, ch);
                    PositionChangedY(x, y, deltaY);
                }
                else
                    PositionChangedX(x, y, deltaX, ch);
            }

            /// <summary>
            /// Gets list of tokens. Can create new list if neccessary.
            /// </summary>
            public IList<LineToken> GetTokens(int index, bool add)
            {
                if (index < 0)
                    return null;

                // Even a read with add set to false pads the list with nulls up to index.
                // ParsedCount and AlreadyParsed therefore grow to cover any line that was queried,
                // including lines queried by ParseText.
                while (index >= Count)
                    Add(null);

                var result = this[index];
                if (result is null && add)
                {
                    result = new List<LineToken>();
                    this[index] = result;
                }
                return result;
            }

            /// <summary>
            /// Adds specified tokens.
            /// </summary>
            public void AddTokens(IList<LineToken> tokens)
            {
                if (tokens != null && tokens.Count > 0)
                {
                    // All tokens are assumed to share the line of the first one. That line's entry
                    // is replaced, and the GetTokens call pads the list so the index exists.
                    var index = tokens[0].Line;
                    var _ = GetTokens(index, false);
                    this[index] = tokens;
                }
            }

            /// <summary>
            /// When position in source code changed call to this function to update <see cref="LineToken.Start"/>
            /// fields of tokens in the source code line with the given index.
            /// </summary>
            /// <param name="index">Position of the token in the source code line.</param>
            /// <param name="start">New source code line change start position.</param>
            /// <returns>New list of tokens.</returns>
            private IList<LineToken> CopyNextTokens(int index, int start)
            {
                if (this[index] is null)
                    return null;
                IList<LineToken> result = new List<LineToken>();
                foreach (var item in this[index])
                {
                    // A token that starts at or before the split point stays on this line with its
                    // full length. Tokens starting after it are left out.
                    if (item.Start <= start)
                        result.Add(item.Clone());
                }
                return result;
            }

            /// <summary>
            /// When position in source code changed call to this function to update <see cref="LineToken.Length"/>
            /// fields of tokens in the source code line with the given index.
            /// </summary>
            /// <param name="index">Position of the token in the source code line.</param>
            /// <param name="start">New source code line change start position.</param>
            /// <returns>New list of tokens.</returns>
            private IList<LineToken> CopyPrevTokens(IList<LineToken> tokens, int index, int start)
            {
                // If there is no target list, a new one is made only when the source line has
                // tokens. If both are null, the result is null.
                IList<LineToken> result = tokens ?? (this[index] != null ? new List<LineToken>() : null);

                if (result != null && this[index] != null)
                {
                    foreach (var item in this[index])
                    {
                        if (item.Start >= start)
                            result.Add(item.Clone());
                    }
                }

                return result;
            }

            private bool IsSymbolStyle(int style)
            {
                return style == TokSymbol;
            }

            private bool IsStopChar(char ch)
            {
                // ch is 0 when the caret is outside the text, and 0 never counts as a stop
                // character.
                return ch > 0 && (char.IsPunctuation(ch) || char.IsSeparator(ch));
            }
        }

        /// <summary>
        /// Provides methods for resolving spans of source code lines.
        /// </summary>
        public class SpanResolver
        {
            internal struct LineSpan
            {
                public int Line;
                public int Start;
                public int End;

                public LineSpan(int line, int start, int end)
                {
                    Line = line;
                    Start = start;
                    End = end;
                }
            }

            private LineSpan lastSpan;
            private readonly SortList<LineSpan> lines = new SortList<LineSpan>();
            private readonly SpanComparer spanComparer = new SpanComparer();

            private class SpanComparer : IComparer<LineSpan>
            {
                public int Compare(LineSpan x, LineSpan y)
                {
                    // This comparison is not symmetric. x is a line span, and y carries the
                    // searched position in its Start. A result of 0 means the position lies in
                    // [x.Start, x.End).
                    if (x.Start <= y.Start && x.End > y.Start)
                        return 0;
                    return x.Start - y.Start;
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="SpanResolver"/> class with the given list of strings.
            /// </summary>
            /// <param name="strings">The list of strings to resolve.</param>
            public SpanResolver(IList<string> strings)
            {
                var pos = 0;
                for (var i = 0; i < strings.Count; i++)
                {
                    var item = strings[i];
                    lines.Add(new LineSpan(i, pos, pos + item.Length + 2)); // Add cr and lf
                    pos += item.Length + 2;
                }
            }

            /// <summary>
            /// Gets the start position of the specified line.
            /// </summary>
            /// <param name="line">The line number.</param>
            /// <returns>The start position of the line.</returns>
            public int GetLineSpanStart(int line)
            {
                if (line < 0 || line >= lines.Count)
                    return -1;
                return lines[line].Start;
            }

            /// <summary>
            /// Gets the end position of the specified line.
            /// </summary>
            /// <param name="line">The line number.</param>
            /// <returns>The end position of the line.</returns>
            public int GetLineSpanEnd(int line)
            {
                if (line < 0 || line >= lines.Count)
                    return -1;

                return lines[line].End;
            }

            /// <summary>
            /// Gets the span of the specified line.
            /// </summary>
            /// <param name="span">The span to get the line for.</param>
            /// <returns>The range of the line.</returns>
            public Range GetLineSpan(Microsoft.PowerFx.Syntax.Span span)
            {
                LineSpan start = FindLineSpan(span.Min);
                LineSpan end = FindLineSpan(span.Lim);

                return new Range(new Point(span.Min - start.Start, start.Line), new Point(span.Lim - end.Start, end.Line));
            }

            /// <summary>
            /// Gets the absolute position in the source code.
            /// </summary>
            /// <param name="position">The position in the source code.</param>
            public int GetPos(Point position)
            {
                // Lines past the end return -1.
                if (position.Y < lines.Count)
                    return lines[position.Y].Start + position.X;
                return -1;
            }

            /// <summary>
            /// Gets the position in source code given absolute position.
            /// </summary>
            /// <param name="absPos">Absolute position in the source code.</param>
            /// <returns>The position as character and line index.</returns>
            public Point GetPosition(int absPos)
            {
                Point result = Point.Empty;
                LineSpan span = FindLineSpan(absPos);
                result.Y = span.Line;
                result.X = absPos - span.Start;
                return result;
            }

            private LineSpan FindLineSpan(int position)
            {
                LineSpan dummy = new LineSpan(0, position, 0);
                // lastSpan starts as (0,0,0), whose End of 0 contains no position, so the first
                // lookup always searches. After that, repeated lookups on the same line skip the
                // search.
                if (spanComparer.Compare(lastSpan, dummy) == 0)
                    return lastSpan;
                int i;
                if (lines.FindFirst(dummy, out i, spanComparer))
                {
                    lastSpan = lines[i];
                    return lastSpan;
                }
                if (lines.Count > 0)
                {
                    lastSpan = lines[lines.Count - 1];
                    return lastSpan;
                }
                return new LineSpan(0, 0, int.MaxValue);
            }
        }

        private Microsoft.PowerFx.ParserOptions opts;
        private IPowerFxScope scope;
        private ReadOnlySymbolTable symbols;
        private RecordValue globals;

        private Tokenizer tokenizer;
        private PowerFXEvaluator eval;
        private TexlNode syntaxRoot;
        private SpanResolver resolver;
        private PowerFxConfig config;

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerFxParser"/> class.
        /// </summary>
        public PowerFxParser()
        {
            // Options come from the static default at construction. Changing
            // DefaultFxSyntaxOptions later affects only new parsers, ResetOptions and
            // ShouldSerializeOptions.
            Options = DefaultFxSyntaxOptions;
            tokenizer = CreateTokenizer();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerFxParser"/> class.
        /// </summary>
        /// <param name="config">The PowerFx configuration used by the evaluator.</param>
        public PowerFxParser(PowerFxConfig config) : this()
        {
            this.config = config;
        }

        /// <summary>
        /// Gets or sets current context memory.
        /// </summary>
        [DefaultValue("")]
        public virtual string GlobalContextAsJson
        {
            get
            {
                return globalContextAsJson;
            }

            set
            {
                if (globalContextAsJson == value)
                    return;

                // The string is stored before it is parsed, so the getter returns the new text
                // even when parsing fails.
                globalContextAsJson = value;

                RecordValue newValue = null;
                if (!string.IsNullOrEmpty(value))
                {
                    // If the text is not valid JSON or is not a record, the exception is caught
                    // and PowerFxGlobals keeps its previous value. A null or empty string also
                    // leaves the globals unchanged.
                    try
                    {
                        newValue = (RecordValue)FormulaValueJSON.FromJson(value);
                        // A null result becomes an empty record, so the globals are still
                        // replaced.
                        if (newValue == null)
                            newValue = RecordValue.Empty();

                        PowerFxGlobals = newValue;
                    } catch
                    {
                    }
                }
            }
        }

        private string globalContextAsJson = string.Empty;


        /// <summary>
		/// Gets or sets the PowerFX Known Symbol Tables that correspond to the global record used to parse PowerFX expressions in input.
		/// </summary>
		[Browsable(false)]
		public virtual ReadOnlySymbolTable PowerFxSymbols
        {
            get
            {
                // Unless set explicitly, this is derived from the record type of PowerFxGlobals.
                // Assigning null makes it derive again on the next read.
                return symbols ?? (symbols = ReadOnlySymbolTable.NewFromRecord(PowerFxGlobals.Type));
            }
            set
            {
                if (symbols == value)
                    return;
                symbols = value;
                // The editor scope was built from the old symbols, so it is dropped and recreated
                // lazily.
                scope = null;
                RaiseGlobalsChanged();
            }
        }

        /// <summary>
        /// Gets a <see cref="PowerFXEvaluator"/> instance used to evaluate current PowerFX code and obtain intellisense for it.
        /// </summary>
        [Browsable(false)]
        public virtual PowerFXEvaluator Evaluator
        {
            get
            {
                return eval ?? (eval = new PowerFXEvaluator(config));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the evaluation of an expression is triggered when a source code parser traverses a quick info hint there. Default is False.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool EvaluateQuickInfo { get; set; }

        /// <summary>
        /// Gets the current PowerFX options.
        /// </summary>
        [Browsable(false)]
        public virtual ParserOptions PowerFxOptions
        {
            get
            {
                return opts ?? (opts = new ParserOptions(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Gets or sets an instance of <see cref="RecordValue"/> containing global context data.
        /// </summary>
        [Browsable(false)]
        public virtual RecordValue PowerFxGlobals
        {
            get
            {
                return globals ?? (globals = RecordValue.Empty());
            }
            set
            {
                if (globals == value)
                    return;
                // The evaluator receives the new record first. Symbols and scope are then cleared,
                // so both are rebuilt from the new record's type on next access, before editors
                // are notified.
                Evaluator.PowerFxGlobals = value;
                globals = value;
                symbols = null;
                scope = null;
                RaiseGlobalsChanged();
            }
        }

        /// <summary>
        /// Gets the current instance of the PowerFX scope.
        /// </summary>
        [Browsable(false)]
        public virtual IPowerFxScope PowerFxScope
        {
            get
            {
                // Built from PowerFxOptions and PowerFxSymbols as they are at first access.
                // Setting the globals or the symbols clears it.
                return scope ?? (scope = Evaluator.RecalcEngine.CreateEditorScope(PowerFxOptions, PowerFxSymbols));
            }
            set
            {
                if (scope == value)
                    return;
                scope = value;
                RaiseGlobalsChanged();
            }
        }

        /// <summary>
        /// Returns root syntax node of the parsed source code.
        /// </summary>
        public virtual TexlNode SyntaxRoot
        {
            get
            {
                // Parsed with the invariant culture, matching the invariant lexer used by the
                // tokenizer. The result is cached until Prepare clears it.
                return syntaxRoot ?? (syntaxRoot = Strings != null ? TexlParser.ParseScript(Strings.Text, System.Globalization.CultureInfo.InvariantCulture)?.Root : null);
            }
        }

        /// <summary>
        /// Resolves object positions in source code.
        /// </summary>
        public virtual SpanResolver Resolver
        {
            get
            {
                return resolver ?? (resolver = Strings != null ? new SpanResolver(Strings) : null);
            }
        }

        /// <summary>
        /// Gets or sets source code file name.
        /// </summary>
        public override string FileName
        {
            get
            {
                return base.FileName;
            }

            set
            {
                if (FileName != value)
                {
                    // Clearing the tokens leaves Initialized false, so ParseText stops colouring
                    // until the next ReparseText.
                    tokenizer.Clear();
                    base.FileName = value;
                }
            }
        }

        /// <summary>
        /// Checks if input string is a valid JSON.
        /// </summary>
        /// <param name="s">string to process.</param>
        /// <returns>True if this was a JSON, or false if it was a param or formula.</returns>
        public static bool IsValidJson(string s)
        {
            try
            {
                var _ = System.Json.JsonValue.Parse(s);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Notify source code editor when global PowerFx expression context values change.
        /// </summary>
        public virtual void RaiseGlobalsChanged()
        {
            // The range 0 to int.MaxValue covers the whole text.
            Notify(new SyntaxParserEventArgs(true, true, 0, int.MaxValue));
        }

        /// <summary>
        /// Smart format the line specified by its index in the source code using this parser options and the specified
        /// text (and optionally the given text style data).
        /// </summary>
        /// <param name="index">Index of source code line to fromat.</param>
        /// <param name="text">Line of source code to format.</param>
        /// <param name="textData">Coloring data for the line.</param>
        /// <param name="operations">Undo list receiving the formatting operations.</param>
        /// <param name="actualPosition">Set True if actual line position should be updated in editor due to formatting.</param>
        /// <returns>Line indentation.</returns>
        public override int SmartFormatLine(int index, string text, StringItemInfo[] textData,
            ITextUndoList operations, out bool actualPosition)
        {
            actualPosition = false;
            // Indentation is computed whether or not SmartFormat is set. The flag only controls
            // the formatting pass below.
            var result = GetSmartIndent(index, false);

            if ((Options & SyntaxOptions.SmartFormat) != 0)
            {
                var syntaxRoot = SyntaxRoot;
                var resolver = Resolver;
                if (syntaxRoot != null && resolver != null)
                {
                    var pos = resolver.GetPos(new Point(0, index));
                    var node = FindNodeVisitor.Run(syntaxRoot, pos);
                    if (node != null)
                    {
                        IList<TexlNode> nodes = new List<TexlNode>();
                        node.FindNodes(nodes, true);
                        (CompletionRepository as PowerFxRepository).SmartFormatLine(index, text, textData, nodes, operations, resolver);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets smart indent of line specified in source code.
        /// </summary>
        /// <param name="index">Line index.</param>
        /// <param name="autoIndent">If True check for auto-indent, otherwise for smart indent.</param>
        /// <returns>Indentation number.</returns>
        public override int GetSmartIndent(int index, bool autoIndent)
        {
            int GetNodeDepth(TexlNode node)
            {
                // The depth counts list, record and table ancestors only, not the node itself. A
                // value in a record inside a table gets 2.
                int result = 0;
                node = node?.Parent;
                while (node != null)
                {
                    if (node.AsList() is not null)
                        result++;
                    else if (node.AsRecord() is not null)
                        result++;
                    else if (node.AsTable() is not null)
                        result++;
                    node = node.Parent;
                }
                return result;
            }

            TexlNode FindNode(TexlNode root, int pos)
            {
                var result = FindNodeVisitor.Run(root, pos);
                while (result != null)
                {
                    // Starting from the node found at the line start, this climbs to the first
                    // ancestor whose complete span reaches that position. A line that begins after
                    // a node ends is therefore measured by its enclosing container.
                    if (result.GetCompleteSpan().Lim >= pos)
                        break;
                    result = result.Parent;
                }
                return result;
            }

            if (Strings is not null)
            {
                var syntaxRoot = SyntaxRoot;
                var resolver = Resolver;
                if (syntaxRoot != null && resolver != null)
                {
                    var pos = resolver.GetPos(new Point(0, index));
                    var node = FindNode(syntaxRoot, pos);
                    if (node != null)
                        return GetNodeDepth(node);
                }
            }

            // Falls back to the base indentation when there is no text, tree or node. autoIndent
            // is used only in this case.
            return base.GetSmartIndent(index, autoIndent);
        }

        /// <summary>
        /// Parses the source code for outlinable range definitions.
        /// </summary>
        /// <param name="ranges">List of outline ranges to add to.</param>
        /// <returns>Number of ranges added.</returns>
        public override int Outline(IList<IRange> ranges)
        {
            var syntaxRoot = SyntaxRoot;
            var resolver = Resolver;
            if (syntaxRoot != null)
                this.Outline(ranges, syntaxRoot, resolver, 0);
            return ranges.Count;
        }

        /// <summary>
        /// Create this parser's code completion repository.
        /// </summary>
        /// <returns>Code completion repository for this parser.</returns>
        public override ICodeCompletionRepository CreateRepository()
        {
            return new PowerFxRepository(this, true, SyntaxTree);
        }

        /// <summary>
        /// Prepares source code into tokens, parse tree, code completion repository for the parser language.
        /// </summary>
        /// <param name="fileName">Source file name.</param>
        /// <param name="lines">Source code lines.</param>
        /// <param name="syntaxTree">Syntax tree.</param>
        /// <param name="useThread">Prepare in a separate thread if True.</param>
        /// <param name="reason">Prepare reason.</param>
        public override void Prepare(string fileName, IStringList lines, ISyntaxTree syntaxTree, bool useThread, PrepareReason reason = PrepareReason.Default)
        {
            base.Prepare(fileName, lines, syntaxTree, useThread, reason);
            // The tree and resolver were built from the previous lines, so they are cleared and
            // rebuilt from the new lines on next access. The token list is not touched here.
            syntaxRoot = null;
            resolver = null;
        }

        /// <summary>
        /// Parses the specified text according to the parser language rules.
        /// </summary>
        /// <param name="state">Parser start state.</param>
        /// <param name="line">Parsed line number.</param>
        /// <param name="str">Parsed string.</param>
        /// <param name="colorData">Color data corresponding to the parsed string.</param>
        /// <returns>Next state in the parse sequance each entry for a colored object.</returns>
        public override int ParseText(int state, int line, string str, ref StringItemInfo[] colorData)
        {
            // Empty lines keep whatever colour data the editor passed in, because the reset in
            // Tokenizer.ParseText is not reached.
            if (string.IsNullOrEmpty(str))
                return state;

            // The state passes through unchanged. All tokens come from a lex of the whole text, so
            // no state carries from line to line.
            if (tokenizer.Initialized)
            {
                tokenizer.ParseText(line, ref colorData);
            }

            return state;
        }

        /// <summary>
        /// Resets Parse Interval to its default value.
        /// </summary>
        public override void ResetParseInterval()
        {
            ParseInterval = ParserConsts.DefaultParseInterval;
        }

        /// <summary>
        /// Resets <see cref="CodeCompletionChars"/> to the PowerFX parser default value.
        /// </summary>
        public override void ResetCodeCompletionChars()
        {
            CodeCompletionChars = ParserConsts.DefaultFxExtendedCodeCompletionChars.ToCharArray();
        }

        /// <summary>
        /// Parses the source code associated with the parser in its entirety.
        /// </summary>
        public override void ReparseText()
        {
            // Parse must run before Build. Parse replaces the token list, and Build appends
            // call-head tokens to that same list. ParseText writes later tokens over earlier ones
            // for the same characters, so a call head coloured by Build wins over the identifier
            // style the lexer gave it.
            tokenizer.Parse();
            tokenizer.Build();
            base.ReparseText();
            if ((Options & SyntaxOptions.Intellisense) != 0)
            {
                Notify(new SyntaxParserEventArgs(true, true, 0, int.MaxValue)); // Update syntax tree
            }
        }

        /// <summary>
        /// Checks if specified token is a knwon PowerFx function.
        /// </summary>
        public virtual bool IsKnownFunction(string name)
        {
            return tokenizer.IsKnownFunction(name);
        }

        /// <summary>
        /// Occurs when the position of the source code editor caret changes.
        /// </summary>
        public override void PositionChanged(int x, int y, int deltaX, int deltaY)
        {
            base.PositionChanged(x, y, deltaX, deltaY);
            // Runs after the base update and passes the character at the caret, or 0 when the
            // caret is outside the text.
            tokenizer.PositionChanged(x, y, deltaX, deltaY, GetCurrentChar(x, y));
        }

        /// <summary>
        /// Gets a list of syntax errors as a result of source code parsed by the this parser.
        /// </summary>
        /// <param name="errors">Syntax error list to add errors to.</param>
        /// <returns>Syntax error count.</returns>
        public override int GetSyntaxErrors(IList<ISyntaxError> errors)
        {
            if (Strings is null)
                return base.GetSyntaxErrors(errors);

            // A fresh resolver is built from the current lines instead of using the cached one.
            var resolver = new SpanResolver(Strings);
            var result = PowerFxScope?.Check(Strings.Text)?.Errors?.ToList();
            if (result != null)
            {
                foreach (var error in result)
                {
                    var st = new SyntaxError(Point.Empty, error.Kind.ToString(), error.Message);
                    var span = resolver.GetLineSpan(error.Span);
                    if (span.StartPoint.Y == span.EndPoint.Y || !HasOtherErrorsInRange(result, error))
                    {
                        st.Position = span.StartPoint;
                        st.Range.EndPoint = span.EndPoint;
                        errors.Add(st);
                    }
                }
            }
            // The count includes every entry in errors, even ones the caller added before this
            // call.
            return errors.Count;
        }

        /// <summary>
        /// Gets <see cref="CodeCompletionType"/> for the specified character.
        /// </summary>
        /// <param name="ch">Character for code completion.</param>
        /// <returns>Code completion's type.</returns>
        public override CodeCompletionType GetCompletionType(char ch)
        {
            // '.', '(' and ',' are matched before CodeCompletionChars is consulted, so their type
            // does not change if they are also listed there.
            switch (ch)
            {
                case '.':
                    return CodeCompletionType.ListMembers;
                case '(':
                case ',':
                    return CodeCompletionType.ParameterInfo;
                case '<':
                    return CodeCompletionType.MultiLineComment;
                default:
                    if (Array.IndexOf(CodeCompletionChars, ch) >= 0)
                        return CodeCompletionType.ListMembers;
                    else
                        return base.GetCompletionType(ch);
            }
        }

        /// <summary>
        /// Called by source code editor to check if specified character is a character triggering code completion.
        /// Updates completion interval.
        /// </summary>
        /// <param name="ch">Character to process.</param>
        /// <param name="style">Character style.</param>
        /// <param name="interval">Timeout before showing code completion tip.</param>
        /// <returns>True if the character triggers code completion; otherwise false.</returns>
        public override bool IsCodeCompletionChar(char ch, byte style, ref int interval)
        {
            var result = base.IsCodeCompletionChar(ch, style, ref interval);
            // The interval is adjusted only for characters the base class accepts. Other
            // completion types keep the caller's interval.
            if (result)
            {
                switch (GetCompletionType(ch))
                {
                    case CodeCompletionType.CompleteWord:
                    case CodeCompletionType.ParameterInfo:
                    case CodeCompletionType.Keyword:
                    case CodeCompletionType.MultiLineComment:
                        interval = ParserConsts.DefaultCodeCompletionDelay;
                        break;
                    case CodeCompletionType.ListMembers:
                        interval = ParserConsts.ImmediateCodeCompletionWhileTyping ?
                            0 : ParserConsts.DefaultCodeCompletionDelay;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Called by source code editor to start code completion.
        /// </summary>
        /// <param name="text">Line of source code.</param>
        /// <param name="textData">Coloring data for the line.</param>
        /// <param name="position">Code editor caret position.</param>
        /// <param name="e"><see cref="CodeCompletionArgs"/> for code completion.</param>
        public override void CodeCompletion(string text, StringItemInfo[] textData, Point position, CodeCompletionArgs e)
        {
            if (Strings is null)
            {
                base.CodeCompletion(text, textData, position, e);
                return;
            }

            e.CompletionType = GetCompletionType(e, textData, position);
            if (e.CompletionType == CodeCompletionType.QuickInfo)
            {
                var hint = (CompletionRepository as PowerFxRepository).GetQuickInfo(position);
                // Without a hint the arguments are left unchanged, so no tooltip is shown.
                if (hint != null)
                {
                    e.ToolTip = true;
                    e.Provider = hint;
                    e.NeedShow = true;
                    e.Interval = ParserConsts.DefaultQuickInfoDelay;
                }
            }
            else
            {
                (CompletionRepository as PowerFxRepository).CodeCompletion(text, position, e);
                e.Interval = SyntaxConsts.DefaultCompletionDelay;
            }
        }

        /// <summary>
        /// Resets value of <see cref="Options"/> property to the parser's default value.
        /// </summary>
        public override void ResetOptions()
        {
            Options = DefaultFxSyntaxOptions;
        }

        /// <summary>
        /// Checks if <see cref="CodeCompletionChars"/> needs to be serialized.
        /// </summary>
        /// <returns>True if it is not empty and different then default value.</returns>
        public override bool ShouldSerializeCodeCompletionChars()
        {
            // The characters are compared by content, so an equal array assigned later is not
            // serialized.
            return new string(CodeCompletionChars) != ParserConsts.DefaultFxExtendedCodeCompletionChars;
        }

        /// <summary>
        /// Checks if source code options should be serialized.
        /// </summary>
        /// <returns>True if the options should be serialized; otherwise false.</returns>
        public override bool ShouldSerializeOptions()
        {
            return Options != DefaultFxSyntaxOptions;
        }

        /// <summary>
        /// Checks if parsing interval property value should be serialized.
        /// </summary>
        /// <returns>True if parser interval should be serialized.</returns>
        public override bool ShouldSerializeParseInterval()
        {
            return ParseInterval != ParserConsts.DefaultParseInterval;
        }

        /// <summary>
        /// Initializes Lexer which defines styles for source code syntax element styles.
        /// </summary>
        protected override void InitLexer()
        {
            base.InitLexer();
            InitDefaultStyles();
        }

        /// <summary>
        /// Initializes default parser styles.
        /// </summary>
        protected override void InitDefaultStyles()
        {
            base.InitDefaultStyles();

            AddStyle(ParserConsts.MethodsInternalName, ParserConsts.DefaultFunctionForeColor);
            AddStyle(ParserConsts.TypesInternalName, ParserConsts.DefaultTypeForeColor);
            AddStyle(ParserConsts.OperatorsInternalName, ParserConsts.DefaultOperatorForeColor);
            AddStyle(ParserConsts.KnownFunctionInternalName, ParserConsts.DefaultKnownFunctionForeColor);
            Scheme.Styles.FindLexStyle(StringConsts.SymbolsInternalName).ForeColor = ParserConsts.DefaultSymbolForeColor;
        }

        /// <summary>
        /// Parses the source code for outlinable range definitions.
        /// </summary>
        /// <param name="ranges">List of outline ranges to add to.</param>
        /// <param name="node">Current source code node.</param>
        /// <param name="resolver">Resolver for source code ranges positions.</param>
        /// <param name="level">Current nested level.</param>
        protected virtual void Outline(IList<IRange> ranges, TexlNode node, SpanResolver resolver, int level)
        {
            string kindName;
            var span = node.GetCompleteSpan();
            var range = resolver.GetLineSpan(span);

            if ((CompletionRepository as PowerFxRepository).IsCollapsible(node, out kindName))
            {
                // Only collapsible nodes that span more than one line become ranges.
                if (range.EndPoint.Y > range.StartPoint.Y)
                    ranges.Add(new OutlineRange(range.StartPoint, range.EndPoint, level, kindName));
            }

            // The level rises with tree depth whether or not this node produced a range. Children
            // are visited only through tables, lists and records.
            level++;

            // Get child nodes

            var table = node.AsTable();
            if (table is not null)
            {
                foreach (var item1 in table.ChildNodes)
                {
                    this.Outline(ranges, item1, resolver, level);
                }
            }

            var list = node.AsList();
            if (list is not null)
            {
                foreach (var item1 in list.ChildNodes)
                {
                    this.Outline(ranges, item1, resolver, level);
                }
            }

            var record = node.AsRecord();
            if (record is not null)
            {
                foreach (var item1 in record.ChildNodes)
                {
                    this.Outline(ranges, item1, resolver, level);
                }
            }
        }

        /// <summary>
        /// Creates a tokenizer for the PowerFX language.
        /// </summary>
        /// <returns>Powerfx tokenizer.</returns>
        protected virtual Tokenizer CreateTokenizer()
        {
            return new Tokenizer(this);
        }

        /// <summary>
        /// Returns the character at the specified position in the source code.
        /// </summary>
        /// <param name="x">The horizontal index of the character. Zero-based.</param>
        /// <param name="y">The index of the line of the character. Zero-based.</param>
        /// <returns>The character at the specified position in the source code. Or zero if not found.</returns>
        protected char GetCurrentChar(int x, int y)
        {
            if (Strings != null && y >= 0 && y < Strings.Count)
            {
                var str = Strings[y];
                if (x >= 0 && x < str.Length)
                    return str[x];
            }
            return (char)0;
        }

        private static bool HasOtherErrorsInRange(IEnumerable<ExpressionError> errors, ExpressionError error)
        {
            bool ContainsSpan(ExpressionError o, Microsoft.PowerFx.Syntax.Span span)
            {
                // Both ends are inclusive: o encloses span when o starts at or before it and ends
                // at or after it.
                return o.Span.Min <= span.Min && o.Span.Lim >= span.Lim;
            }

            foreach (var item in errors)
            {
                // Identity, not span equality, excludes the error itself. Two distinct errors with
                // the same multi-line span each count as enclosing the other, so both are dropped.
                if (item != error && ContainsSpan(error, item.Span))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
