// Stand-in for the MitaVo UI toolkit (headless): a context menu; showing it makes it visible at a point of its owner.
using System.ComponentModel;
using Veldevik.Drawing;

namespace MitaVo;

public class ContextMenuStrip : Control
{
    public ContextMenuStrip() => Visible = false;

    public event EventHandler<CancelEventArgs>? Opening;

    public List<MenuItem> Items { get; } = [];

    public void Add(MenuItem item) => Items.Add(item);

    public MenuItem Add(string text)
    {
        var item = new MenuItem(text);
        Add(item);
        return item;
    }

    public MenuItem Add(string text, Action action)
    {
        var item = Add(text);
        item.ClickAction = action;
        return item;
    }

    public void AddSeparator() => Add("-");

    /// <summary>Opens the menu unless an Opening handler cancels it.</summary>
    public void Show(AbstractControl owner, PointD location)
    {
        var e = new CancelEventArgs();
        Opening?.Invoke(this, e);
        if (e.Cancel)
            return;
        Location = location;
        Visible = true;
    }
}
