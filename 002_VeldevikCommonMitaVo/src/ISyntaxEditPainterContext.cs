/*
 * Gives the painter that PlatformUtils.CreatePainter builds a measuring canvas and pixel/DIP
 * conversions.
 */
using Veldevik.Drawing;

namespace Veldevik.Common.MitaVo
{
    public interface ISyntaxEditPainterContext
    {
        Graphics MeasureCanvas { get; }

        float PixelToDip(int value);

        int PixelFromDip(float value);
    }
}
