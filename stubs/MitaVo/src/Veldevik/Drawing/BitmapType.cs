// Stand-in for the MitaVo UI toolkit (headless): bitmap formats to decode.
namespace Veldevik.Drawing;

public enum BitmapType
{
    Any,
}
