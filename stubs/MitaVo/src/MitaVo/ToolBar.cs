// Stand-in for the MitaVo UI toolkit (headless): a toolbar whose items are its child controls.
using Veldevik.Drawing;

namespace MitaVo;

public class ToolBar : Control
{
    public enum ItemKind
    {
        Item,
    }

    public ImageToText ImageToText { get; set; }

    public bool TextVisible { get; set; }

    public SpeedButton AddSpeedBtnCore(ItemKind kind, string text, ImageSet image)
    {
        var button = new SpeedButton { Text = text, Image = image.Image };
        Controls.Add(button);
        return button;
    }

    public SpeedButton AddSpeedBtnCore(string? text, SvgImage? image, string? toolTip)
    {
        var button = new SpeedButton { Text = text ?? string.Empty, Image = image.ImageWithColor(16, ForeColor), ToolTip = toolTip };
        Controls.Add(button);
        return button;
    }

    public SpeedButton AddCharBtnCore(char c) => AddSpeedBtnCore(c.ToString(), null, null);

    /// <summary>Adds an empty item of the given width.</summary>
    public Control AddSpacerCore(int width)
    {
        var spacer = new Control { Size = new(width, 0) };
        Controls.Add(spacer);
        return spacer;
    }

    public void SetToolAlignCenter(ObjectUniqueId id, bool center)
    {
        foreach (var item in Controls.OfType<Control>().Where(c => c.UniqueId == id))
            item.HorizontalAlignment = center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
    }

    public int ItemSize { get; set; }

    /// <summary>There is no painting: the borders are remembered only.</summary>
    public void SetVisibleBorders(bool left = false, bool top = false, bool right = false, bool bottom = false)
    {
    }

    public ToolBarItem AddTextCore(string text) => AddItem(new() { Text = text });

    public ObjectUniqueId AddText(string text) => AddTextCore(text).UniqueId;

    public ObjectUniqueId AddPicture(SvgImage image) => AddItem(new() { Image = image }).UniqueId;

    public ObjectUniqueId AddSeparator() => AddText("-");

    public ObjectUniqueId AddSpeedBtn(string? text = null, SvgImage? image = null, string? hint = null, EventHandler? onClick = null)
    {
        var item = AddItem(new() { Text = text ?? string.Empty, Image = image, ShortHelp = hint });
        item.Click += onClick;
        return item.UniqueId;
    }

    public ObjectUniqueId AddStickyBtn(string text, SvgImage? image = null, EventHandler? onClick = null) =>
        AddSpeedBtn(text, image, null, onClick);

    public ToolBarItem? GetTool(ObjectUniqueId id) => Controls.OfType<ToolBarItem>().FirstOrDefault(i => i.UniqueId == id);

    public void SetTextVisible(ObjectUniqueId id, bool visible) => Set(id, i => i.TextVisible = visible);

    public void SetToolSticky(ObjectUniqueId id, bool sticky) => Set(id, i => i.Sticky = sticky);

    public void SetToolText(ObjectUniqueId id, string text) => Set(id, i => i.Text = text);

    public void SetToolEnabled(ObjectUniqueId id, bool enabled) => Set(id, i => i.Enabled = enabled);

    public void SetToolVisible(ObjectUniqueId id, bool visible) => Set(id, i => i.Visible = visible);

    public void SetToolShortHelp(ObjectUniqueId id, string? text) => Set(id, i => i.ShortHelp = text);

    public void SetToolShortcut(ObjectUniqueId id, Keys keys) => Set(id, i => i.Shortcut = keys);

    private ToolBarItem AddItem(ToolBarItem item)
    {
        Controls.Add(item);
        return item;
    }

    private void Set(ObjectUniqueId id, Action<ToolBarItem> action)
    {
        if (GetTool(id) is { } item)
            action(item);
    }
}
