// Stand-in for the MitaVo UI toolkit (headless): a drag over or onto a control.
namespace MitaVo;

public class DragEventArgs(IDataObject data) : EventArgs
{
    public IDataObject Data { get; } = data;

    public DragDropEffects Effect { get; set; }
}
