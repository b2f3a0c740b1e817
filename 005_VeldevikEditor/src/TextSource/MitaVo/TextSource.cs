using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// The text of an editor: lines, caret position, edits recorded in an undo list, and load/save.
/// Points hold the character index in X and the line index in Y.
/// </summary>
public class TextSource : ITextSource, ITextParsing
{
    private readonly UndoList undoList = new();
    private readonly UndoList redoList = new();
    private Point position;
    private bool inGroup;
    private bool modified;

    /// <summary>
    /// A file load drops the history; its positions no longer fit the text.
    /// </summary>
    public TextSource() => Lines.Loaded += (s, e) =>
    {
        undoList.Clear();
        redoList.Clear();
    };

    public event EventHandler? Changed;

    public event EventHandler? ModifiedChanged;

    /// <summary>
    /// Starts with one line; Clamp restores one if the list empties.
    /// </summary>
    public Strings Lines { get; } = [string.Empty];

    public ILexer? Lexer { get; set; }

    public string FileName { get; set; } = string.Empty;

    public bool Modified
    {
        get => modified;
        set
        {
            if (modified == value)
                return;
            modified = value;
            ModifiedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public List<int> BookMarks { get; } = [];

    public LineStyles LineStyles { get; } = [];

    public bool ReadOnly { get; set; }

    /// <summary>
    /// Gets or sets the caret position; it is kept inside the text.
    /// </summary>
    public Point Position
    {
        get => position;
        set => position = Clamp(value);
    }

    public bool CanUndo() => undoList.UndoCount > 0;

    public bool CanRedo() => redoList.UndoCount > 0;

    /// <summary>
    /// Undoes the last edit with the edits grouped with it; with all set, every edit.
    /// </summary>
    public void Undo(bool all)
    {
        if (!CanUndo())
            return;
        IUndoData data;
        // Continues while the undone record has Group, tying it to the one before.
        do
            data = Revert(undoList, redoList);
        while (CanUndo() && (all || (data.UndoFlag & UndoFlags.Group) != 0));
    }

    public void Redo()
    {
        if (!CanRedo())
            return;
        // Checks the record still to redo, since Group marks the later record of a pair and that
        // one is redone next.
        do
            Revert(redoList, undoList);
        while (CanRedo() && (redoList[^1].UndoFlag & UndoFlags.Group) != 0);
    }

    public bool LineIsReadonly(int index) => ReadOnly;

    public void BeginUpdate() => undoList.BeginUpdate();

    public void EndUpdate()
    {
        if (undoList.EndUpdate() == 0)
            inGroup = false;
    }

    public Point Insert(Point at, string text)
    {
        at = Clamp(at);
        // So Split and EndOf count one "\n" per break; "\r\n" and a lone "\r" both become "\n".
        text = text.Replace("\r\n", "\n").Replace('\r', '\n');
        Record(new UndoData(UndoOperation.Insert, text) { Position = at });
        return Changing(InsertText(at, text));
    }

    public string Delete(Point start, Point end)
    {
        (start, end) = Order(Clamp(start), Clamp(end));
        var text = DeleteText(start, end);
        Record(new UndoData(UndoOperation.Delete, text) { Position = start });
        Changing(start);
        return text;
    }

    public string GetText(Point start, Point end)
    {
        (start, end) = Order(Clamp(start), Clamp(end));
        if (start.Y == end.Y)
            return Lines[start.Y][start.X..end.X];
        // E.g. lines "abcd", "ef", "gh" from (2,0) to (1,2) give "cd\nef\ng".
        return string.Join("\n", [Lines[start.Y][start.X..], .. Lines.Skip(start.Y + 1).Take(end.Y - start.Y - 1), Lines[end.Y][..end.X]]);
    }

    public string Text
    {
        get => Lines.Text;
        set
        {
            Lines.Clear();
            Lines.AddRange(value.Replace("\r\n", "\n").Split('\n'));
            undoList.Clear();
            redoList.Clear();
            // Changing sets Modified, so it must run before Modified is reset.
            Changing(Point.Empty);
            Modified = false;
        }
    }

    public bool LoadStream(Stream stream)
    {
        try
        {
            // Disposing the reader also closes the caller's stream.
            using var reader = new StreamReader(stream);
            Text = reader.ReadToEnd();
            return true;
        }
        catch (IOException)
        {
            return false;
        }
    }

    public void LoadFile(string fileName)
    {
        Text = File.ReadAllText(fileName);
        FileName = fileName;
    }

    /// <summary>
    /// Gets the two points in text order.
    /// </summary>
    internal static (Point, Point) Order(Point a, Point b) => a.Y < b.Y || (a.Y == b.Y && a.X <= b.X) ? (a, b) : (b, a);

    private Point Clamp(Point p)
    {
        // Strings.LoadFile can leave zero lines; one is restored so indexing works.
        if (Lines.Count == 0)
            Lines.Add(string.Empty);
        int y = Math.Clamp(p.Y, 0, Lines.Count - 1);
        return new(Math.Clamp(p.X, 0, Lines[y].Length), y);
    }

    private void Record(IUndoData data)
    {
        // In an update only the first record lacks Group, so Undo stops there.
        if (undoList.UpdateCount > 0)
        {
            if (inGroup)
                data.UndoFlag = UndoFlags.Group;
            inGroup = true;
        }

        undoList.Add(data);
        redoList.Clear();
    }

    /// <summary>
    /// Reverts the last record of one list and adds the record that reverts it back to the other.
    /// </summary>
    private IUndoData Revert(UndoList from, UndoList to)
    {
        var data = from[^1];
        from.RemoveAt(from.Count - 1);
        var text = (string)data.Data!;
        bool inserted = data.Operation == UndoOperation.Insert;
        if (inserted)
            DeleteText(data.Position, EndOf(data.Position, text));
        // Keeping the flag lets the group survive undo and redo.
        to.Add(new UndoData(inserted ? UndoOperation.Delete : UndoOperation.Insert, text) { Position = data.Position, UndoFlag = data.UndoFlag });
        Changing(inserted ? data.Position : InsertText(data.Position, text));
        return data;
    }

    private static Point EndOf(Point at, string text)
    {
        int breaks = text.Count(c => c == '\n');
        // E.g. "ab\ncde" at (3,1) ends at (3,2); "ab" at (3,1) ends at (5,1).
        return breaks == 0 ? new(at.X + text.Length, at.Y) : new(text.Length - text.LastIndexOf('\n') - 1, at.Y + breaks);
    }

    private Point InsertText(Point at, string text)
    {
        var parts = text.Split('\n');
        string line = Lines[at.Y];
        Lines[at.Y] = line[..at.X] + parts[0];
        Lines.InsertRange(at.Y + 1, parts.Skip(1));
        int last = at.Y + parts.Length - 1;
        // Taken before the tail is appended, so it ends the inserted text: "1\n2" at X=1 in "xy"
        // ends at (1, Y+1).
        var end = new Point(Lines[last].Length, last);
        Lines[last] += line[at.X..];
        return end;
    }

    private string DeleteText(Point start, Point end)
    {
        string text = GetText(start, end);
        Lines[start.Y] = Lines[start.Y][..start.X] + Lines[end.Y][end.X..];
        Lines.RemoveRange(start.Y + 1, end.Y - start.Y);
        return text;
    }

    private Point Changing(Point caret)
    {
        // Position is set before Changed fires, so handlers see the new caret.
        Modified = true;
        Position = caret;
        Changed?.Invoke(this, EventArgs.Empty);
        return caret;
    }
}
