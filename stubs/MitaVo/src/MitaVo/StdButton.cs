// Stand-in for the MitaVo UI toolkit (headless): a standard push button; a click is performed from code.
namespace MitaVo;

public class StdButton : Control
{
}
