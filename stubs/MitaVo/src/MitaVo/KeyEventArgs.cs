// Stand-in for the MitaVo UI toolkit (headless): a key pressed in a control.
namespace MitaVo;

public class KeyEventArgs(Keys keyCode) : EventArgs
{
    public Keys KeyCode { get; } = keyCode;
}
