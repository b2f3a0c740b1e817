// Stand-in for the MitaVo UI toolkit (headless): pen dash styles.
namespace Veldevik.Drawing;

public enum DashStyle
{
    Solid,
    Dot,
}
