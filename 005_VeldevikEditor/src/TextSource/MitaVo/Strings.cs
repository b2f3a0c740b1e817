using System;
using System.Collections.Generic;
using System.IO;
using Veldevik.Syntax;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// The lines of a text.
/// </summary>
public class Strings : List<string>, IStringList
{
    /// <summary>
    /// Occurs when the lines are loaded from a file; their text source then starts a fresh undo history.
    /// </summary>
    internal event EventHandler? Loaded;

    /// <summary>
    /// Gets the lines joined with line breaks.
    /// </summary>
    public string Text => string.Join("\n", this);

    /// <summary>
    /// Gets the line with its state, or null outside the text. The editor hides no lines.
    /// </summary>
    public StringItem? GetItem(int index) => index >= 0 && index < Count ? new(this[index], ItemState.None) : null;

    /// <summary>
    /// Replaces the lines with the lines of the file.
    /// </summary>
    public void LoadFile(string fileName)
    {
        Clear();
        AddRange(File.ReadAllLines(fileName));
        Loaded?.Invoke(this, EventArgs.Empty);
    }
}
