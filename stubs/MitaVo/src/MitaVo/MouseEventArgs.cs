// Stand-in for the MitaVo UI toolkit (headless): a mouse click or press; a press made from code gives its position in the control.
namespace MitaVo;

public class MouseEventArgs(float x = 0, float y = 0) : EventArgs
{
    public float X => x;

    public float Y => y;
}
