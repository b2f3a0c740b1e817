// Stand-in for the MitaVo UI toolkit (headless): VerticalAlignment values.
namespace MitaVo;

public enum VerticalAlignment
{
    Top,
    Center,
    Bottom,
    Fill,
}
