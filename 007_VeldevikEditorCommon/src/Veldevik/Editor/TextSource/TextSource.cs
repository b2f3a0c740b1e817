using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Veldevik.Editor.TextSource
{
    /// <summary>
    /// Text held as lines, with the caret and an undo/redo history of insertions and removals.
    /// </summary>
    public class TextSource : ITextSource
    {
        /// <summary>
        /// Each stack holds inverse edits: undoing an insertion removes that text, and the inverse
        /// then goes to the other stack.
        /// </summary>
        private readonly Stack<Edit> undoList = new Stack<Edit>();
        private readonly Stack<Edit> redoList = new Stack<Edit>();
        private Point position;
        private bool overwrite;

        public TextSource()
        {
            Lines = new TextStrings(this);
        }

        public event EventHandler<NotifyEventArgs> StateChanged;

        public string FileName { get; set; } = string.Empty;

        public bool ReadOnly { get; set; }

        public bool Modified { get; private set; }

        public bool Overwrite
        {
            get { return overwrite; }
            set { overwrite = value; OnStateChanged(NotifyState.Overwrite); }
        }

        public TextStrings Lines { get; }

        public Point Position
        {
            get { return position; }
            set { position = Lines.Clamp(value); OnStateChanged(NotifyState.Position); }
        }

        public void Insert(Point position, string text)
        {
            // Breaks are normalized to "\n" because lines split on it. "\r\n" is replaced first so
            // it becomes one break, not two.
            text = text.Replace("\r\n", "\n").Replace('\r', '\n');
            // Read-only sources and empty text are ignored and nothing is recorded.
            if (!ReadOnly && text.Length > 0)
                Apply(new Edit { Insert = true, At = Lines.Clamp(position), Text = text }, undoList, true);
        }

        public void Remove(Point start, Point end)
        {
            // GetText clamps and returns empty for a reversed or equal range, so such a removal
            // does nothing.
            string text = Lines.GetText(start, end);
            if (!ReadOnly && text.Length > 0)
                Apply(new Edit { At = Lines.Clamp(start), Text = text }, undoList, true);
        }

        /// <summary>
        /// Read-only also blocks undo and redo.
        /// </summary>
        public bool CanUndo() => !ReadOnly && undoList.Count > 0;

        public bool CanRedo() => !ReadOnly && redoList.Count > 0;

        /// <summary>
        /// Takes back the last edit, or every edit when <paramref name="all"/> is set.
        /// </summary>
        public void Undo(bool all)
        {
            while (CanUndo())
            {
                Apply(undoList.Pop(), redoList, false);
                if (!all)
                    break;
            }
        }

        public void Redo()
        {
            if (CanRedo())
                Apply(redoList.Pop(), undoList, false);
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, Lines.Text);
            FileName = fileName;
            Modified = false;
            OnStateChanged(NotifyState.Modified);
        }

        /// <summary>
        /// Replaces the whole text, forgetting the history: the text is then unmodified.
        /// </summary>
        internal void Reset(string text)
        {
            Lines.SetText(text);
            undoList.Clear();
            redoList.Clear();
            position = Point.Empty;
            Modified = false;
            // Point.Empty is always a valid position because at least one line exists.
            OnStateChanged(NotifyState.Text | NotifyState.Modified);
        }

        private void Apply(Edit edit, Stack<Edit> inverseList, bool clearRedo)
        {
            // A new edit clears redo; undo and redo pass false so the opposite history survives.
            if (clearRedo)
                redoList.Clear();
            // The end is computed before the text changes. For example, "ab\ncd" at (2,0) ends at
            // (2,1).
            Point end = Lines.EndOf(edit.At, edit.Text);
            if (edit.Insert)
                Lines.InsertText(edit.At, edit.Text);
            else
                Lines.RemoveText(edit.At, end);
            inverseList.Push(new Edit { Insert = !edit.Insert, At = edit.At, Text = edit.Text });
            // The caret moves after inserted text or to the start of removed text, reported in the
            // same Text notification.
            position = edit.Insert ? end : edit.At;
            // Modified stays true even when undo returns to the saved text.
            Modified = true;
            OnStateChanged(NotifyState.Text | NotifyState.Modified);
        }

        private void OnStateChanged(NotifyState state)
        {
            StateChanged?.Invoke(this, new NotifyEventArgs(state));
        }

        /// <summary>
        /// One insertion or removal of text at a position.
        /// </summary>
        private struct Edit
        {
            public bool Insert;
            public Point At;
            public string Text;
        }
    }
}
