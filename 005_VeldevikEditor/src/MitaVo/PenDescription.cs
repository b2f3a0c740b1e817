using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How to make a pen.
/// </summary>
public record PenDescription(Color Color, int Width)
{
    public Pen Create() => new(Color, Width);
}
