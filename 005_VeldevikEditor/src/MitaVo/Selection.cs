using System;
using System.Drawing;
using MitaVo;
using Veldevik.Editor.TextSource.MitaVo;
using Color = Veldevik.Drawing.Color;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The selected text of an editor and the edits made at the caret: typing over the selection, delete,
/// new line, tab and the clipboard commands.
/// </summary>
public class Selection
{
    private readonly SyntaxEdit owner;
    private Point start;
    private Point end;

    public Selection(SyntaxEdit owner) => this.owner = owner;

    public SelectionOptions Options { get; set; } = EditConsts.DefaultSelectionOptions;

    public Color ForeColor { get; set; } = EditConsts.DefaultHighlightForeColor;

    public Color BackColor { get; set; } = EditConsts.DefaultHighlightBackColor;

    public Color SelectedWordsBackColor { get; set; } = EditConsts.DefaultSelectedWordsBackColor;

    public Color InActiveForeColor { get; set; } = EditConsts.DefaultInactiveHighlightForeColor;

    public Color InActiveBackColor { get; set; } = EditConsts.DefaultInactiveHighlightBackColor;

    public Color BorderColor { get; set; } = EditConsts.DefaultSelectionBorderColor;

    public bool IsEmpty => start == end;

    /// <summary>
    /// Gets the start and the end of the selection, in text order.
    /// </summary>
    public (Point Start, Point End) Range => (start, end);

    public string SelectedText => owner.Source.GetText(start, end);

    /// <summary>
    /// Gets or sets the number of selected characters; setting it selects that many from the start.
    /// </summary>
    public int SelectionLength
    {
        get => SelectedText.Length;
        set
        {
            var p = start;
            for (int i = 0; i < value; i++)
                p = Step(p, 1);
            SetSelection(start, p);
        }
    }

    /// <summary>
    /// Selects the text from start to end; the caret goes to end.
    /// </summary>
    public void SetSelection(Point start, Point end)
    {
        var source = owner.Source;
        source.Position = start;
        start = source.Position;
        source.Position = end;
        end = source.Position;
        (this.start, this.end) = TextSource.MitaVo.TextSource.Order(start, end);
    }

    /// <summary>
    /// Empties the selection at the caret.
    /// </summary>
    public void Clear() => start = end = owner.Position;

    /// <summary>
    /// Selects the caret's line.
    /// </summary>
    public void SelectLine()
    {
        int y = owner.Position.Y;
        SetSelection(new(0, y), new(owner.Lines[y].Length, y));
    }

    public void SelectAll()
    {
        var lines = owner.Lines;
        SetSelection(Point.Empty, new(lines[^1].Length, lines.Count - 1));
    }

    public bool CanCut() => !IsEmpty;

    public bool CanCopy() => !IsEmpty;

    public bool CanPaste() => Clipboard.ContainsText();

    public bool CanDelete() => !IsEmpty;

    public void Copy() => Clipboard.SetText(SelectedText);

    public void Cut()
    {
        Copy();
        Delete();
    }

    public void Paste() => InsertString(Clipboard.GetText());

    /// <summary>
    /// Deletes the selected text.
    /// </summary>
    public void Delete()
    {
        if (!IsEmpty)
            owner.DeleteText(start, end);
    }

    /// <summary>
    /// Deletes the selection, or else the character after the caret (joining lines at a line end).
    /// </summary>
    public void DeleteRight() => DeleteOr(owner.Position, 1);

    /// <summary>
    /// Deletes the selection, or else the character before the caret.
    /// </summary>
    public void DeleteLeft() => DeleteOr(owner.Position, -1);

    /// <summary>
    /// Replaces the selection with the text, or inserts it at the caret; one undo step.
    /// </summary>
    public void InsertString(string text)
    {
        var source = owner.Source;
        source.BeginUpdate();
        try
        {
            Delete();
            owner.InsertText(text);
        }
        finally
        {
            source.EndUpdate();
        }
    }

    public void NewLine() => InsertString("\n");

    public void ProcessTab() => InsertString("\t");

    /// <summary>
    /// Moves the caret to the point; with extend, the selection runs from its other end (or from
    /// the caret, when empty) to there.
    /// </summary>
    internal void MoveCaret(Point p, bool extend)
    {
        if (extend)
            SetSelection(IsEmpty ? owner.Position : owner.Position == start ? end : start, p);
        else
            owner.Position = p;
    }

    private void DeleteOr(Point p, int step)
    {
        if (!IsEmpty)
        {
            Delete();
            return;
        }

        var next = Step(p, step);
        if (next != p)
            owner.DeleteText(p, next);
    }

    /// <summary>
    /// Gets the point one character before (step -1) or after (step 1) the point, across line ends.
    /// </summary>
    internal Point Step(Point p, int step)
    {
        var lines = owner.Lines;
        return p.X + step < 0 ? (p.Y > 0 ? new Point(lines[p.Y - 1].Length, p.Y - 1) : p)
            : p.X + step > lines[p.Y].Length ? (p.Y < lines.Count - 1 ? new Point(0, p.Y + 1) : p)
            : new Point(p.X + step, p.Y);
    }
}
