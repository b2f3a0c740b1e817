// Stand-in for the MitaVo UI toolkit (headless): image interpolation modes.
namespace Veldevik.Drawing;

public enum InterpolationMode
{
    Default,
}
