// Stand-in for the MitaVo UI toolkit (headless): the known light/dark colour pairs.
namespace Veldevik.Drawing;

public static class LightDarkColors
{
    public static LightDarkColor Red { get; } = new(new(unchecked((int)0xFFC00000)), new(unchecked((int)0xFFFF6B6B)));

    public static LightDarkColor Blue { get; } = new(new(unchecked((int)0xFF0000C0)), new(unchecked((int)0xFF6B9BFF)));

    public static LightDarkColor Green { get; } = new(new(unchecked((int)0xFF008000)), new(unchecked((int)0xFF6BCB6B)));
}
