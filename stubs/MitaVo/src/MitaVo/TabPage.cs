// Stand-in for the MitaVo UI toolkit (headless): a page of a tab control.
namespace MitaVo;

public class TabPage : Control
{
    public TabPage(string title) => Text = title;
}
