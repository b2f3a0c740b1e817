// Stand-in for the MitaVo UI toolkit (headless): the named colours of the light appearance.
namespace Veldevik.Drawing;

public class SystemColorsLight : ISystemColorStructs
{
    public static SystemColorsLight Default { get; } = new();

    public Color GetColor(KnownColor color) => new(color switch
    {
        KnownColor.Orange => unchecked((int)0xFFFFA500),
        KnownColor.Green => unchecked((int)0xFF008000),
        KnownColor.Lemonchiffon => unchecked((int)0xFFFFFACD),
        _ => unchecked((int)0xFFDCDCDC),
    });
}
