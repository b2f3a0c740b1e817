using System;
using System.Drawing;

namespace Veldevik.Editor.TextSource
{
    /// <summary>
    /// The text an editor shows: its lines, caret, undo history and file state.
    /// </summary>
    public interface ITextSource
    {
        event EventHandler<NotifyEventArgs> StateChanged;

        string FileName { get; set; }

        bool ReadOnly { get; set; }

        bool Modified { get; }

        bool Overwrite { get; set; }

        TextStrings Lines { get; }

        /// <summary>
        /// Gets or sets the caret: X the character, Y the line, both 0-based.
        /// </summary>
        Point Position { get; set; }

        void Insert(Point position, string text);

        void Remove(Point start, Point end);

        bool CanUndo();

        bool CanRedo();

        void Undo(bool all);

        void Redo();

        void SaveFile(string fileName);
    }
}
