// Stand-in for the MitaVo UI toolkit (headless): scroll event kinds.
namespace MitaVo;

public enum ScrollEventType
{
    SmallDecrement,
    SmallIncrement,
    LargeDecrement,
    LargeIncrement,
    ThumbPosition,
    ThumbTrack,
    First,
    Last,
    EndScroll,
}
