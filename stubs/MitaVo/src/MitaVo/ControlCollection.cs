// Stand-in for the MitaVo UI toolkit (headless): the children of a control; adding or removing one sets its parent.
using System.Collections.ObjectModel;

namespace MitaVo;

public class ControlCollection(Control owner) : Collection<AbstractControl>
{
    protected override void InsertItem(int index, AbstractControl item)
    {
        item.Parent?.Controls.Remove(item);
        base.InsertItem(index, item);
        item.SetParent(owner);
    }

    protected override void RemoveItem(int index)
    {
        this[index].SetParent(null);
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (var item in this)
            item.SetParent(null);
        base.ClearItems();
    }
}
