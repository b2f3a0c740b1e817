using System;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// Options of a text search.
/// </summary>
[Flags]
public enum SearchOptions
{
    None = 0,
    CaseSensitive = 1,
    WholeWordsOnly = 2,
    RegularExpressions = 4,
    BackwardSearch = 8,
    SearchHiddenText = 16,
    SelectionOnly = 32,
    FindSelectedText = 64,
    FindTextAtCursor = 128,
    PromptOnReplace = 256,
    ShowResult = 512,
    InitialCell = 1024,
    Highlight = 2048,
    /// <summary>
    /// Aliases share their long names' values, so both spellings compare equal.
    /// </summary>
    WholeWord = WholeWordsOnly,
    RegEx = RegularExpressions,
}
