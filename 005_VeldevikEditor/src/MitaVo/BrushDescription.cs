using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How to make a solid brush.
/// </summary>
public record BrushDescription(Color Color)
{
    public Brush Create() => new SolidBrush(Color);
}
