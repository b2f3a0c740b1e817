// Stand-in for the MitaVo UI toolkit (headless): painting styles of a control.
namespace MitaVo;

[Flags]
public enum ControlStyles
{
    UserPaint = 1,
    AllPaintingInWmPaint = 2,
    CacheText = 4,
    OptimizedDoubleBuffer = 8,
}
