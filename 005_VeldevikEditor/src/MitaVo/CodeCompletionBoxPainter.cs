using MitaVo;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The colours of a code completion box, as 0xRRGGBB values.
/// </summary>
public abstract class CodeCompletionBoxPainter : DisposableObject
{
    /// <summary>
    /// The same for every painter; the colours do not change it.
    /// </summary>
    public float BorderThickness => EditConsts.DefaultCodeCompletionBorderThickness;

    protected abstract int BorderColor { get; }

    protected abstract int ItemFocusRectangleColor { get; }

    protected abstract int CategoryFilterButtonHoveredColor { get; }

    protected abstract int CategoryFilterButtonPressedColor { get; }

    protected abstract int CategoryFilterToolbarBackgroundColor { get; }

    protected abstract int BackgroundColor { get; }

    protected abstract int NoSuggestionsTextColor { get; }

    /// <summary>
    /// Splits 0xRRGGBB into its bytes: 0x8E9BBC gives 142, 155, 188.
    /// </summary>
    public Color GetBorderColor() => Color.FromRGB((BorderColor >> 16) & 0xFF, (BorderColor >> 8) & 0xFF, BorderColor & 0xFF);
}
