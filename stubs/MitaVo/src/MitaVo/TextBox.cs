// Stand-in for the MitaVo UI toolkit (headless): a one-line text box; its text is set from code, as a user would type it.
namespace MitaVo;

public class TextBox : Control
{
}
