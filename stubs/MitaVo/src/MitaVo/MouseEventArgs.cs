// Stand-in for the MitaVo UI toolkit (headless): a mouse click; there is no pointer, so it has no position.
namespace MitaVo;

public class MouseEventArgs : EventArgs
{
}
