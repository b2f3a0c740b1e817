// Stand-in for the MitaVo UI toolkit (headless): a point in pixels.
namespace Veldevik.Drawing;

public record struct PointI(int X, int Y);
