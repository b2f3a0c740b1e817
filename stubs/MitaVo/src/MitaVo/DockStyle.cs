// Stand-in for the MitaVo UI toolkit (headless): DockStyle values.
namespace MitaVo;

public enum DockStyle
{
    None,
    Fill,
}
