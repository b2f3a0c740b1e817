// Stand-in for the MitaVo UI toolkit (headless): WindowStartLocation values.
namespace MitaVo;

public enum WindowStartLocation
{
    Default,
    CenterScreen,
    CenterParent,
}
