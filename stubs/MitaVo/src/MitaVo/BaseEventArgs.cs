// Stand-in for the MitaVo UI toolkit (headless): the base of the toolkit's event data.
namespace MitaVo;

public class BaseEventArgs : EventArgs
{
}
