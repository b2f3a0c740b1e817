// Stand-in for the MitaVo UI toolkit (headless): the colours of a vector image that can be replaced.
namespace Veldevik.Drawing;

public enum KnownSvgColor
{
    Normal,
    Black,
}
