// Stand-in for the MitaVo UI toolkit (headless): scroll bar visibility.
namespace MitaVo;

public enum HiddenOrVisible
{
    Auto,
    Visible,
}
