// Stand-in for the MitaVo UI toolkit (headless): DragDropEffects values.
namespace MitaVo;

public enum DragDropEffects
{
    None,
    Copy,
}
