// Stand-in for the MitaVo UI toolkit (headless): data of a help request.
namespace MitaVo;

public class HelpEventArgs : EventArgs
{
}
