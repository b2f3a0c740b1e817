// Stand-in for the MitaVo UI toolkit (headless): the base of controls: state, parent, fonts, DPI conversion at the display's scale, scroll bars; there is no screen, so nothing is painted or laid out.
using Veldevik.Drawing;

namespace MitaVo;

public abstract class AbstractControl : DisposableObject
{
    private static readonly Graphics Canvas = new();
    private readonly ScrollBarInfo[] scrollBars = new ScrollBarInfo[2];
    private string text = string.Empty;
    private Control? parent;
    private SizeD size;
    private static AbstractControl? focused;

    public static Font DefaultFont { get; } = new("Segoe UI", 9);

    public static Font DefaultMonoFont { get; } = new("monospace", 10);

    public static Color DefaultForeColor => SystemColors.ControlText;

    public event EventHandler? TextChanged;

    public event EventHandler? SizeChanged;

    public event EventHandler<KeyPressEventArgs>? KeyPress;

    public event EventHandler<KeyEventArgs>? KeyDown;

    public ObjectUniqueId UniqueId { get; } = ObjectUniqueId.New();

    public string? Name { get; set; }

    public virtual string Text
    {
        get => text;
        set
        {
            if (text == value)
                return;
            text = value;
            OnTextChanged(EventArgs.Empty);
        }
    }

    public Control? Parent
    {
        get => parent;
        set
        {
            if (value is null)
                parent?.Controls.Remove(this);
            else
                value.Controls.Add(this);
        }
    }

    public bool Visible { get; set; } = true;

    public PointD Location { get; set; }

    public SizeD Size
    {
        get => size;
        set
        {
            if (size == value)
                return;
            size = value;
            SizeChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public double Height
    {
        get => Size.Height;
        set => Size = new(Size.Width, (float)value);
    }

    public float Bottom => Location.Y + Size.Height;

    public VerticalAlignment VerticalAlignment { get; set; }

    public Thickness Margin { get; set; }

    public Thickness Padding { get; set; }

    public virtual Color ForeColor { get; set; } = DefaultForeColor;

    public Color BackColor { get; set; } = SystemColors.Window;

    public bool ParentBackColor { get; set; } = true;

    public bool ParentForeColor { get; set; } = true;

    public bool ParentFont { get; set; } = true;

    public Font? Font { get; set; }

    /// <summary>The parent's font while <see cref="ParentFont"/> is set, else the control's own.</summary>
    public Font RealFont => (ParentFont ? Parent?.RealFont : Font) ?? DefaultFont;

    public bool IsDarkBackground => ControlPaint.IsDark(BackColor);

    public float ScaleFactor => Display.Primary.ScaleFactor;

    public Graphics MeasureCanvas => Canvas;

    public Caret? Caret { get; set; }

    public ContextMenuStrip? ContextMenuStrip { get; set; }

    /// <summary>Values attached to the control by name; a missing name reads as null.</summary>
    public CustomAttributes CustomAttr { get; } = new();

    public bool Focused => focused == this;

    public bool IsVisible
    {
        set => Visible = value;
    }

    public RectD ClientRectangle => new(0, 0, Size.Width, Size.Height);

    public Cursor? Cursor { get; set; }

    public float PixelToDip(int value) => value / ScaleFactor;

    public int PixelFromDip(float value) => (int)MathF.Round(value * ScaleFactor);

    public SizeD PixelFromDip(SizeD value) => new(PixelFromDip(value.Width), PixelFromDip(value.Height));

    public SizeD GetDPI() => Display.Primary.DPI;

    public virtual bool SetFocus()
    {
        focused = this;
        return true;
    }

    public bool Focus() => SetFocus();

    /// <summary>Types a character into the control from code, as a user would.</summary>
    public void PerformKeyPress(char keyChar) => OnKeyPress(new(keyChar));

    /// <summary>Presses a key in the control from code, as a user would.</summary>
    public void PerformKeyDown(Keys keyCode) => OnKeyDown(new(keyCode));

    /// <summary>Presses the mouse button at the point of the control from code, as a user would.</summary>
    public void PerformMouseDown(float x, float y) => OnMouseDown(new(x, y));

    public SizeD GetPreferredSize() => GetAutoSize(true, true);

    public void SendToBack()
    {
        if (Parent is { } p)
        {
            p.Controls.Remove(this);
            p.Controls.Insert(0, this);
        }
    }

    public void DoInsideLayout(Action action)
    {
        SuspendLayout();
        action();
        ResumeLayout(true);
    }

    public virtual void RaiseBackgroundColorChanged()
    {
    }

    protected virtual void OnSystemColorsChanged(EventArgs e)
    {
    }

    protected virtual void OnTextChanged(EventArgs e) => TextChanged?.Invoke(this, e);

    protected virtual void OnKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);

    protected virtual void OnKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);

    protected virtual void OnMouseDown(MouseEventArgs e)
    {
    }

    protected virtual void OnPaint(PaintEventArgs e)
    {
    }

    protected void SetStyle(ControlStyles styles, bool value)
    {
    }

    /// <summary>There is no layout: a control's preferred size is its size.</summary>
    protected virtual SizeD GetAutoSize(bool horz, bool vert) => Size;

    public void Hide() => Visible = false;

    public void Invalidate()
    {
    }

    public ScrollBarInfo GetScrollBarInfo(bool vertical) => scrollBars[vertical ? 1 : 0];

    public void SetScrollBarInfo(bool vertical, ScrollBarInfo value) => scrollBars[vertical ? 1 : 0] = value;

    public int GetScrollBarValue(bool vertical) => GetScrollBarInfo(vertical).Position;

    public int GetScrollBarLargeChange(bool vertical) => GetScrollBarInfo(vertical).PageSize;

    public void SuspendLayout()
    {
    }

    public void ResumeLayout(bool performLayout)
    {
    }

    internal void SetParent(Control? value) => parent = value;

    public ControlSet Group(params AbstractControl[] controls) => new(controls);
}
