// Stand-in for the MitaVo UI toolkit (headless): the toolkit's known vector images, blank placeholders.
using Veldevik.Drawing;

namespace MitaVo;

public static class KnownSvgImages
{
    public static SvgImage ImgUndo { get; } = new();

    public static SvgImage ImgRedo { get; } = new();

    public static SvgImage ImgCut { get; } = new();

    public static SvgImage ImgCopy { get; } = new();

    public static SvgImage ImgPaste { get; } = new();

    public static SvgImage ImgKeyboard { get; } = new();

    public static SvgImage ImgMoreActions { get; } = new();

    public static SvgImage ImgFilter { get; } = new();

    public static SvgImage ImgArrowUp { get; } = new();

    public static SvgImage ImgArrowDown { get; } = new();

    public static SvgImage ImgEmpty { get; } = new();
}
