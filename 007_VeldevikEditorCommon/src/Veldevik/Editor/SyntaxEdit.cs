using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Veldevik.Editor.TextSource;
using Veldevik.Syntax;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor
{
    /// <summary>
    /// The WinForms text editor control: it shows and edits the lines of its text source, with
    /// selection, clipboard, undo/redo, key bindings, search, go to line, printing and a default menu.
    /// </summary>
    public class SyntaxEdit : Control, ISearch
    {
        /// <summary>
        /// NoPadding makes measured and drawn widths match, so CharWidth lines up with the text.
        /// NoPrefix draws '&amp;' in the text literally.
        /// </summary>
        private const TextFormatFlags DrawFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
        private ITextSource source;
        private ILexer lexer;
        private SearchDialog searchDialog;
        private GotoLineDialog gotoLineDialog;
        private int topLine;

        public SyntaxEdit()
        {
            InnerTextSource = new TextSource.TextSource();
            source = InnerTextSource;
            source.StateChanged += OnSourceStateChanged;
            Selection = new Selection(this);
            Printing = new Printing(this);
            DefaultMenu = new ContextMenuStrip();
            // Undo(false) takes back one edit only.
            AddMenuItem(StringConsts.MenuUndoCaption, () => Source.Undo(false), () => Source.CanUndo());
            AddMenuItem(StringConsts.MenuRedoCaption, () => Source.Redo(), () => Source.CanRedo());
            AddMenuItem(StringConsts.MenuCutCaption, Selection.Cut, Selection.CanCut);
            AddMenuItem(StringConsts.MenuCopyCaption, Selection.Copy, Selection.CanCopy);
            AddMenuItem(StringConsts.MenuPasteCaption, Selection.Paste, Selection.CanPaste);
            AddMenuItem(StringConsts.MenuDeleteCaption, Selection.DeleteRight, Selection.CanDelete);
            // Select All stays enabled even for empty or read-only text.
            AddMenuItem(StringConsts.MenuSelectAllCaption, Selection.SelectAll, () => true);
            ContextMenuStrip = DefaultMenu;
            AddDefaultKeys();
            // The font is monospaced because column-to-pixel mapping (CharWidth, PointToText, the
            // caret) assumes every character is equally wide.
            Font = new Font(FontFamily.GenericMonospace, 10f);
            BackColor = SystemColors.Window;
            Cursor = Cursors.IBeam;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Occurs when the text, caret, overwrite mode or modified state of the source changes.
        /// </summary>
        public event EventHandler<NotifyEventArgs> SourceStateChanged;

        /// <summary>
        /// Gets the control's own text source, used while no other is set.
        /// </summary>
        public ITextSource InnerTextSource { get; }

        public virtual ITextSource Source
        {
            get
            {
                return source;
            }

            set
            {
                // The control unsubscribes from the old source before switching, so that source no
                // longer drives this control. A null value falls back to the inner source. The
                // scroll and selection are reset because they refer to the old text.
                source.StateChanged -= OnSourceStateChanged;
                source = value ?? InnerTextSource;
                source.StateChanged += OnSourceStateChanged;
                topLine = 0;
                Selection.Clear();
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the lexer; a syntax parser also answers code completion.
        /// </summary>
        public virtual ILexer Lexer
        {
            get { return lexer; }
            set { lexer = value; }
        }

        public TextStrings Lines => Source.Lines;

        public override string Text
        {
            get { return Lines.Text; }
            // Null becomes empty; setting the text goes through Reset, so the undo history is
            // cleared.
            set { Lines.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Gets or sets the caret: X the character, Y the line, both 0-based.
        /// </summary>
        public Point Position
        {
            get { return Source.Position; }
            // Setting the caret this way also collapses the selection.
            set { Selection.MoveTo(value, false); }
        }

        public Selection Selection { get; }

        public KeyList KeyList { get; } = new KeyList();

        public Outlining Outlining { get; } = new Outlining();

        public LineSeparator LineSeparator { get; } = new LineSeparator();

        public Gutter Gutter { get; } = new Gutter();

        public bool HighlightSymbolReferences { get; set; }

        public bool HighlightReferences { get; set; }

        public SearchDialog SearchDialog => searchDialog ?? (searchDialog = new SearchDialog());

        public GotoLineDialog GotoLineDialog => gotoLineDialog ?? (gotoLineDialog = new GotoLineDialog());

        public Printing Printing { get; }

        public ContextMenuStrip DefaultMenu { get; }

        /// <summary>
        /// The result is at least 1, so paging and scrolling still move when the control is shorter
        /// than one line. For example, height 100 with font height 15 gives 6.
        /// </summary>
        private int VisibleLines => Math.Max(1, ClientSize.Height / Font.Height);

        /// <summary>
        /// The width of ten M's divided by 10 averages out rounding; for example, 80 px gives 8.0
        /// per character.
        /// </summary>
        private float CharWidth => TextRenderer.MeasureText("MMMMMMMMMM", Font, Size.Empty, DrawFlags).Width / 10f;

        /// <summary>
        /// The width holds the digits of the line count plus one character of margin. For example,
        /// 250 lines at 8 px per character give (3 + 1) * 8 = 32 px.
        /// </summary>
        private int GutterWidth => Gutter.Options.HasFlag(GutterOptions.PaintLineNumbers) ?
            (int)(CharWidth * (Lines.Count.ToString().Length + 1)) : 0;

        /// <summary>
        /// Loads the file into the source; the parser, if any, parses it.
        /// </summary>
        public bool LoadFile(string fileName, Encoding encoding)
        {
            // Read errors propagate as exceptions; otherwise the method returns true. A null
            // encoding is read as UTF-8.
            Source.Lines.LoadFile(fileName, encoding);
            (Lexer as ISyntaxParser)?.Prepare(fileName, Lines, PrepareReason.CreateOrLoad);
            return true;
        }

        public void MoveToLine(int line)
        {
            Position = new Point(0, line);
        }

        /// <summary>
        /// Asks the parser for code completion at the request's position, on the current text.
        /// </summary>
        public void ExecuteCodeCompletion(CodeCompletionArgs args)
        {
            if (Lexer is ISyntaxParser parser)
            {
                // The parser is prepared with the current text, so completion sees edits that are
                // not saved.
                parser.Prepare(Source.FileName, Lines, PrepareReason.Text);
                // Clamping keeps the line index inside the text.
                Point position = Lines.Clamp(args.StartPosition);
                parser.CodeCompletion(Lines[position.Y], null, position, args);
            }
        }

        public bool Find(string text, bool matchCase)
        {
            // The search starts at the caret and wraps to the start of the text if nothing
            // follows. Matches never span lines.
            Point? found = IndexOf(text, Position, matchCase) ?? IndexOf(text, Point.Empty, matchCase);
            if (found == null)
                return false;
            // The caret ends after the match, so the next Find continues past it.
            Selection.SetSelection(SelectionType.Stream, found.Value, new Point(found.Value.X + text.Length, found.Value.Y));
            return true;
        }

        public int Replace(string text, string replaceWith, bool matchCase, bool all)
        {
            int count = 0;
            // A single replace changes the selection only if it equals the search text; the next
            // match is selected afterwards.
            if (!all && string.Equals(Selection.SelectedText, text, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
            {
                Selection.InsertString(replaceWith);
                count++;
            }

            // With all set, the search starts at the top, and after each insertion the caret sits
            // after the inserted text. As a result, replacement text that contains the search text
            // is not matched again. Without all, the loop does not run. An empty search text finds
            // nothing, so the count is 0.
            for (Point? p = all ? IndexOf(text, Point.Empty, matchCase) : null; p != null; p = IndexOf(text, Position, matchCase), count++)
            {
                Selection.SetSelection(SelectionType.Stream, p.Value, new Point(p.Value.X + text.Length, p.Value.Y));
                Selection.InsertString(replaceWith);
            }

            if (!all)
                Find(text, matchCase);
            return count;
        }

        protected virtual bool ShouldSerializeSource()
        {
            // By the WinForms ShouldSerialize convention, the designer writes Source only when an
            // outside source is set.
            return Source != InnerTextSource;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Key bindings take precedence; unbound keys fall through to normal processing.
            return KeyList.Execute(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Every key counts as input, so arrows, Tab and Enter reach the editor instead of
            // moving focus.
            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            char c = e.KeyChar;
            // Backspace and Ctrl+letter chords also arrive as control characters; they are handled
            // through KeyList and are skipped here.
            if (e.Handled || (char.IsControl(c) && c != '\r' && c != '\t'))
                return;
            // Overwrite replaces the character under the caret, but not at the end of a line (that
            // would join the next line) and not for Enter.
            if (Source.Overwrite && Selection.IsEmpty && c != '\r' && Position.X < Lines[Position.Y].Length)
                Selection.DeleteRight();
            // Line breaks are held as "\n" internally. With UseSpaces, Tab inserts four spaces.
            Selection.InsertString(c == '\r' ? "\n" : c == '\t' && Lines.UseSpaces ? "    " : c.ToString());
            e.Handled = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // Shift-click keeps the anchor and extends the selection.
            if (e.Button == MouseButtons.Left)
                Selection.MoveTo(PointToText(e.Location), (ModifierKeys & Keys.Shift) != 0);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                Selection.MoveTo(PointToText(e.Location), true);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Selection.SelectWord();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One wheel notch is usually 120, which scrolls 120 / 40 = 3 lines. The top line stays
            // within 0 to Count - 1.
            topLine = Math.Max(0, Math.Min(Lines.Count - 1, topLine - e.Delta / 40));
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int height = Font.Height, gutter = GutterWidth;
            float charWidth = CharWidth;
            Point start = Selection.Start, end = Selection.End;
            for (int line = topLine, y = 0; line < Lines.Count && y < ClientSize.Height; line++, y += height)
            {
                if (line == Position.Y && LineSeparator.Options.HasFlag(SeparatorOptions.HighlightCurrentLine))
                    e.Graphics.FillRectangle(Brushes.LightYellow, 0, y, ClientSize.Width, height);
                if (!Selection.IsEmpty && line >= start.Y && line <= end.Y)
                {
                    // On lines before the end line, the highlight runs one character past the text
                    // to show that the line break is selected.
                    int from = line == start.Y ? start.X : 0, to = line == end.Y ? end.X : Lines[line].Length + 1;
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, gutter + from * charWidth, y, (to - from) * charWidth, height);
                }

                // Line numbers are shown 1-based.
                if (gutter > 0)
                    TextRenderer.DrawText(e.Graphics, (line + 1).ToString(), Font, new Point(0, y), SystemColors.GrayText, DrawFlags);
                TextRenderer.DrawText(e.Graphics, Lines[line], Font, new Point(gutter, y), ForeColor, DrawFlags);
            }

            if (Focused)
            {
                float x = gutter + Position.X * charWidth;
                int caretY = (Position.Y - topLine) * height;
                e.Graphics.DrawLine(SystemPens.WindowText, x, caretY, x, caretY + height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                searchDialog?.Dispose();
                gotoLineDialog?.Dispose();
                DefaultMenu.Dispose();
                // The control owns and disposes the print document, the menu and any dialogs it
                // created lazily.
                Printing.Document.Dispose();
            }

            base.Dispose(disposing);
        }

        private void AddDefaultKeys()
        {
            KeyList.AddNormal(Keys.Control | Keys.Z, () => Source.Undo(false));
            KeyList.AddNormal(Keys.Control | Keys.Y, () => Source.Redo());
            KeyList.AddNormal(Keys.Control | Keys.X, Selection.Cut);
            KeyList.AddNormal(Keys.Control | Keys.C, Selection.Copy);
            KeyList.AddNormal(Keys.Control | Keys.V, Selection.Paste);
            KeyList.AddNormal(Keys.Control | Keys.A, Selection.SelectAll);
            KeyList.AddNormal(Keys.Delete, Selection.DeleteRight);
            KeyList.AddNormal(Keys.Back, Selection.DeleteLeft);
            KeyList.AddNormal(Keys.Insert, () => Source.Overwrite = !Source.Overwrite);
            // Each target is computed when the key is pressed. Targets may lie outside the text
            // (line -1, int.MaxValue); the anchor clamp and the inner source's Position setter
            // bring them back inside.
            var moves = new Dictionary<Keys, Func<Point>>
            {
                [Keys.Left] = () => Lines.Step(Position, -1),
                [Keys.Right] = () => Lines.Step(Position, 1),
                [Keys.Up] = () => new Point(Position.X, Position.Y - 1),
                [Keys.Down] = () => new Point(Position.X, Position.Y + 1),
                [Keys.PageUp] = () => new Point(Position.X, Position.Y - VisibleLines),
                [Keys.PageDown] = () => new Point(Position.X, Position.Y + VisibleLines),
                [Keys.Home] = () => new Point(0, Position.Y),
                [Keys.End] = () => new Point(int.MaxValue, Position.Y),
                [Keys.Control | Keys.Home] = () => Point.Empty,
                [Keys.Control | Keys.End] = () => new Point(int.MaxValue, int.MaxValue),
            };
            // Each iteration gets its own move variable, so every lambda keeps its own key and
            // target.
            foreach (var move in moves)
            {
                KeyList.AddNormal(move.Key, () => Selection.MoveTo(move.Value(), false));
                // The Shift variant of each move extends the selection.
                KeyList.AddNormal(move.Key | Keys.Shift, () => Selection.MoveTo(move.Value(), true));
            }
        }

        private void AddMenuItem(string text, Action action, Func<bool> enabled)
        {
            var item = new ToolStripMenuItem(text, null, (s, e) => action());
            DefaultMenu.Items.Add(item);
            // The enabled state is recomputed each time the menu opens.
            DefaultMenu.Opening += (s, e) => item.Enabled = enabled();
        }

        private Point? IndexOf(string text, Point from, bool matchCase)
        {
            // Empty text never matches; otherwise it would match at every position.
            for (int y = from.Y; y < Lines.Count && text.Length > 0; y++)
            {
                // A start index equal to the line length is allowed and simply finds nothing on
                // that line.
                int x = Lines[y].IndexOf(text, y == from.Y ? from.X : 0, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
                if (x >= 0)
                    return new Point(x, y);
            }

            return null;
        }

        private Point PointToText(Point location)
        {
            // Rounding puts the caret on the nearest character boundary, so a click on the right
            // half of a character lands after it.
            return Lines.Clamp(new Point(
                (int)Math.Round((location.X - GutterWidth) / CharWidth), topLine + location.Y / Font.Height));
        }

        private void OnSourceStateChanged(object sender, NotifyEventArgs e)
        {
            // A text change empties the selection; a caret-only change keeps the anchor and only
            // reports the change.
            if (e.State.HasFlag(NotifyState.Text))
                Selection.Clear();
            else if (e.State.HasFlag(NotifyState.Position))
                Selection.OnPositionChanged();
            // Scrolls just enough to keep the caret's line visible.
            if (Position.Y < topLine)
                topLine = Position.Y;
            else if (Position.Y >= topLine + VisibleLines)
                topLine = Position.Y - VisibleLines + 1;
            Invalidate();
            SourceStateChanged?.Invoke(this, e);
        }
    }
}
