// Stand-in for the MitaVo UI toolkit (headless): drawing helpers; there is no screen, so they paint nothing.
namespace Veldevik.Drawing;

public static class DrawingUtils
{
    public static void DrawDotLine(Graphics graphics, float x1, float y1, float x2, float y2, Color color1, Color color2, int size)
    {
    }

    public static void DrawHorzLine(Graphics graphics, Brush brush, PointD point, float length, float width)
    {
    }

    public static void DrawVertLine(Graphics graphics, Brush brush, PointD point, float length, float width)
    {
    }

    public static void DrawBorderWithBrush(Graphics graphics, Brush brush, RectD rect)
    {
    }

    public static void DrawRoundRectangleLTRB(Graphics graphics, Pen pen, float left, float top, float right, float bottom, float cornerWidth, float cornerHeight)
    {
    }

    public static void FillRoundRectangleLTRB(Graphics graphics, Brush brush, float left, float top, float right, float bottom, float cornerWidth, float cornerHeight)
    {
    }
}
