namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The code completion box colours of the blue theme.
/// </summary>
public class CodeCompletionBoxPainterVS2017Blue : CodeCompletionBoxPainter
{
    /// <summary>
    /// Values are 0xRRGGBB with no alpha byte; only the low 24 bits are read.
    /// </summary>
    protected override int BorderColor => 0x8E9BBC;

    protected override int ItemFocusRectangleColor => 0xE5C365;

    protected override int CategoryFilterButtonHoveredColor => 0xFFFCF4;

    protected override int CategoryFilterButtonPressedColor => 0xFFF29D;

    protected override int CategoryFilterToolbarBackgroundColor => 0xCFD6E5;

    protected override int BackgroundColor => 0xFFFFFF;

    protected override int NoSuggestionsTextColor => 0x6D6D6D;
}
