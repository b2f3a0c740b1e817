// Stand-in for the MitaVo UI toolkit (headless): a user control with scroll bars.
namespace MitaVo;

public class ScrollableUserControl : Control
{
}
