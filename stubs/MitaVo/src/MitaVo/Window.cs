// Stand-in for the MitaVo UI toolkit (headless): a top-level window, opened and closed from code; the open ones are listed.
using Veldevik.Drawing;

namespace MitaVo;

public class Window : Control
{
    private static readonly List<Window> Open = [];

    public event EventHandler? Load;

    public event EventHandler? Closed;

    public event EventHandler<WindowClosingEventArgs>? Closing;

    public event EventHandler? AfterShow;

    public static IReadOnlyList<Window> OpenWindows => Open;

    public string Title { get; set; } = string.Empty;

    public ImageSet? Icon { get; set; }

    public WindowStartLocation StartLocation { get; set; }

    public bool TopMost { get; set; }

    public bool MinimizeEnabled { get; set; } = true;

    public bool MaximizeEnabled { get; set; } = true;

    public bool HasSystemMenu { get; set; } = true;

    public bool Resizable { get; set; } = true;

    public SizeD MinimumSize { get; set; }

    public bool CloseEnabled { get; set; } = true;

    /// <summary>The control that gets the focus when the window opens.</summary>
    public Control? ActiveControl { get; set; }

    /// <summary>There is no screen to lay the window out on: nothing changes.</summary>
    public void SetSizeToContent(WindowSizeToContentMode mode)
    {
    }

    /// <summary>Opens the window: it is listed as open and its Load event fires.</summary>
    public void Show()
    {
        if (Open.Contains(this))
            return;
        Open.Add(this);
        Visible = true;
        Load?.Invoke(this, EventArgs.Empty);
        AfterShow?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Closes an open window: it leaves the list and its Closed event fires.</summary>
    public void Close()
    {
        var e = new WindowClosingEventArgs();
        if (Open.Contains(this))
            Closing?.Invoke(this, e);
        if (e.Cancel || !Open.Remove(this))
            return;
        Visible = false;
        OnClosed(EventArgs.Empty);
    }

    protected virtual void OnClosed(EventArgs e) => Closed?.Invoke(this, e);
}
