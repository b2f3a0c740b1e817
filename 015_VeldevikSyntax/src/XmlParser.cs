using System;
using System.Collections.Generic;
using System.Drawing;
using Veldevik.Common;
using Range = Veldevik.Common.Range;

namespace Veldevik.Syntax
{
    /// <summary>
    /// Parses XML: colours it, builds its syntax tree (see <see cref="XmlNodeType"/>), reports
    /// where it is not well-formed, and gives the indent of its lines.
    /// </summary>
    public class XmlParser : SyntaxParser
    {
        // Lexer states: in element content, in a tag, in a comment, in CDATA, in a value in
        // double or in single quotes.
        private const int InContent = 0, InTag = 1, InComment = 2, InCData = 3, InValue = 4, InValueSingle = 5;

        private readonly List<ISyntaxError> errors = new List<ISyntaxError>();

        // Where the tree builder's lexer stands, the token it read (tokenText is null at the end
        // of the text), and where the token before it ended.
        private int lexLine, lexPos, lexState;
        private XmlLexerToken token;
        private string tokenText;
        private Point tokenStart, tokenEnd, lastEnd;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlParser"/> class.
        /// </summary>
        public XmlParser()
        {
            CaseSensitive = true;
        }

        /// <summary>
        /// Colours the line: each character gets its token's value (<see cref="XmlLexerToken"/>).
        /// </summary>
        public override int ParseText(int state, int line, string str, ref StringItemInfo[] colorData)
        {
            if (colorData == null || colorData.Length < str.Length)
                Array.Resize(ref colorData, str.Length);
            for (int i = 0; i < str.Length; i++)
                colorData[i].Data = 0;
            int pos = 0;
            while (NextToken(str, ref pos, ref state, out int from, out XmlLexerToken kind))
            {
                // The '<' or '</' before a tag name is painted as a symbol.
                int symbols = kind == XmlLexerToken.OpenTagName ? 1 : kind == XmlLexerToken.CloseTagName ? 2 : 0;
                for (int i = from; i < pos; i++)
                    colorData[i].Data = (byte)(i - from < symbols ? XmlLexerToken.Symbol : kind);
            }
            return state;
        }

        /// <summary>
        /// Builds the syntax tree of the whole text and collects its errors.
        /// </summary>
        public override void ReparseText()
        {
            errors.Clear();
            SyntaxTree.Root.Clear();
            if (Strings == null)
                return;
            Reset(0, 0, InContent);
            ParseContent(SyntaxTree.Root);
            if (lexState > InTag)
                errors.Add(new SyntaxError(lastEnd, string.Empty, "Unexpected end of text"));
        }

        /// <summary>
        /// Adds the places where the text is not well-formed.
        /// </summary>
        public override int GetSyntaxErrors(IList<ISyntaxError> errors)
        {
            foreach (ISyntaxError error in this.errors)
                errors.Add(error);
            return errors.Count;
        }

        /// <summary>
        /// Gets the number of elements that the line's first character lies in. A closing tag
        /// counts its own element.
        /// </summary>
        public override int GetSmartIndent(int index, bool autoIndent)
        {
            Point position = new Point(Strings != null && index >= 0 && index < Strings.Count ?
                IndexOfNonWhitespaceChar(Strings[index]) : 0, index);
            int result = 0;
            for (ISyntaxNode node = GetNodeAt(position); node != null; node = node.Parent)
                if (node.NodeType == (int)XmlNodeType.OpenTagName && node.Position != position)
                    result++;
            return result;
        }

        /// <summary>
        /// Parses the text around the position again; here, the whole text.
        /// </summary>
        public virtual bool ReparseBlock(Point position)
        {
            ReparseText();
            return true;
        }

        /// <summary>
        /// Parses the text around the position again and gets the node for code completion there.
        /// </summary>
        protected virtual void ReparseBlock(ref Point position, string text, out ISyntaxNode node, CodeCompletionType completionType)
        {
            ReparseBlock(position);
            node = GetNodeForCodeCompletion(ref position);
        }

        /// <summary>
        /// Moves the tree builder's lexer to a place in the text and reads the token there.
        /// </summary>
        protected void Reset(int line, int pos, int state)
        {
            lexLine = line;
            lexPos = pos;
            lexState = state;
            tokenEnd = new Point(pos, line);
            Next();
        }

        /// <summary>
        /// Parses into the node the element whose open tag the lexer stands on, up to its
        /// closing tag. Errors of an earlier parse within the node's range are dropped.
        /// </summary>
        protected virtual void ParseTag(ISyntaxNode node)
        {
            if (node.Range != null)
                errors.RemoveAll(x => node.Range.Contains(x.Position));
            node.NodeType = (int)XmlNodeType.OpenTagName;
            node.Name = tokenText.Substring(1);
            node.Position = tokenStart;
            node.Range = new Range(tokenStart, tokenEnd);
            Point nameStart = new Point(tokenStart.X + 1, tokenStart.Y);
            Next();
            ISyntaxNode attributes = null;
            while (token == XmlLexerToken.AttributeName)
            {
                attributes = attributes ?? AddNode(node, XmlNodeType.Attributes);
                ISyntaxNode attribute = AddNode(attributes, XmlNodeType.Value, tokenText);
                Next();
                if (token == XmlLexerToken.Symbol && tokenText == "=")
                    Next();
                if (token == XmlLexerToken.AttributeValue)
                {
                    SyntaxAttribute value = new SyntaxAttribute(XmlNodeType.Value.ToString(), tokenText, tokenStart, tokenEnd);
                    // A value that goes on over lines comes as one token per line.
                    for (Next(); token == XmlLexerToken.AttributeValue && tokenStart.X == 0; Next())
                        value.Value += "\n" + tokenText;
                    value.Range.EndPoint = lastEnd;
                    attribute.Attributes.Add(value);
                }
                attribute.Range.EndPoint = attributes.Range.EndPoint = lastEnd;
            }
            // The attribute named OpenTagName stands on the '>' that ends the open tag.
            if (token == XmlLexerToken.OpenTagToEnd)
                AddAttribute(node, XmlLexerToken.OpenTagToEnd.ToString());
            else if (token == XmlLexerToken.Symbol && tokenText == ">")
            {
                AddAttribute(node, XmlLexerToken.OpenTagName.ToString());
                // Processing instructions and declarations have no content.
                if (node.Name[0] != '?' && node.Name[0] != '!' && !ParseContent(node))
                    AddError(node, nameStart, node.Name, "Closing tag '</" + node.Name + ">' expected");
            }
            else
            {
                // Without its '>' the tag takes in the white space after it, up to the next token
                // or the end of its line.
                lastEnd = tokenText != null && tokenStart.Y == lastEnd.Y ? tokenStart : new Point(Strings[lastEnd.Y].Length, lastEnd.Y);
                node.Attributes.Add(new SyntaxAttribute(SyntaxConsts.CloseTagExpectedAttribute, null, lastEnd, lastEnd));
                AddError(node, nameStart, node.Name, "'>' expected");
            }
            node.Range.EndPoint = lastEnd;
        }

        /// <summary>
        /// Reads the token of the line that starts at pos, after white space outside literals, in
        /// the lexer state given; moves pos past it and sets the state after it.
        /// </summary>
        /// <returns>false at the end of the line.</returns>
        protected virtual bool NextToken(string s, ref int pos, ref int state, out int start, out XmlLexerToken token)
        {
            if (state < InComment)
                while (pos < s.Length && char.IsWhiteSpace(s[pos]))
                    pos++;
            start = pos;
            token = XmlLexerToken.Symbol;
            if (pos >= s.Length)
                return false;
            char c = s[pos];
            if (state == InContent && c == '<')
            {
                if (At(s, pos, "<!--"))
                {
                    state = InComment;
                    pos += 4;
                }
                else if (At(s, pos, "<![CDATA["))
                {
                    state = InCData;
                    pos += 9;
                }
                else
                {
                    // '<' starts a tag when a name, '/', '?' or '!' follows; else it stands alone.
                    if (++pos < s.Length && (IsNameChar(s[pos]) || s[pos] == '/' || s[pos] == '?' || s[pos] == '!'))
                    {
                        token = s[pos] == '/' ? XmlLexerToken.CloseTagName : XmlLexerToken.OpenTagName;
                        for (pos++; pos < s.Length && IsNameChar(s[pos]); pos++)
                        {
                        }
                        state = InTag;
                    }
                    return true;
                }
            }
            else if (state == InTag)
            {
                switch (c)
                {
                    case '<':
                        // The tag ends without its '>'.
                        state = InContent;
                        return NextToken(s, ref pos, ref state, out start, out token);
                    case '>':
                    case '=':
                        pos++;
                        state = c == '>' ? InContent : InTag;
                        return true;
                    case '/':
                    case '?':
                        // "/>" and "?>", or a '/' whose '>' is still to be typed.
                        pos += At(s, pos + 1, ">") ? 2 : 1;
                        state = InContent;
                        token = XmlLexerToken.OpenTagToEnd;
                        return true;
                    case '"':
                    case '\'':
                        state = c == '"' ? InValue : InValueSingle;
                        pos++;
                        break;
                    default:
                        token = IsNameChar(c) ? XmlLexerToken.AttributeName : XmlLexerToken.Text;
                        for (pos++; token == XmlLexerToken.AttributeName && pos < s.Length && IsNameChar(s[pos]); pos++)
                        {
                        }
                        return true;
                }
            }
            switch (state)
            {
                case InComment:
                    token = XmlLexerToken.Comment;
                    state = SkipTo(s, ref pos, "-->") ? InContent : state;
                    break;
                case InCData:
                    token = XmlLexerToken.CData;
                    state = SkipTo(s, ref pos, "]]>") ? InContent : state;
                    break;
                case InValue:
                case InValueSingle:
                    token = XmlLexerToken.AttributeValue;
                    state = SkipTo(s, ref pos, state == InValue ? "\"" : "'") ? InTag : state;
                    break;
                default:
                    token = XmlLexerToken.Text;
                    pos = s.IndexOf('<', pos);
                    if (pos < 0)
                        pos = s.Length;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Sets up the styles, one per token in the order of <see cref="XmlLexerToken"/>.
        /// </summary>
        protected override void InitLexer()
        {
            base.InitLexer();
            Color[] colors = { Color.Empty, Color.Blue, Color.Maroon, Color.Maroon, Color.Red, Color.Blue, Color.Green, Color.Gray, Color.Blue };
            for (int i = 0; i < colors.Length; i++)
                AddStyle(((XmlLexerToken)i).ToString(), colors[i]);
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == ':' || c == '-' || c == '.';
        }

        private static bool At(string s, int pos, string text)
        {
            return string.CompareOrdinal(s, pos, text, 0, text.Length) == 0;
        }

        private static bool SkipTo(string s, ref int pos, string text)
        {
            int i = s.IndexOf(text, pos, StringComparison.Ordinal);
            pos = i < 0 ? s.Length : i + text.Length;
            return i >= 0;
        }

        /// <summary>
        /// Parses the content of the node up to its closing tag, or up to a closing tag of an
        /// element around it, which is left to that element.
        /// </summary>
        /// <returns>true when the node's own closing tag was read.</returns>
        private bool ParseContent(ISyntaxNode node)
        {
            while (tokenText != null)
            {
                if (token == XmlLexerToken.OpenTagName)
                    ParseTag(AddNode(node, XmlNodeType.OpenTagName));
                else if (token == XmlLexerToken.CloseTagName)
                {
                    string name = tokenText.Substring(2);
                    if (name == node.Name)
                    {
                        ISyntaxNode close = AddNode(node, XmlNodeType.CloseTagName, name);
                        Next();
                        if (token == XmlLexerToken.Symbol && tokenText == ">")
                            Next();
                        close.Range.EndPoint = lastEnd;
                        return true;
                    }
                    for (ISyntaxNode parent = node.Parent; parent != null; parent = parent.Parent)
                        if (parent.Name == name)
                            return false;
                    AddError(node, new Point(tokenStart.X + 2, tokenStart.Y), name, "Unexpected closing tag '</" + name + ">'");
                    Next();
                }
                else
                {
                    if (token == XmlLexerToken.Text)
                        AddNode(node, XmlNodeType.Text, tokenText);
                    Next();
                }
            }
            return false;
        }

        private void Next()
        {
            lastEnd = tokenEnd;
            for (; lexLine < Strings.Count; lexLine++, lexPos = 0)
            {
                string s = Strings[lexLine];
                if (NextToken(s, ref lexPos, ref lexState, out int from, out token))
                {
                    tokenText = s.Substring(from, lexPos - from);
                    tokenStart = new Point(from, lexLine);
                    tokenEnd = new Point(lexPos, lexLine);
                    return;
                }
            }
            tokenText = null;
            tokenStart = tokenEnd;
        }

        /// <summary>
        /// Adds a child at the token the lexer stands on.
        /// </summary>
        private ISyntaxNode AddNode(ISyntaxNode parent, XmlNodeType nodeType, string name = null)
        {
            ISyntaxNode node = new SyntaxNode
            {
                NodeType = (int)nodeType,
                Name = name,
                Position = tokenStart,
                Range = new Range(tokenStart, tokenEnd),
                Parent = parent,
            };
            parent.ChildList.Add(node);
            return node;
        }

        /// <summary>
        /// Gives the node an attribute for the token the lexer stands on, and reads on.
        /// </summary>
        private void AddAttribute(ISyntaxNode node, string name)
        {
            node.Attributes.Add(new SyntaxAttribute(name, tokenText, tokenStart, tokenEnd));
            Next();
        }

        private void AddError(ISyntaxNode node, Point position, string text, string description)
        {
            node.HasErrors = true;
            errors.Add(new SyntaxError(position, text, description));
        }
    }
}
