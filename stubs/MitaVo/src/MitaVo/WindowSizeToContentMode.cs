// Stand-in for the MitaVo UI toolkit (headless): which sides of a window follow its content.
namespace MitaVo;

[Flags]
public enum WindowSizeToContentMode
{
    Width = 1,
    Height = 2,
    WidthAndHeight = Width | Height,
}
