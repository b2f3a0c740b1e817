// Stand-in for the MitaVo UI toolkit (headless): a window about to close; a handler can cancel it.
using System.ComponentModel;

namespace MitaVo;

public class WindowClosingEventArgs : CancelEventArgs
{
}
