// Stand-in for the MitaVo UI toolkit (headless): a text caret of a control.
using Veldevik.Drawing;

namespace MitaVo;

public class Caret(AbstractControl owner, int width, int height) : DisposableObject
{
    public AbstractControl Owner => owner;

    public SizeI Size => new(width, height);

    public PointI Position { get; set; }

    public bool Visible { get; private set; }

    public void Show() => Visible = true;

    public void Hide() => Visible = false;
}
