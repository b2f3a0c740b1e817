// Stand-in for the MitaVo UI toolkit (headless): font styles; the values match the editor's LexFontStyle.
namespace Veldevik.Drawing;

[Flags]
public enum FontStyle
{
    Regular = 0,
    Bold = 1,
    Italic = 2,
    Underline = 4,
}
