// Stand-in for the MitaVo UI toolkit (headless): a pen.
namespace Veldevik.Drawing;

public class Pen(Color color, float width)
{
    public Color Color => color;

    public float Width => width;

    public DashStyle DashStyle { get; set; }
}
