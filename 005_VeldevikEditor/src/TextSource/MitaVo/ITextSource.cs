using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// The text an editor shows: its lines, the caret position, edits with undo and redo, and its file.
/// </summary>
public interface ITextSource
{
    /// <summary>
    /// Occurs when the text changes.
    /// </summary>
    event EventHandler? Changed;

    /// <summary>
    /// Occurs when the Modified flag changes, not on every edit.
    /// </summary>
    event EventHandler? ModifiedChanged;

    Strings Lines { get; }

    /// <summary>
    /// Gets or sets the whole text; setting it clears the undo history.
    /// </summary>
    string Text { get; set; }

    Point Position { get; set; }

    bool Modified { get; set; }

    bool ReadOnly { get; set; }

    string FileName { get; set; }

    /// <summary>
    /// Gets the bookmarked lines.
    /// </summary>
    List<int> BookMarks { get; }

    /// <summary>
    /// Gets the line styles applied to the text (the execution line, breakpoints...).
    /// </summary>
    LineStyles LineStyles { get; }

    /// <summary>
    /// Reads the whole text from the stream; false when it cannot be read.
    /// </summary>
    bool LoadStream(Stream stream);

    bool CanUndo();

    bool CanRedo();

    void Undo(bool all);

    void Redo();

    bool LineIsReadonly(int index);

    /// <summary>
    /// Starts a group of edits that undo and redo as one; groups nest.
    /// </summary>
    void BeginUpdate();

    void EndUpdate();

    /// <summary>
    /// Inserts the text and returns the point after it.
    /// </summary>
    Point Insert(Point at, string text);

    /// <summary>
    /// Deletes the text between the points and returns it.
    /// </summary>
    string Delete(Point start, Point end);

    string GetText(Point start, Point end);
}
