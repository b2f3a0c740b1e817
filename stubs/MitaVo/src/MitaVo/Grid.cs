// Stand-in for the MitaVo UI toolkit (headless): a grid layout panel.
namespace MitaVo;

public class Grid : Control
{
}
