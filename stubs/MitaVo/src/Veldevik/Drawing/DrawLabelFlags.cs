// Stand-in for the MitaVo UI toolkit (headless): how a label is drawn.
namespace Veldevik.Drawing;

[Flags]
public enum DrawLabelFlags
{
    None = 0,
    LeftEllipsis = 1,
}
