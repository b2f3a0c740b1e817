// Stand-in for the MitaVo UI toolkit (headless): the mouse; with no user it stays at the origin of the screen.
using Veldevik.Drawing;

namespace MitaVo;

public static class Mouse
{
    public static PointI Position { get; }

    /// <summary>The position in DIPs.</summary>
    public static PointD GetPosition(float scaleFactor) => new(Position.X / scaleFactor, Position.Y / scaleFactor);
}
