// Stand-in for the MitaVo UI toolkit (headless): a label.
namespace MitaVo;

public class Label : Control
{
    public bool WordWrap { get; set; }
}
