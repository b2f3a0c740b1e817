// Stand-in for the MitaVo UI toolkit (headless): HVAlignment values.
namespace MitaVo;

public enum HVAlignment
{
    TopLeft,
    Center,
}
