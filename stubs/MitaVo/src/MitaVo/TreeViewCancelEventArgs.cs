// Stand-in for the MitaVo UI toolkit (headless): an item of a tree view about to expand; a handler can cancel it.
using System.ComponentModel;

namespace MitaVo;

public class TreeViewCancelEventArgs(TreeViewItem item) : CancelEventArgs
{
    public TreeViewItem Item { get; } = item;
}
