// Stand-in for the MitaVo UI toolkit (headless): a container control with a border on chosen sides.
namespace MitaVo;

public class Border : Control
{
    /// <summary>Borders are only drawn, and nothing is drawn.</summary>
    public void SetVisibleBorders(bool left, bool top, bool right, bool bottom)
    {
    }
}
