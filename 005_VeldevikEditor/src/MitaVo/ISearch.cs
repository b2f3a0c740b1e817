using System;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A text that search dialogs search in (the editor).
/// </summary>
public interface ISearch
{
    event EventHandler? TextChanged;

    ISearchDialog SearchDialog { get; }

    bool InIncrementalSearch { get; }

    /// <summary>
    /// Gets whether the selection is large enough to search in, and then the selected text (else empty).
    /// </summary>
    bool CanSearchSelection(out string text);

    string GetSelectedText();

    string GetTextToSearchAtCursor();

    void UnhighlightAll();

    /// <summary>
    /// Selects the next match of the text after the caret (before it with BackwardSearch), going
    /// round the end of the text; gets whether there is one.
    /// </summary>
    bool Find(string text, SearchOptions options);

    /// <summary>
    /// Replaces the selection when it is a match of the text, then finds the next match.
    /// </summary>
    bool Replace(string text, string replaceWith, SearchOptions options);

    /// <summary>
    /// Replaces every match of the text in one undo step; gets how many there were.
    /// </summary>
    int ReplaceAll(string text, string replaceWith, SearchOptions options);

    /// <summary>
    /// Marks every match of the text.
    /// </summary>
    void HighlightAll(string text, SearchOptions options);
}
