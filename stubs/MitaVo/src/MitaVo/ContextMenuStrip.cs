// Stand-in for the MitaVo UI toolkit (headless): a context menu; showing it makes it visible at a point of its owner.
using Veldevik.Drawing;

namespace MitaVo;

public class ContextMenuStrip : Control
{
    public ContextMenuStrip() => Visible = false;

    public void Show(AbstractControl owner, PointD location)
    {
        Location = location;
        Visible = true;
    }
}
