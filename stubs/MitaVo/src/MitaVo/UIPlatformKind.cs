// Stand-in for the MitaVo UI toolkit (headless): the kinds of platform the toolkit runs on.
namespace MitaVo;

public enum UIPlatformKind
{
    Headless,
    Maui,
}
