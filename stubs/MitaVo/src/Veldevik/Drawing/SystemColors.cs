// Stand-in for the MitaVo UI toolkit (headless): the system colours, with the values of the default light appearance.
namespace Veldevik.Drawing;

public static class SystemColors
{
    public static Color ActiveBorder { get; } = new(unchecked((int)0xFFB4B4B4));
    public static Color ActiveCaption { get; } = new(unchecked((int)0xFF99B4D1));
    public static Color ActiveCaptionText { get; } = new(unchecked((int)0xFF000000));
    public static Color AppWorkspace { get; } = new(unchecked((int)0xFFABABAB));
    public static Color ButtonFace { get; } = new(unchecked((int)0xFFF0F0F0));
    public static Color ButtonHighlight { get; } = new(unchecked((int)0xFFFFFFFF));
    public static Color ButtonShadow { get; } = new(unchecked((int)0xFFA0A0A0));
    public static Color Control { get; } = new(unchecked((int)0xFFF0F0F0));
    public static Color ControlDark { get; } = new(unchecked((int)0xFFA0A0A0));
    public static Color ControlDarkDark { get; } = new(unchecked((int)0xFF696969));
    public static Color ControlLight { get; } = new(unchecked((int)0xFFE3E3E3));
    public static Color ControlLightLight { get; } = new(unchecked((int)0xFFFFFFFF));
    public static Color ControlText { get; } = new(unchecked((int)0xFF000000));
    public static Color Desktop { get; } = new(unchecked((int)0xFF000000));
    public static Color GradientActiveCaption { get; } = new(unchecked((int)0xFFB9D1EA));
    public static Color GradientInactiveCaption { get; } = new(unchecked((int)0xFFD7E4F2));
    public static Color GrayText { get; } = new(unchecked((int)0xFF6D6D6D));
    public static Color Highlight { get; } = new(unchecked((int)0xFF0078D7));
    public static Color HighlightText { get; } = new(unchecked((int)0xFFFFFFFF));
    public static Color HotTrack { get; } = new(unchecked((int)0xFF0066CC));
    public static Color InactiveBorder { get; } = new(unchecked((int)0xFFF4F7FC));
    public static Color InactiveCaption { get; } = new(unchecked((int)0xFFBFCDDB));
    public static Color InactiveCaptionText { get; } = new(unchecked((int)0xFF000000));
    public static Color Info { get; } = new(unchecked((int)0xFFFFFFE1));
    public static Color InfoText { get; } = new(unchecked((int)0xFF000000));
    public static Color Menu { get; } = new(unchecked((int)0xFFF0F0F0));
    public static Color MenuBar { get; } = new(unchecked((int)0xFFF0F0F0));
    public static Color MenuHighlight { get; } = new(unchecked((int)0xFF3399FF));
    public static Color MenuText { get; } = new(unchecked((int)0xFF000000));
    public static Color ScrollBar { get; } = new(unchecked((int)0xFFC8C8C8));
    public static Color Window { get; } = new(unchecked((int)0xFFFFFFFF));
    public static Color WindowFrame { get; } = new(unchecked((int)0xFF646464));
    public static Color WindowText { get; } = new(unchecked((int)0xFF000000));
}
