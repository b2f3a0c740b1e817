// Stand-in for the MitaVo UI toolkit (headless): a menu item made with its text and click handler, in the
// WinForms manner.
using Veldevik.Drawing;

namespace MitaVo;

public class ToolStripMenuItem : MenuItem
{
    public ToolStripMenuItem(string text, ImageSet? image, EventHandler onClick)
        : base(text)
    {
        Image = image;
        Click += onClick;
    }

    public void SetVisible(bool value) => Visible = value;

    public void SetText(string value) => Text = value;
}
