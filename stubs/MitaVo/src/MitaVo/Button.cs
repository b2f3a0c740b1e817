// Stand-in for the MitaVo UI toolkit (headless): a push button; a click is performed from code.
namespace MitaVo;

public class Button : Control
{
}
