// Stand-in for the MitaVo UI toolkit (headless): content alignment.
namespace Veldevik.Drawing;

public enum ContentAlignment
{
    MiddleCenter,
    VerticalCenterLeftAligned,
}
