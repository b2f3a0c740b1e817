// Stand-in for the MitaVo UI toolkit (headless): a control that holds children and can be clicked from code.
namespace MitaVo;

public class Control : AbstractControl, IWin32Window, IControl
{
    public Control() => Controls = new(this);

    public event EventHandler? Click;

    public ControlCollection Controls { get; }

    public LayoutStyle Layout { get; set; }

    public HorizontalAlignment HorizontalAlignment { get; set; }

    public HVAlignment Alignment { get; set; }

    public bool HasBorder { get; set; } = true;

    public bool TabStop { get; set; } = true;

    public float SuggestedWidth { get; set; }

    /// <summary>Clicks the control from code, as a user would.</summary>
    public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

    public event EventHandler<MouseEventArgs>? DoubleClick;

    public event EventHandler<MouseEventArgs>? MouseDoubleClick;

    public event EventHandler<DragEventArgs>? DragEnter;

    public event EventHandler<DragEventArgs>? DragOver;

    public event EventHandler<DragEventArgs>? DragDrop;

    public object? Tag { get; set; }

    public bool Enabled { get; set; } = true;

    public bool IsEnabled
    {
        get => Enabled;
        set => Enabled = value;
    }

    public DockStyle Dock { get; set; }

    public double MinWidth { get; set; }

    public double SuggestedHeight { get; set; }

    public Thickness MinChildMargin { get; set; }

    public string? DebugIdentifier { get; set; }

    public bool AllowDrop { get; set; }

    /// <summary>A headless control exists as soon as it is made.</summary>
    public bool IsHandleCreated => true;

    public Window? ParentWindow => this as Window ?? Parent?.ParentWindow;

    /// <summary>The same menu as <see cref="AbstractControl.ContextMenuStrip"/>.</summary>
    public ContextMenuStrip? ContextMenu
    {
        get => ContextMenuStrip;
        set => ContextMenuStrip = value;
    }

    public bool CanFocus => Visible && Enabled;

    public bool SetFocusIfPossible() => CanFocus && SetFocus();

    /// <summary>There is no layout or painting: these do nothing.</summary>
    public void PerformLayout()
    {
    }

    public void SuspendDrawing()
    {
    }

    public void ResumeDrawing()
    {
    }

    /// <summary>Double-clicks the control from code, as a user would.</summary>
    public void PerformDoubleClick()
    {
        DoubleClick?.Invoke(this, new());
        MouseDoubleClick?.Invoke(this, new());
    }
}
