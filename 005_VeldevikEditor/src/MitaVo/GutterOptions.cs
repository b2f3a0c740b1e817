namespace Veldevik.Editor.MitaVo;

/// <summary>
/// What the gutter shows.
/// </summary>
[System.Flags]
public enum GutterOptions
{
    /// <summary>
    /// Flags: each value is its own bit, so any set of parts can be shown together.
    /// </summary>
    None = 0,
    Bookmarks = 1,
    ShowLineNumbers = 2,
    ShowFolding = 4,
    ShowExpandingArrows = 8,
    ShowLineSeparators = 16,
    ShowStopRecording = 32,
    ShowBreakpoints = 64,
    ShowLineState = 128,
}
