// Stand-in for the MitaVo UI toolkit (headless): HorizontalAlignment values.
namespace MitaVo;

public enum HorizontalAlignment
{
    Left,
    Center,
    Right,
    Fill,
}
