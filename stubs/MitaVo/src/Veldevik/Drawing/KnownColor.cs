// Stand-in for the MitaVo UI toolkit (headless): named colours.
namespace Veldevik.Drawing;

public enum KnownColor
{
    Orange,
    Green,
    Lemonchiffon,
    Gainsboro,
}
