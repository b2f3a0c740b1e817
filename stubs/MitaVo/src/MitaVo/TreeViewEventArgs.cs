// Stand-in for the MitaVo UI toolkit (headless): an item of a tree view that was expanded or collapsed.
namespace MitaVo;

public class TreeViewEventArgs(TreeViewItem item) : EventArgs
{
    public TreeViewItem Item { get; } = item;
}
