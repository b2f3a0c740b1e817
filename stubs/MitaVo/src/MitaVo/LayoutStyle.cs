// Stand-in for the MitaVo UI toolkit (headless): LayoutStyle values.
namespace MitaVo;

public enum LayoutStyle
{
    Horizontal,
    Vertical,
    Vbox = Vertical,
    Row,
    Column,
    Dock,
}
