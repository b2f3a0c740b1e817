// Stand-in for the MitaVo UI toolkit (headless): a box that shows an image.
using Veldevik.Drawing;

namespace MitaVo;

public class PictureBox : Control
{
    public Image? Image { get; set; }
}
