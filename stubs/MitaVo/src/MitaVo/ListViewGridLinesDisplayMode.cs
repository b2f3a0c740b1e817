// Stand-in for the MitaVo UI toolkit (headless): ListViewGridLinesDisplayMode values.
namespace MitaVo;

public enum ListViewGridLinesDisplayMode
{
    None,
    Vertical,
}
