// Stand-in for the MitaVo UI toolkit (headless): a brush of one colour.
namespace Veldevik.Drawing;

public class SolidBrush(Color color) : Brush, IDisposable
{
    public void Dispose()
    {
    }

    public Color Color => color;
}
