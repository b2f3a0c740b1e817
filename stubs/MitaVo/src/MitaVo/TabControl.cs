// Stand-in for the MitaVo UI toolkit (headless): a tab control.
namespace MitaVo;

public class TabControl : Control
{
}
