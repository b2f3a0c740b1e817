// Stand-in for the MitaVo UI toolkit (headless): a typed character; a handler that consumes it sets Handled.
namespace MitaVo;

public class KeyPressEventArgs(char keyChar) : EventArgs
{
    public char KeyChar => keyChar;

    public bool Handled { get; set; }
}
