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
}
