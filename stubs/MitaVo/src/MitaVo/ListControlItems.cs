// Stand-in for the MitaVo UI toolkit (headless): the items of a list box; removed items leave its selection.
using System.Collections.ObjectModel;

namespace MitaVo;

public class ListControlItems(VirtualListBox owner) : Collection<ListControlItem>
{
    protected override void InsertItem(int index, ListControlItem item)
    {
        base.InsertItem(index, item);
        item.Container = owner;
    }

    protected override void RemoveItem(int index)
    {
        owner.Deselect(this[index]);
        this[index].Container = null;
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (var item in this.ToList())
            owner.Deselect(item);
        base.ClearItems();
    }
}
