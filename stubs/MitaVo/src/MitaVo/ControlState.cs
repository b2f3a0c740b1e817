// Stand-in for the MitaVo UI toolkit (headless): the visual state of a control.
namespace MitaVo;

[Flags]
public enum ControlState
{
    Normal = 0,
    Focused = 1,
    Pressed = 2,
    Hot = 4,
}
