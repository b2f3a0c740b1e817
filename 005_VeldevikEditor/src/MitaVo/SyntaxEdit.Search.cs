using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor as the text that search dialogs search in.
/// </summary>
public partial class SyntaxEdit
{
    private readonly List<(Point Start, Point End)> searchHighlights = [];
    private (int First, int Last)? selectionLines;

    public ISearchDialog SearchDialog { get; set; } = new PopupPanelSearchDialog();

    public bool InIncrementalSearch => false;

    /// <summary>
    /// Gets the matches marked by <see cref="HighlightAll"/>.
    /// </summary>
    public IReadOnlyList<(Point Start, Point End)> SearchHighlights => searchHighlights;

    /// <summary>
    /// A selection over more than one line is searched in: then its text is returned, and its lines
    /// are those a <see cref="SearchOptions.SelectionOnly"/> search goes through.
    /// </summary>
    public bool CanSearchSelection(out string text)
    {
        bool multiLine = Selection.Range.Start.Y != Selection.Range.End.Y;
        text = multiLine ? Selection.SelectedText : string.Empty;
        selectionLines = multiLine ? (Selection.Range.Start.Y, Selection.Range.End.Y) : null;
        return multiLine;
    }

    /// <summary>
    /// Gets the lines a search with the options goes through: with SelectionOnly, those of the
    /// selection last searched in (see <see cref="CanSearchSelection"/>), else all.
    /// </summary>
    internal (int First, int Last) GetSearchLines(SearchOptions options) =>
        (options & SearchOptions.SelectionOnly) != 0 && selectionLines is { } lines ? (lines.First, Math.Min(lines.Last, Lines.Count - 1)) : (0, Lines.Count - 1);

    public string GetSelectedText() => Selection.SelectedText;

    /// <summary>
    /// Gets the word at the caret.
    /// </summary>
    public string GetTextToSearchAtCursor() => GetWordAt(Position);

    /// <summary>
    /// Gets the word at the position.
    /// </summary>
    public string GetWordAt(Point position)
    {
        string line = Lines[position.Y];
        int start = position.X, end = position.X;
        while (start > 0 && IsWordChar(line[start - 1]))
            start--;
        while (end < line.Length && IsWordChar(line[end]))
            end++;
        return line[start..end];
    }

    /// <summary>
    /// Takes the focus; the shared search popup moves over this editor.
    /// </summary>
    public override bool SetFocus()
    {
        SearchManager.SharedSearch.Search = this;
        return base.SetFocus();
    }

    public bool Find(string text, SearchOptions options)
    {
        var expression = EditUtilities.GetExpression(text, options);
        int line;
        var match = EditUtilities.FindMatch(this, expression, options, false, out line) ?? EditUtilities.FindMatch(this, expression, options, true, out line);
        if (match is null)
            return false;
        Point start = new(match.Index, line), end = new(match.Index + match.Length, line);
        bool back = (options & SearchOptions.BackwardSearch) != 0;
        Selection.SetSelection(back ? end : start, back ? start : end);
        MakeVisible(Position, true);
        return true;
    }

    public bool Replace(string text, string replaceWith, SearchOptions options)
    {
        string selected = Selection.SelectedText;
        var match = EditUtilities.GetExpression(text, options).Match(selected);
        if (!ReadOnly && !Selection.IsEmpty && match.Success && match.Length == selected.Length)
            Selection.InsertString(match.Result(Replacement(replaceWith, options)));
        return Find(text, options);
    }

    public int ReplaceAll(string text, string replaceWith, SearchOptions options)
    {
        if (ReadOnly)
            return 0;
        var expression = EditUtilities.GetExpression(text, options);
        var (first, last) = GetSearchLines(options);
        int count = 0;
        Source.BeginUpdate();
        try
        {
            for (int y = first; y <= last; y++)
            {
                string line = Lines[y];
                int found = expression.Count(line);
                if (found == 0)
                    continue;
                count += found;
                Source.Delete(new(0, y), new(line.Length, y));
                Source.Insert(new(0, y), expression.Replace(line, Replacement(replaceWith, options)));
            }
        }
        finally
        {
            Source.EndUpdate();
        }

        return count;
    }

    public void HighlightAll(string text, SearchOptions options)
    {
        searchHighlights.Clear();
        var expression = EditUtilities.GetExpression(text, options);
        var (first, last) = GetSearchLines(options);
        for (int y = first; y <= last; y++)
        {
            foreach (Match m in expression.Matches(Lines[y]))
                searchHighlights.Add((new(m.Index, y), new(m.Index + m.Length, y)));
        }

        Invalidate();
    }

    public void UnhighlightAll()
    {
        searchHighlights.Clear();
        Invalidate();
    }

    private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';

    /// <summary>
    /// Gets the replacement pattern: with regular expressions it may name groups ($1); plain text is
    /// taken as it is.
    /// </summary>
    private static string Replacement(string replaceWith, SearchOptions options) =>
        (options & SearchOptions.RegularExpressions) != 0 ? replaceWith : replaceWith.Replace("$", "$$");
}
