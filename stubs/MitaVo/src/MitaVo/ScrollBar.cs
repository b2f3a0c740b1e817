// Stand-in for the MitaVo UI toolkit (headless): a scroll bar control.
namespace MitaVo;

public class ScrollBar : Control
{
}
