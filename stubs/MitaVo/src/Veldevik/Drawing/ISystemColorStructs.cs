// Stand-in for the MitaVo UI toolkit (headless): a palette of the named colours.
namespace Veldevik.Drawing;

public interface ISystemColorStructs
{
    Color GetColor(KnownColor color);
}
