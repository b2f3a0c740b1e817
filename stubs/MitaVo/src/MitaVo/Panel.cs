// Stand-in for the MitaVo UI toolkit (headless): a panel.
namespace MitaVo;

public class Panel : Control
{
}
