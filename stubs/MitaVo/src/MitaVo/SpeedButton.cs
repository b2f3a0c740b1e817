// Stand-in for the MitaVo UI toolkit (headless): a toolbar button.
using Veldevik.Drawing;

namespace MitaVo;

public class SpeedButton : Control
{
    public Image? Image { get; set; }
}
