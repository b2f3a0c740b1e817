// Stand-in for the MitaVo UI toolkit (headless): a brush.
namespace Veldevik.Drawing;

public abstract class Brush
{
}
