using System;
using System.Drawing;
using System.Linq;
using MitaVo;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;
using Veldevik.Syntax.Lexer;
using Color = Veldevik.Drawing.Color;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The MitaVo code editor control: it shows a text source with its lexer's colours and edits it at
/// the caret, with undo, the clipboard, scrolling, a minimap, go to line and search.
/// </summary>
public partial class SyntaxEdit : FlickerFreeControl, ISyntaxEdit, ISearch
{
    private ITextSource source;
    private IPainter? painter;
    private ContextMenuStrip? defaultMenu;
    private ICodeCompletionBox? codeCompletionBox;
    private ICodeCompletionHint? codeCompletionHint;

    public SyntaxEdit()
    {
        Selection = new(this);
        Gutter = new(this);
        SyntaxPaint = new(this);
        Scrolling = new(this);
        Pages = new(this);
        DisplayLines = new(this);
        Minimap = new Minimap(this);
        ParentFont = false;
        Font = EditConsts.DefaultFont;
        source = InnerTextSource;
        source.Changed += SourceTextChanged;
        source.ModifiedChanged += SourceModifiedChanged;
    }

    /// <summary>
    /// Occurs when the Modified flag changes, not on every edit.
    /// </summary>
    public event EventHandler? ModifiedChanged;

    /// <summary>
    /// Gets or sets the text source; the editor edits and shows it.
    /// </summary>
    public virtual ITextSource Source
    {
        get => source;
        set
        {
            if (source == value)
                return;
            source.Changed -= SourceTextChanged;
            source.ModifiedChanged -= SourceModifiedChanged;
            source = value;
            source.Changed += SourceTextChanged;
            source.ModifiedChanged += SourceModifiedChanged;
            Selection.Clear();
        }
    }

    /// <summary>
    /// Gets the editor's own text source, the one it has until another is set.
    /// </summary>
    public ITextSource InnerTextSource { get; } = new TextSource.MitaVo.TextSource();

    public override string Text
    {
        get => source.Text;
        set => source.Text = value;
    }

    public Strings Lines => source.Lines;

    public string FileName => source.FileName;

    public bool Modified
    {
        get => source.Modified;
        set => source.Modified = value;
    }

    /// <summary>
    /// Gets or sets the colour of the text.
    /// </summary>
    public virtual Color ForegroundColor
    {
        get => ForeColor;
        set => ForeColor = value;
    }

    /// <summary>
    /// Gets or sets whether long lines wrap; the headless editor draws no lines, so it only keeps the setting.
    /// </summary>
    public bool WordWrap { get; set; }

    /// <summary>
    /// Gets or sets the built-in theme: dark or light colours for the text and its background.
    /// </summary>
    public VisualThemeType VisualThemeType
    {
        get => IsDarkBackground ? VisualThemeType.Dark3 : VisualThemeType.Light4;
        set
        {
            bool dark = value == VisualThemeType.Dark3;
            BackColor = dark ? Color.FromRGB(0x1E, 0x1E, 0x1E) : Color.White;
            ForegroundColor = dark ? Color.FromRGB(0xDC, 0xDC, 0xDC) : Color.Black;
        }
    }

    public bool ReadOnly
    {
        get => source.ReadOnly;
        set => source.ReadOnly = value;
    }

    /// <summary>
    /// Gets or sets the caret position (X: character, Y: line); setting it empties the selection.
    /// </summary>
    public Point Position
    {
        get => source.Position;
        set
        {
            source.Position = value;
            Selection.Clear();
        }
    }

    public ILexer? Lexer
    {
        get => (source as ITextParsing)?.Lexer;
        set
        {
            if (source is ITextParsing parsing)
                parsing.Lexer = value;
            Invalidate();
        }
    }

    public Selection Selection { get; }

    public Gutter Gutter { get; }

    public Outlining Outlining { get; } = new();

    public Braces Braces { get; } = new();

    public LineSeparator LineSeparator { get; } = new();

    public HyperText HyperText { get; } = new();

    public Spelling Spelling { get; } = new();

    public WhiteSpace WhiteSpace { get; } = new();

    public SyntaxPaint SyntaxPaint { get; }

    public Scrolling Scrolling { get; }

    public Pages Pages { get; }

    public DisplayLines DisplayLines { get; }

    public IEditLineStyles LineStyles { get; } = new EditLineStyles();

    public IMinimap Minimap { get; }

    public EventHandlers EventHandlers { get; } = new();

    public IGotoLineDialog GotoLineDialog { get; } = new AuiDlgGoto();

    public ICodeCompletionBox CodeCompletionBox => codeCompletionBox ??= new AuiCategorizedCodeCompletionBox(this);

    public ICodeCompletionHint CodeCompletionHint => codeCompletionHint ??= new CompletionHint();

    public IPainter Painter => painter ??= CreatePainter(default);

    /// <summary>
    /// Gets the editor's own context menu, made by <see cref="InitDefaultMenu"/> on first use.
    /// </summary>
    public ContextMenuStrip DefaultMenu
    {
        get
        {
            if (defaultMenu is null)
            {
                defaultMenu = new();
                InitDefaultMenu();
            }

            return defaultMenu;
        }
    }

    /// <summary>
    /// Gets or sets whether the editor's context menu is its default menu.
    /// </summary>
    public bool AllowDefaultContextMenu
    {
        get => ContextMenuStrip is not null && ContextMenuStrip == defaultMenu;
        set => ContextMenuStrip = value ? DefaultMenu : null;
    }

    public bool HasContextMenu => ContextMenuStrip is not null;

    public RectD ClientRect => ClientRectangle;

    public RectD ClientArea => new(Gutter.DisplayWidth, 0, Math.Max(0, Size.Width - Gutter.DisplayWidth - Minimap.DisplayWidth), Size.Height);

    public float ClientHeight => ClientRect.Height;

    public float Height => Size.Height;

    public int LinesInHeight => GetLinesInHeight(ClientHeight);

    public IPainter CreatePainter(ISyntaxEdit.CreatePainterReason reason)
    {
        var result = PlatformUtils.CreatePainter(this);
        result.Font = RealFont;
        return result;
    }

    public int GetLinesInHeight(float height) => (int)(height / Painter.LineHeight);

    /// <summary>
    /// Types a character at the caret: a line break, a tab, a backspace or a printable character.
    /// </summary>
    public void PressChar(char c)
    {
        if (ReadOnly)
            return;
        if (c == '\r' || c == '\n')
            Selection.NewLine();
        else if (c == '\t')
            Selection.ProcessTab();
        else if (c == '\b')
            Selection.DeleteLeft();
        else if (!char.IsControl(c))
        {
            Selection.InsertString(c.ToString());
            CompleteOnChar(c);
        }
    }

    public void MoveToLine(int line)
    {
        Position = new(0, line);
        MakeVisible(Position, false);
    }

    public void MakeVisible(Point position) => MakeVisible(position, false);

    public virtual void MakeVisible(Point position, bool centerLine)
    {
        int top = Scrolling.TopLine, count = Math.Max(1, LinesInHeight);
        if (position.Y >= top && position.Y < top + count)
            return;
        top = centerLine ? position.Y - (count / 2) : position.Y < top ? position.Y : position.Y - count + 1;
        Scrolling.WindowOriginY = top;
    }

    /// <summary>
    /// Asks for a line number in the go-to-line dialog and moves the caret to that line.
    /// </summary>
    public void GoToLine() => GotoLineDialog.ExecuteAsync(this, Lines.Count, Position.Y + 1, this, x => MoveToLine(x - 1));

    public PointD DisplayToScreen(int x, int y)
    {
        var area = ClientArea;
        return new(area.Left + (x * Painter.FontWidth), area.Top + (y * Painter.LineHeight) - TopPixel);
    }

    public Point ScreenToDisplay(float x, float y, bool clip)
    {
        var area = ClientArea;
        var p = new Point((int)MathF.Round((x - area.Left) / Painter.FontWidth), (int)MathF.Floor((y - area.Top + TopPixel) / Painter.LineHeight));
        if (!clip)
            return p;
        int line = Math.Clamp(p.Y, 0, Lines.Count - 1);
        return new(Math.Clamp(p.X, 0, Lines[line].Length), line);
    }

    public void GetHitTest(float x, float y, IHitTestInfo hitTestInfo) =>
        hitTestInfo.HitTest = Minimap.Contains(x, y) ? HitTest.Minimap : HitTest.None;

    public PointD PointToClient()
    {
        var p = PlatformUtils.GetMousePos(this);
        return new(p.X - Location.X, p.Y - Location.Y);
    }

    public void InvalidateRectangle(RectD rect) => Invalidate();

    public Graphics CreateGraphics() => new();

    public void ShowContextMenu() => ContextMenuStrip?.Show(this, DisplayToScreen(Position.X, Position.Y));

    public bool SetFocusIfPossible() => Visible && SetFocus();

    public virtual void ApplyTheme(IVisualTheme theme) => theme.ApplyToEdit(this);

    /// <summary>
    /// Fills the default menu with the edit commands, Undo to Select All; <see cref="UpdateMenu"/>
    /// runs each time the menu opens.
    /// </summary>
    protected virtual void InitDefaultMenu()
    {
        for (var kind = EditorCommands.KnownCommand.Undo; kind <= EditorCommands.KnownCommand.SelectAll; kind++)
            DefaultMenu.Add(new MenuItem(EditorCommands.GetInfo(kind)?.Text as string ?? kind.ToString()) { Command = EditorCommands.CreateCommand(kind, this) });
        DefaultMenu.Opening += (s, e) => UpdateMenu();
    }

    /// <summary>
    /// Enables the default menu's items whose commands can run now.
    /// </summary>
    protected virtual void UpdateMenu()
    {
        foreach (var item in DefaultMenu.Items)
            item.UpdateCommandState();
    }

    /// <summary>
    /// The editor asks for no completion on a timer, so there is none to stop.
    /// </summary>
    public void DisableCodeCompletionTimer()
    {
    }

    /// <summary>
    /// Inserts the text at the caret; when it holds line breaks, <see cref="PositionChanged"/> first
    /// tells that the lines after the caret move down.
    /// </summary>
    internal void InsertText(string text)
    {
        int lines = text.Count(c => c == '\n');
        if (lines != 0)
            PositionChanged(UpdateReason.Insert, 0, lines);
        source.Insert(Position, text);
    }

    /// <summary>
    /// Deletes the text between the points; over several lines, <see cref="BlockDeleting"/> comes
    /// first and <see cref="PositionChanged"/> after, with the caret at the start. A block that
    /// starts inside a line keeps that line: the rows that go are the ones after it.
    /// </summary>
    internal void DeleteText(Point start, Point end)
    {
        (start, end) = TextSource.MitaVo.TextSource.Order(start, end);
        int kept = start.X > 0 ? 1 : 0;
        if (start.Y != end.Y)
            BlockDeleting(Rectangle.FromLTRB(start.X, start.Y + kept, end.X, end.Y + kept));
        source.Delete(start, end);
        if (start.Y != end.Y)
            PositionChanged(UpdateReason.Delete, 0, start.Y - end.Y);
    }

    /// <summary>
    /// Called when an edit at the caret moves the lines after it by deltaY; their line styles move along.
    /// </summary>
    protected virtual void PositionChanged(UpdateReason reason, int deltaX, int deltaY)
    {
        foreach (var style in source.LineStyles.Where(x => x.Line > Position.Y))
            style.Line += deltaY;
    }

    /// <summary>
    /// Called before the rows from rect.Top up to rect.Bottom are deleted; their line styles go.
    /// </summary>
    protected virtual void BlockDeleting(Rectangle rect) => source.LineStyles.RemoveAll(x => x.Line >= rect.Top && x.Line < rect.Bottom);

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        if (!e.Handled)
            PressChar(e.KeyChar);
        e.Handled = true;
    }

    /// <summary>
    /// Moves the caret with the arrows, Home, End, PageUp and PageDown (with Shift, the selection
    /// follows it) and deletes with Delete.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        var p = Position;
        int page = Math.Max(1, LinesInHeight);
        Point? to = (e.KeyCode & ~Keys.Shift) switch
        {
            Keys.Left => Selection.Step(p, -1),
            Keys.Right => Selection.Step(p, 1),
            Keys.Up => new(p.X, p.Y - 1),
            Keys.Down => new(p.X, p.Y + 1),
            Keys.Home => new(0, p.Y),
            Keys.End => new(Lines[p.Y].Length, p.Y),
            Keys.PageUp => new(p.X, p.Y - page),
            Keys.PageDown => new(p.X, p.Y + page),
            _ => null,
        };
        if (e.KeyCode == Keys.Delete && !ReadOnly)
            Selection.DeleteRight();
        else if (to is { } q)
        {
            Selection.MoveCaret(q, (e.KeyCode & Keys.Shift) != 0);
            MakeVisible(Position);
        }
    }

    /// <summary>
    /// A press on the minimap goes to the minimap; a press in the text moves the caret there, and
    /// one in the gutter to the start of that line, then raises the gutter's Click.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (Minimap.Contains(e.X, e.Y))
            Minimap.OnClick(new(e.X, e.Y));
        else
        {
            Position = ScreenToDisplay(e.X, e.Y, true);
            if (e.X < Gutter.DisplayWidth)
                Gutter.OnClick();
        }
    }

    protected override void OnPaint(RectD bounds, Graphics graphics)
    {
        Painter.BeginPaint(graphics);
        try
        {
            SyntaxPaint.PaintWindow(Scrolling.TopLine, ClientArea, bounds, PointD.Empty, 1, 1, false, true);
            Minimap.Paint(bounds);
        }
        finally
        {
            Painter.EndPaint();
        }
    }

    private float TopPixel => Scrolling.WindowOriginY * Painter.LineHeight;

    private void SourceTextChanged(object? sender, EventArgs e)
    {
        Selection.Clear();
        OnTextChanged(e);
        Invalidate();
    }

    private void SourceModifiedChanged(object? sender, EventArgs e) => ModifiedChanged?.Invoke(this, e);
}
