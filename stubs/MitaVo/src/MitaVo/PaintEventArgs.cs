// Stand-in for the MitaVo UI toolkit (headless): the data of a paint event.
using Veldevik.Drawing;

namespace MitaVo;

public class PaintEventArgs(Graphics graphics) : EventArgs
{
    public Graphics Graphics => graphics;
}
