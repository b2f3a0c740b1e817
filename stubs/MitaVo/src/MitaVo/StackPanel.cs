// Stand-in for the MitaVo UI toolkit (headless): a panel that stacks its children.
namespace MitaVo;

public class StackPanel : Control
{
}
