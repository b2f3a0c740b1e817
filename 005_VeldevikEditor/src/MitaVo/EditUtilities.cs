using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Editing helpers.
/// </summary>
public static class EditUtilities
{
    /// <summary>
    /// Finds the first match of the text (or of the expression, when given) after the caret, or from
    /// the start of the text (with BackwardSearch: the last match before the caret, or from the end);
    /// returns where it starts, or null.
    /// </summary>
    public static Point? FindText(SyntaxEdit edit, string text, SearchOptions options, Regex? expression, bool fromStart)
    {
        var match = FindMatch(edit, expression ?? GetExpression(text, options), options, fromStart, out int line);
        return match is null ? null : new Point(match.Index, line);
    }

    /// <summary>
    /// Gets the expression that finds the text with the options: case, whole words, and the text
    /// taken as a regular expression or as plain text.
    /// </summary>
    public static Regex GetExpression(string text, SearchOptions options)
    {
        var pattern = (options & SearchOptions.RegularExpressions) != 0 ? text : Regex.Escape(text);
        if ((options & SearchOptions.WholeWordsOnly) != 0)
            pattern = $@"\b(?:{pattern})\b";
        return new Regex(pattern, (options & SearchOptions.CaseSensitive) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase);
    }

    /// <summary>
    /// Finds the match that <see cref="FindText"/> finds, line by line (with SelectionOnly, in the
    /// lines of <see cref="SyntaxEdit.GetSearchLines"/>); gives its line.
    /// </summary>
    public static Match? FindMatch(SyntaxEdit edit, Regex expression, SearchOptions options, bool fromStart, out int line)
    {
        bool back = (options & SearchOptions.BackwardSearch) != 0;
        var lines = edit.Lines;
        var (first, last) = edit.GetSearchLines(options);
        var start = !fromStart ? edit.Position : back ? new Point(lines[last].Length, last) : new Point(0, first);
        for (int y = start.Y; y >= first && y <= last; y += back ? -1 : 1)
        {
            var match = back
                ? expression.Matches(lines[y]).LastOrDefault(m => y != start.Y || m.Index + m.Length <= start.X)
                : expression.Match(lines[y], y == start.Y ? start.X : 0);
            line = y;
            if (match is { Success: true })
                return match;
        }

        line = -1;
        return null;
    }

    /// <summary>
    /// Puts the caret at the end of the log and scrolls there.
    /// </summary>
    public static void LogViewGoToEnd(SyntaxEdit edit)
    {
        edit.Position = new(int.MaxValue, int.MaxValue);
        edit.MakeVisible(edit.Position);
    }

    /// <summary>
    /// Puts the caret at the start of the log and scrolls there.
    /// </summary>
    public static void LogViewGoToBegin(SyntaxEdit edit)
    {
        edit.Position = Point.Empty;
        edit.MakeVisible(Point.Empty);
    }

    /// <summary>
    /// Adds the text as a line at the end of the log and goes there; the log runs no commands.
    /// </summary>
    public static void LogViewAddLineOrRunCmd(SyntaxEdit edit, string line)
    {
        edit.Source.Insert(new(int.MaxValue, int.MaxValue), line + "\n");
        LogViewGoToEnd(edit);
    }
}
