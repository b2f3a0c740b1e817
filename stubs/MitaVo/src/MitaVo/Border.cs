// Stand-in for the MitaVo UI toolkit (headless): a container control with a border on chosen sides.
namespace MitaVo;

public class Border : Control
{
    public (bool Left, bool Top, bool Right, bool Bottom) VisibleBorders { get; private set; } = (true, true, true, true);

    public void SetVisibleBorders(bool left, bool top, bool right, bool bottom) => VisibleBorders = (left, top, right, bottom);
}
