using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Veldevik.Syntax;

namespace Veldevik.Editor.TextSource
{
    /// <summary>
    /// The lines of a <see cref="TextSource"/>; there is always at least one, maybe empty.
    /// </summary>
    public class TextStrings : IStringList
    {
        private readonly List<string> lines = new List<string> { string.Empty };
        private readonly TextSource owner;
        private string newLine = Environment.NewLine;

        public TextStrings(TextSource owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Gets or sets whether the Tab key inserts spaces.
        /// </summary>
        public bool UseSpaces { get; set; }

        public int Count => lines.Count;

        /// <summary>
        /// Gets the text with the line break it was set or loaded with (the platform's where it had
        /// none), or sets it anew, forgetting the history.
        /// </summary>
        public string Text
        {
            get { return string.Join(newLine, lines); }
            set { owner.Reset(value); }
        }

        public string this[int index] => lines[index];

        public void LoadFile(string fileName, Encoding encoding = null)
        {
            owner.Reset(File.ReadAllText(fileName, encoding ?? Encoding.UTF8));
            owner.FileName = fileName;
        }

        public IEnumerator<string> GetEnumerator() => lines.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public Point Clamp(Point position)
        {
            int y = Math.Max(0, Math.Min(position.Y, lines.Count - 1));
            return new Point(Math.Max(0, Math.Min(position.X, lines[y].Length)), y);
        }

        /// <summary>
        /// The position one character after (<paramref name="step"/> 1) or before (-1) the position,
        /// over line ends.
        /// </summary>
        public Point Step(Point position, int step)
        {
            position = Clamp(position);
            int x = position.X + step;
            if (x >= 0 && x <= lines[position.Y].Length)
                return new Point(x, position.Y);
            int y = position.Y + step;
            return y < 0 || y >= lines.Count ? position : new Point(step > 0 ? 0 : lines[y].Length, y);
        }

        /// <summary>
        /// The text between two positions, lines joined by "\n".
        /// </summary>
        public string GetText(Point start, Point end)
        {
            start = Clamp(start);
            end = Clamp(end);
            if (start.Y == end.Y)
                return end.X > start.X ? lines[start.Y].Substring(start.X, end.X - start.X) : string.Empty;
            if (start.Y > end.Y)
                return string.Empty;
            var sb = new StringBuilder(lines[start.Y].Substring(start.X));
            for (int y = start.Y + 1; y < end.Y; y++)
                sb.Append('\n').Append(lines[y]);
            return sb.Append('\n').Append(lines[end.Y], 0, end.X).ToString();
        }

        /// <summary>
        /// Where text inserted at the position ends.
        /// </summary>
        internal Point EndOf(Point position, string text)
        {
            int last = text.LastIndexOf('\n');
            if (last < 0)
                return new Point(position.X + text.Length, position.Y);
            int breaks = 0;
            foreach (char c in text)
                if (c == '\n')
                    breaks++;
            return new Point(text.Length - last - 1, position.Y + breaks);
        }

        internal void InsertText(Point position, string text)
        {
            string line = lines[position.Y];
            string[] parts = (line.Substring(0, position.X) + text + line.Substring(position.X)).Split('\n');
            lines.RemoveAt(position.Y);
            lines.InsertRange(position.Y, parts);
        }

        internal void RemoveText(Point start, Point end)
        {
            lines[start.Y] = lines[start.Y].Substring(0, start.X) + lines[end.Y].Substring(end.X);
            lines.RemoveRange(start.Y + 1, end.Y - start.Y);
        }

        internal void SetText(string text)
        {
            newLine = text.Contains("\r\n") ? "\r\n" : text.Contains("\n") ? "\n" :
                text.Contains("\r") ? "\r" : Environment.NewLine;
            lines.Clear();
            lines.AddRange(text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'));
        }
    }
}
