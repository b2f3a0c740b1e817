using System;
using System.Drawing;
using Veldevik.Drawing;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor as the owner of its code completion box.
/// </summary>
public partial class SyntaxEdit
{
    private CodeCompletionArgs? completionArgs;

    /// <summary>
    /// Lets the lexer's parser, if any, answer a completion request at its start position, then
    /// shows the answer in the completion box, under its display position.
    /// </summary>
    public void ExecuteCodeCompletion(CodeCompletionArgs e)
    {
        if (Lexer is ISyntaxParser parser)
        {
            parser.Prepare(FileName, Lines, PrepareReason.Text);
            parser.CodeCompletion(Lines[e.StartPosition.Y], null!, e.StartPosition, e);
        }

        OnNeedCompletion(e);
    }

    /// <summary>
    /// Asks for completion at the caret when the typed character is one of the parser's completion characters.
    /// </summary>
    private void CompleteOnChar(char c)
    {
        if (Lexer is SyntaxParser parser && Array.IndexOf(parser.CodeCompletionChars, c) >= 0)
            ExecuteCodeCompletion(new() { KeyChar = c, StartPosition = Position, EndPosition = Position, DisplayPosition = Position });
    }

    /// <summary>
    /// Replaces the text the shown request covers (StartPosition to EndPosition) with the item's
    /// insert text, or its name; the caret goes to the caret symbol in that text, if any.
    /// </summary>
    public void InsertCompletion(IListMember item)
    {
        var close = new ClosingEventArgs { InsertText = item.InsertText ?? item.Name, KeyChar = '\r' };
        (completionArgs?.Provider as IListMembers)?.OnClosePopup(close);
        var parts = close.InsertText.Split(SyntaxConsts.DefaultCaretSymbol, 2);
        Source.BeginUpdate();
        if (completionArgs is { } e)
            Selection.SetSelection(e.StartPosition, e.EndPosition);
        Selection.InsertString(parts[0]);
        if (parts.Length > 1)
        {
            var caret = Position;
            Selection.InsertString(parts[1]);
            Position = caret;
        }

        Source.EndUpdate();
    }

    /// <summary>
    /// Types a character while the completion box is open: the shown request then covers the text
    /// from its start to the caret, which is returned as the typed word.
    /// </summary>
    internal string TypeIntoCompletion(char c)
    {
        PressChar(c);
        if (completionArgs is not { } e)
            return string.Empty;
        e.EndPosition = Position;
        return Source.GetText(e.StartPosition, e.EndPosition);
    }

    /// <summary>
    /// Shows the request's provider when the request asks for it; returns whether it was shown.
    /// </summary>
    protected virtual bool OnNeedCompletion(CodeCompletionArgs e)
    {
        if (!e.NeedShow || e.Provider is not ICodeCompletionProvider provider)
            return false;
        completionArgs = e;
        var p = DisplayToScreen(e.DisplayPosition.X, e.DisplayPosition.Y);
        CodeCompletionBox.Show(provider, new PointD(p.X, p.Y + Painter.LineHeight));
        return true;
    }
}
