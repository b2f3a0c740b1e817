using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldevik.Editor
{
    /// <summary>
    /// The selected text of a <see cref="SyntaxEdit"/>: from an anchor to the caret, with the
    /// clipboard commands.
    /// </summary>
    public class Selection
    {
        private readonly SyntaxEdit owner;
        private Point anchor;

        public Selection(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public event EventHandler SelectionChanged;

        public bool IsEmpty => anchor == owner.Position;

        /// <summary>
        /// Gets the first selected position; <see cref="End"/> is the one after the last.
        /// </summary>
        public Point Start => IsBefore(anchor, owner.Position) ? anchor : owner.Position;

        public Point End => IsBefore(anchor, owner.Position) ? owner.Position : anchor;

        public string SelectedText => owner.Lines.GetText(Start, End);

        public bool CanCut() => !IsEmpty && !owner.Source.ReadOnly;

        public bool CanCopy() => !IsEmpty;

        public bool CanPaste() => !owner.Source.ReadOnly && Clipboard.ContainsText();

        public bool CanDelete() => !owner.Source.ReadOnly;

        /// <summary>
        /// Replaces the selection (or inserts at the caret) with the text.
        /// </summary>
        public void InsertString(string text)
        {
            Delete();
            owner.Source.Insert(owner.Position, text);
        }

        public void SetSelection(SelectionType selectionType, Point startPoint, Point endPoint)
        {
            anchor = owner.Lines.Clamp(selectionType == SelectionType.None ? endPoint : startPoint);
            owner.Source.Position = endPoint;
        }

        public void Cut()
        {
            if (CanCut())
            {
                Copy();
                Delete();
            }
        }

        public void Copy()
        {
            if (CanCopy())
                Clipboard.SetText(SelectedText);
        }

        public void Paste()
        {
            if (CanPaste())
                InsertString(Clipboard.GetText());
        }

        /// <summary>
        /// Deletes the selection, or the character after the caret when nothing is selected.
        /// </summary>
        public void DeleteRight()
        {
            if (IsEmpty)
                anchor = owner.Lines.Step(owner.Position, 1);
            Delete();
        }

        /// <summary>
        /// Deletes the selection, or the character before the caret when nothing is selected.
        /// </summary>
        public void DeleteLeft()
        {
            if (IsEmpty)
                anchor = owner.Lines.Step(owner.Position, -1);
            Delete();
        }

        public void SelectAll()
        {
            SetSelection(SelectionType.Stream, Point.Empty, new Point(int.MaxValue, int.MaxValue));
        }

        public void Clear()
        {
            anchor = owner.Position;
            SelectionChanged?.Invoke(owner, EventArgs.Empty);
        }

        /// <summary>
        /// Selects the word (letters, digits and '_') around the caret.
        /// </summary>
        public void SelectWord()
        {
            Point p = owner.Position;
            string line = owner.Lines[p.Y];
            int start = p.X, end = p.X;
            while (start > 0 && IsWordChar(line[start - 1]))
                start--;
            while (end < line.Length && IsWordChar(line[end]))
                end++;
            SetSelection(SelectionType.Stream, new Point(start, p.Y), new Point(end, p.Y));
        }

        /// <summary>
        /// Moves the caret, keeping the anchor when <paramref name="extend"/> is set.
        /// </summary>
        internal void MoveTo(Point position, bool extend)
        {
            SetSelection(extend ? SelectionType.Stream : SelectionType.None, anchor, position);
        }

        internal void OnPositionChanged()
        {
            SelectionChanged?.Invoke(owner, EventArgs.Empty);
        }

        internal static bool IsBefore(Point a, Point b) => a.Y < b.Y || (a.Y == b.Y && a.X < b.X);

        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';

        private void Delete()
        {
            if (!IsEmpty)
                owner.Source.Remove(Start, End);
        }
    }
}
