// Stand-in for the MitaVo UI toolkit (headless): a text caret of a control.
using Veldevik.Drawing;

namespace MitaVo;

public class Caret : DisposableObject
{
    public Caret(AbstractControl owner, int width, int height)
    {
    }

    public PointI Position { get; set; }

    public bool Visible { get; private set; }

    public void Show() => Visible = true;

    public void Hide() => Visible = false;
}
